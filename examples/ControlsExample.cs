/*
 * Builds a demo window in code: an in-memory Sales table is bound through a BindingSource to a
 * LorvoliaGrid in listing mode. Below the grid, a decimal LorvoliaTextBox sits next to a button
 * that shows its text in a MessageDialog. Application.Run blocks until the window is closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORVOLIA.Controls;

namespace LORVOLIA.Examples
{
    /// <summary>
    /// A window with a LorvoliaGrid on a small DataSet (a bar graph column and a masked text
    /// column), a LorvoliaTextBox and a button that calls MessageDialog.
    /// </summary>
    internal static class ControlsExample
    {
        public static void Run()
        {
            DataSet dataSet = new DataSet();
            DataTable sales = dataSet.Tables.Add("Sales");
            sales.Columns.Add("Shop");
            sales.Columns.Add("Phone");
            sales.Columns.Add("Amount", typeof(long));
            sales.Rows.Add("Budapest", "06/123-4567", 1200L);
            sales.Rows.Add("Novi Sad", "02/176-5432", 800L);
            sales.Rows.Add("Szeged", "06/234-5678", 300L);

            LorvoliaForm form = new LorvoliaForm { Name = "ExampleForm", Text = "LORVOLIA controls", Size = new Size(520, 320) };
            // AutoGenerateColumns is off, so only the three declared columns appear, each tied to
            // a table column through DataPropertyName.
            LorvoliaGrid grid = new LorvoliaGrid { Name = "uxSalesGrid", Dock = DockStyle.Fill, AutoGenerateColumns = false, LorvoliaGridAppearanceMode = LorvoliaGridAppearanceMode.Listing };
            DataGridViewLorvoliaTextBoxColumn shop = new DataGridViewLorvoliaTextBoxColumn { Name = "ucShop", HeaderText = "Shop", DataPropertyName = "Shop" };
            // Only Shop and Amount are flagged, so only they are listed in the grid's Columns
            // context menu.
            shop.LORVOLIAColumnProperties.ShowInContextMenu = true;
            // A plain DataGridViewColumn whose cell template is the masked cell, so edits follow
            // the 00/000-0000 pattern.
            DataGridViewColumn phone = new DataGridViewColumn(new DataGridViewMaskedTextCell { Mask = "00/000-0000" }) { Name = "ucPhone", HeaderText = "Phone", DataPropertyName = "Phone" };
            DataGridViewBarGraphColumn amount = new DataGridViewBarGraphColumn { Name = "ucAmount", HeaderText = "Amount", DataPropertyName = "Amount" };
            amount.LORVOLIAColumnProperties.ShowInContextMenu = true;
            grid.Columns.AddRange(shop, phone, amount);
            grid.DataSource = new BindingSource(dataSet, "Sales");

            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            LorvoliaTextBox price = new LorvoliaTextBox { TextBoxMode = LorvoliaTextBoxMode.Decimal, RequiredControl = true, Width = 100 };
            Button show = new Button { Text = "Show", AutoSize = true };
            show.Click += delegate
            {
                MessageDialog.Show("The price is " + price.Text + ".", "Price", MessageDialogIcon.Information, MessageDialogButton.OK, MessageDialogLanguage.EN);
            };
            bottom.Controls.Add(price);
            bottom.Controls.Add(show);

            // Docked controls are laid out from the last one added, so the bottom panel takes its
            // strip first and the grid fills the rest.
            form.Controls.Add(grid);
            form.Controls.Add(bottom);
            // The menu is built in Load, after the columns and their flags are in place.
            form.Load += delegate { grid.SetLorvoliaContextMenu(); };
            Application.Run(form);
        }
    }
}
