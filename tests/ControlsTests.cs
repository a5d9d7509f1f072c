/*
 * xUnit tests that open real windows and check the LORVOLIA controls by their visible results.
 * They cover the grid's modes, context menu, copying, saved layout, bar graph and masked cell; the
 * form's remembered bounds; the text box's key filter and colours; the message dialogs; the split
 * button; and the update check served from a local port through a proxy. Settings saved per window
 * name live in static collections, so the grid and form tests clear them first and do not depend
 * on test order. The form lambdas write what they find into locals that are asserted afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using LORVOLIA.Components;
using LORVOLIA.Controls;
using Xunit;

namespace LORVOLIA.Tests
{
    public class LorvoliaGridTests : IDisposable
    {
        private readonly Form _form;
        private readonly LorvoliaGrid _grid;

        /// <summary>
        /// Clearing first stops a layout saved by an earlier test's GridForm/uxGrid from being
        /// applied to this grid.
        /// </summary>
        public LorvoliaGridTests()
        {
            LorvoliaGrid.GridPropertiesCollection.Clear();
            _form = NewForm(out _grid);
        }

        /// <summary>
        /// xUnit builds a new instance per test and disposes it afterwards, so every test gets a
        /// fresh window.
        /// </summary>
        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>A form with a grid bound, as a user binds it, to a DataSet table.</summary>
        private static Form NewForm(out LorvoliaGrid grid)
        {
            DataSet dataSet = new DataSet();
            DataTable people = dataSet.Tables.Add("People");
            people.Columns.Add("Id", typeof(int));
            people.Columns.Add("Name");
            people.Columns.Add("Score", typeof(long));
            people.Rows.Add(1, "Anna", 40L);
            people.Rows.Add(2, "Bela", 20L);

            Form form = new Form { Name = "GridForm", Size = new Size(500, 300) };
            // Columns are declared by hand. Only ucName and ucScore get ShowInContextMenu. ucId
            // fills the spare width, so its FillWeight counts. ucNote has no DataPropertyName, so
            // it is unbound.
            grid = new LorvoliaGrid { Name = "uxGrid", Dock = DockStyle.Fill, AutoGenerateColumns = false };
            grid.Columns.Add(new DataGridViewLorvoliaTextBoxColumn { Name = "ucId", HeaderText = "Id", DataPropertyName = "Id", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.Columns.Add(new DataGridViewLorvoliaTextBoxColumn { Name = "ucName", HeaderText = "Name", DataPropertyName = "Name" });
            grid.Columns.Add(new DataGridViewBarGraphColumn { Name = "ucScore", HeaderText = "Score", DataPropertyName = "Score" });
            grid.Columns.Add(new DataGridViewLorvoliaTextBoxColumn { Name = "ucNote", HeaderText = "Note" });
            ((IGASColumn)grid.Columns["ucName"]).LORVOLIAColumnProperties.ShowInContextMenu = true;
            ((IGASColumn)grid.Columns["ucScore"]).LORVOLIAColumnProperties.ShowInContextMenu = true;
            form.Controls.Add(grid);
            grid.DataSource = new BindingSource(dataSet, "People");
            form.Show();
            // Only the first row's unbound Note gets a value, which the copy tests rely on.
            grid.Rows[0].Cells["ucNote"].Value = "first";
            // The menu is built last, after the flags are set; the Columns submenu is expected to
            // hold exactly the flagged columns.
            grid.SetLorvoliaContextMenu();
            return form;
        }

        /// <summary>
        /// A single left click at 0,0, passed as the argument to the menu MouseUp handlers.
        /// </summary>
        private static MouseEventArgs Left
        {
            get { return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0); }
        }

        [Fact]
        public void ListingAndEditingModes()
        {
            // Listing makes the grid read-only with whole-row selection. Enter then moves along
            // the row: from column 0 of row 0 to column 1 of row 0.
            _grid.LorvoliaGridAppearanceMode = LorvoliaGridAppearanceMode.Listing;
            Assert.Equal(DataGridViewSelectionMode.FullRowSelect, _grid.SelectionMode);
            Assert.True(_grid.ReadOnly);
            _grid.CurrentCell = _grid.Rows[0].Cells[0];
            Ui.Call(_grid, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Enter));
            Assert.Equal(1, _grid.CurrentCell.ColumnIndex);
            Assert.Equal(0, _grid.CurrentCell.RowIndex);

            // Editing brings back row-header selection and an editable grid.
            _grid.LorvoliaGridAppearanceMode = LorvoliaGridAppearanceMode.Editing;
            Assert.Equal(DataGridViewSelectionMode.RowHeaderSelect, _grid.SelectionMode);
            Assert.False(_grid.ReadOnly);
        }

        [Fact]
        public void ContextMenuOffersCopyAndTheColumns()
        {
            ToolStripItemCollection items = _grid.MainContextMenuStrip.Items;
            // The third item is the separator, whose text is empty; items are also found by the
            // PublicMessages._Columns key.
            Assert.Equal(new[] { "Copy", "Copy special", "", "Columns" }, items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.True(items[PublicMessages._Columns].Available);

            // Outside the rows only the Columns menu acts.
            Ui.Call(_grid, "ShowContextMenu", -2);
            // OfType skips the separator, which leaves Copy, Copy special and Columns; row index 0
            // then enables all three.
            Assert.Equal(new[] { false, false, true }, items.OfType<ToolStripMenuItem>().Select(i => i.Enabled));
            _grid.MainContextMenuStrip.Close();
            Ui.Call(_grid, "ShowContextMenu", 0);
            Assert.True(items.OfType<ToolStripMenuItem>().All(i => i.Enabled));
            _grid.MainContextMenuStrip.Close();

            ToolStripMenuItem columns = (ToolStripMenuItem)items[PublicMessages._Columns];
            // The submenu lists the flagged columns by header text, in column order.
            Assert.Equal(new[] { "Name", "Score" }, columns.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            ToolStripItem name = columns.DropDownItems[0];
            Assert.NotNull(name.Image);
            // Each click toggles the column's Visible, and the item shows its image only while the
            // column is visible.
            Ui.Call(_grid, "columnItem_MouseUp", name, Left);
            Assert.False(_grid.Columns["ucName"].Visible);
            Assert.Null(name.Image);
            Ui.Call(_grid, "columnItem_MouseUp", name, Left);
            Assert.True(_grid.Columns["ucName"].Visible);
            Assert.NotNull(name.Image);
        }

        [Fact]
        public void ColumnsWithoutTheFlagLeaveNoColumnsMenu()
        {
            // The only column is a standard text column, so nothing is flagged and the Columns
            // item is hidden.
            LorvoliaGrid plain = new LorvoliaGrid { Name = "uxPlain" };
            plain.Columns.Add("c", "C");
            _form.Controls.Add(plain);
            plain.SetLorvoliaContextMenu();
            Assert.False(plain.MainContextMenuStrip.Items[PublicMessages._Columns].Available);
        }

        [Fact]
        public void CopyPutsHeadersAndSelectedRowsOnTheClipboard()
        {
            // Hidden columns are left out: with ucScore hidden, the copy holds Id, Name and Note
            // of the selected second row.
            _grid.Columns["ucScore"].Visible = false;
            _grid.ClearSelection();
            _grid.Rows[1].Selected = true;
            Ui.Call(_grid, "copyMenu_MouseUp", null, Left);
            // Tab-separated with a header line, each line ending in \r alone; the empty Note
            // leaves a trailing tab.
            Assert.Equal("Id\tName\tNote\r2\tBela\t\r", Clipboard.GetText());
        }

        [Fact]
        public void SpecialCopyCopiesTheChosenFields()
        {
            _grid.ClearSelection();
            _grid.Rows[0].Selected = true;
            // Filled in by the lambda below and asserted after the dialog code has run.
            bool copyEnabledBefore = true;
            string[] fields = null;
            Ui.Run(() => Ui.Call(_grid, "copySpecialMenu_MouseUp", null, Left), form =>
            {
                LorvoliaGrid fieldsGrid = Ui.Find<LorvoliaGrid>(form);
                // The fields grid lists each grid column by header text, in column order.
                fields = fieldsGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ucFieldName"].Value).ToArray();
                Button copy = Ui.Find<Button>(form, b => b.Name == "uxCopyLorvoliaButton");
                // Read before any field is ticked; the Copy button is expected to stay disabled
                // until one is ticked.
                copyEnabledBefore = copy.Enabled;
                foreach (int row in new[] { 1, 3 })
                {
                    // Setting the check value does not raise a content click, so the handler is
                    // called directly for each tick, on Name (row 1) and Note (row 3).
                    fieldsGrid.Rows[row].Cells["ucIsSelected"].Value = true;
                    Ui.Call(form, "uxSpecialCopyLorvoliaGrid_CellContentClick", fieldsGrid, new DataGridViewCellEventArgs(0, row));
                }
                // Note moves up above Score, then Name and Note are copied.
                fieldsGrid.Rows[3].Selected = true;
                Ui.Find<Button>(form, b => b.Name == "uxUpLorvoliaButton").PerformClick();
                copy.PerformClick();
            });
            Assert.Equal(new[] { "Id", "Name", "Score", "Note" }, fields);
            Assert.False(copyEnabledBefore);
            // Special copy ends each line with \n and writes the chosen fields in list order, with
            // the first row's values.
            Assert.Equal("Name\tNote\nAnna\tfirst\n", Clipboard.GetText());
        }

        [Fact]
        public void SpecialCopyOfAGridWithoutDataSource()
        {
            // With no DataSource, the field list comes from the grid's own column, City.
            LorvoliaGrid plain = new LorvoliaGrid { Name = "uxPlain" };
            plain.Columns.Add("ucCity", "City");
            plain.Rows.Add("Szeged");
            _form.Controls.Add(plain);
            plain.Rows[0].Selected = true;
            Ui.Run(() => Ui.Call(plain, "copySpecialMenu_MouseUp", null, Left), form =>
            {
                LorvoliaGrid fieldsGrid = Ui.Find<LorvoliaGrid>(form);
                fieldsGrid.Rows[0].Cells["ucIsSelected"].Value = true;
                Ui.Call(form, "uxSpecialCopyLorvoliaGrid_CellContentClick", fieldsGrid, new DataGridViewCellEventArgs(0, 0));
                Ui.Find<Button>(form, b => b.Name == "uxCopyLorvoliaButton").PerformClick();
            });
            Assert.Equal("City\nSzeged\n", Clipboard.GetText());
        }

        [Fact]
        public void ClosingSavesTheColumnsForTheNextGridOfTheSameNames()
        {
            // Visibility, fill weight and sort are changed; closing the form then stores them
            // under the form and grid names.
            _grid.Columns["ucName"].Visible = false;
            _grid.Columns["ucId"].FillWeight = 250;
            _grid.Sort(_grid.Columns["ucId"], System.ComponentModel.ListSortDirection.Descending);
            _form.Close();

            LorvoliaGrid grid;
            // NewForm builds a form and grid with the same names, so they pick up the stored
            // settings; using disposes the form at the end.
            using (NewForm(out grid))
            {
                Assert.False(grid.Columns["ucName"].Visible);
                Assert.Equal(250, grid.Columns["ucId"].FillWeight);
                Assert.Equal("ucId", grid.SortedColumn.Name);
                Assert.Equal(SortOrder.Descending, grid.SortOrder);
            }
        }

        [Fact]
        public void BarGraphDrawsBarsByShareOfTheMaximum()
        {
            // Bar length is read from the picture as the count of SteelBlue pixels on the middle
            // line of each Score cell.
            using (Bitmap picture = new Bitmap(_grid.Width, _grid.Height))
            {
                _grid.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
                Rectangle first = _grid.GetCellDisplayRectangle(2, 0, false);
                Rectangle second = _grid.GetCellDisplayRectangle(2, 1, false);
                Func<Rectangle, int> barLength = cell => Enumerable.Range(cell.Left, cell.Width)
                    .Count(x => picture.GetPixel(x, cell.Top + cell.Height / 2).ToArgb() == Color.SteelBlue.ToArgb());
                // MaxValue is the largest score, 40. The 40 bar spans the cell width less 40 and
                // the 20 bar half of that: 60 and 30 in a 100-wide cell.
                Assert.Equal(40, ((DataGridViewBarGraphColumn)_grid.Columns["ucScore"]).MaxValue);
                Assert.Equal(first.Width - 40, barLength(first));
                Assert.Equal((second.Width - 40) / 2, barLength(second));

                // Rows added or removed later, one without a score, change the maximum.
                DataTable people = ((DataSet)((BindingSource)_grid.DataSource).DataSource).Tables["People"];
                DataRow highest = people.Rows.Add(3, "Cili", 80L);
                people.Rows.Add(4, "Dani", DBNull.Value);
                // Each MaxValue check follows a redraw. The row without a score does not disturb
                // the maximum, which becomes 80; removing that row brings it back to 40.
                _grid.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
                Assert.Equal(80, ((DataGridViewBarGraphColumn)_grid.Columns["ucScore"]).MaxValue);
                people.Rows.Remove(highest);
                _grid.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
                Assert.Equal(40, ((DataGridViewBarGraphColumn)_grid.Columns["ucScore"]).MaxValue);
            }
        }

        [Fact]
        public void MaskedCellEditsWithItsMask()
        {
            DataGridViewColumn masked = new DataGridViewColumn(new DataGridViewMaskedTextCell { Mask = "00-00" }) { Name = "ucCode" };
            // Editing mode makes the grid editable, so BeginEdit can succeed.
            _grid.LorvoliaGridAppearanceMode = LorvoliaGridAppearanceMode.Editing;
            _grid.Columns.Add(masked);
            _grid.Rows[0].Cells["ucCode"].Value = "12-34";
            _grid.CurrentCell = _grid.Rows[0].Cells["ucCode"];
            Assert.True(_grid.BeginEdit(false));
            DataGridViewMaskedTextEditingControl editor = Assert.IsType<DataGridViewMaskedTextEditingControl>(_grid.EditingControl);
            Assert.Equal("00-00", editor.Mask);
            // The edit starts from the cell's value.
            Assert.Equal("12-34", editor.Text);
            Assert.Equal("12-34", _grid.Rows[0].Cells["ucCode"].Value);
            // Typing only digits still stores the mask's literal: 5678 becomes 56-78 in the cell
            // at once, without ending the edit.
            editor.Text = "5678";
            Assert.Equal("56-78", _grid.Rows[0].Cells["ucCode"].Value);
        }

        [Fact]
        public void LorvoliaColumnsKeepTheirPropertiesWhenCloned()
        {
            // One of each LORVOLIA column type; each clone must be the same type and keep
            // ShowInContextMenu.
            DataGridViewColumn[] columns =
            {
                new DataGridViewLorvoliaTextBoxColumn(), new DataGridViewLorvoliaCheckBoxColumn(), new DataGridViewLorvoliaButtonColumn(),
                new DataGridViewLorvoliaImageColumn(), new DataGridViewBarGraphColumn()
            };
            foreach (DataGridViewColumn column in columns)
            {
                ((IGASColumn)column).LORVOLIAColumnProperties.ShowInContextMenu = true;
                IGASColumn clone = (IGASColumn)column.Clone();
                Assert.IsType(column.GetType(), clone);
                Assert.True(clone.LORVOLIAColumnProperties.ShowInContextMenu);
            }
        }
    }

    public class LorvoliaFormTests
    {
        [Fact]
        public void ReopenedFormGetsTheSavedSizeAndPositionInsideTheScreen()
        {
            // Saved bounds are kept per form Name in this static collection, so the test starts it
            // empty.
            LorvoliaForm.FormPropertiesCollection.Clear();
            using (LorvoliaForm first = new LorvoliaForm { Name = "Remembered" })
            {
                first.Show();
                first.Size = new Size(320, 240);
                first.Location = new Point(40, 60);
                first.Close();
            }
            using (LorvoliaForm second = new LorvoliaForm { Name = "Remembered" })
            {
                second.Show();
                Assert.Equal(new Size(320, 240), second.Size);
                Assert.Equal(new Point(40, 60), second.Location);
                // Moved far off screen. On the next opening the form is pulled back so that its
                // bottom-right corner sits at the working area's width and height.
                second.Location = new Point(100000, 100000);
                second.Close();
            }
            using (LorvoliaForm third = new LorvoliaForm { Name = "Remembered" })
            {
                third.Show();
                Rectangle screen = Screen.PrimaryScreen.WorkingArea;
                Assert.Equal(new Point(screen.Width - 320, screen.Height - 240), third.Location);
            }
        }
    }

    public class LorvoliaTextBoxTests
    {
        /// <summary>
        /// Sends each character through OnKeyPress. When the box does not handle it, inserts it at
        /// the selection as a typed key would. Returns the resulting text.
        /// </summary>
        private static string Type(LorvoliaTextBox box, string keys)
        {
            foreach (char key in keys)
            {
                KeyPressEventArgs press = new KeyPressEventArgs(key);
                Ui.Call(box, "OnKeyPress", press);
                if (!press.Handled)
                {
                    box.SelectedText = press.KeyChar.ToString();
                }
            }
            return box.Text;
        }

        [Fact]
        public void IntegerTakesDigitsAndALeadingMinusWhenAllowed()
        {
            // Without AllowNegative, the minus, letter and comma are dropped. With it, only a
            // minus at the start is kept, so -1-2 gives -12.
            Assert.Equal("12", Type(new LorvoliaTextBox { TextBoxMode = LorvoliaTextBoxMode.Integer }, "-1a2,"));
            Assert.Equal("-12", Type(new LorvoliaTextBox { TextBoxMode = LorvoliaTextBoxMode.Integer, AllowNegative = true }, "-1-2"));
        }

        [Fact]
        public void DecimalTakesOneCommaAndTwoDecimals()
        {
            LorvoliaTextBox box = new LorvoliaTextBox { TextBoxMode = LorvoliaTextBoxMode.Decimal };
            Assert.Equal(HorizontalAlignment.Right, box.TextAlign);
            // From .12x.345 only 12,34 remains: the leading point, the letter and a third decimal
            // are refused, and the point after the digits gives the comma.
            Assert.Equal("12,34", Type(box, ".12x.345"));
            // A second comma is refused, so 1,2,3 gives 1,23.
            Assert.Equal("1,23", Type(new LorvoliaTextBox { TextBoxMode = LorvoliaTextBoxMode.Decimal }, "1,2,3"));
        }

        [Fact]
        public void AlphanumericTakesAnything()
        {
            Assert.Equal("a-1.,x", Type(new LorvoliaTextBox(), "a-1.,x"));
        }

        [Fact]
        public void BackgroundShowsTheState()
        {
            // Required and empty gives AntiqueWhite, filled gives White and read-only gives
            // LightBlue. Emptying again brings back AntiqueWhite even while read-only; disabling
            // then gives 202,200,187.
            LorvoliaTextBox box = new LorvoliaTextBox { RequiredControl = true };
            Assert.Equal(Color.AntiqueWhite, box.BackColor);
            box.Text = "x";
            Assert.Equal(Color.White, box.BackColor);
            box.ReadOnly = true;
            Assert.Equal(Color.LightBlue, box.BackColor);
            box.Text = "";
            Assert.Equal(Color.AntiqueWhite, box.BackColor);
            box.Enabled = false;
            Assert.Equal(Color.FromArgb(202, 200, 187), box.BackColor);
        }
    }

    public class MessageDialogTests
    {
        [Fact]
        public void ShowReturnsThePressedButton()
        {
            DialogResult result = DialogResult.None;
            string accept = null;
            // YesNoCancel with SecondButton makes No the accept button; pressing Cancel returns
            // DialogResult.Cancel.
            Ui.Run(() => result = MessageDialog.Show("Delete?", "Question", MessageDialogButton.YesNoCancel, MessageDialogDefaultButton.SecondButton), form =>
            {
                accept = ((Button)form.AcceptButton).Text;
                Assert.NotNull(Ui.Find<Label>(form, l => l.Text == "Delete?"));
                Ui.Press("Cancel")(form);
            });
            Assert.Equal("No", accept);
            Assert.Equal(DialogResult.Cancel, result);

            // A one-button OK dialog returns OK.
            Assert.Equal(new[] { "Title" }, Ui.Run(() => result = MessageDialog.Show("Hello", "Title", MessageDialogIcon.Information), Ui.Press("OK")));
            Assert.Equal(DialogResult.OK, result);
        }

        [Fact]
        public void LargeMessageShowsTheLongTextReadOnly()
        {
            DialogResult result = DialogResult.None;
            TextBox details = null;
            Ui.Run(() => result = MessageDialog.ShowLargeMessage("Failed", "Error", "line 1\r\nline 2", MessageDialogIcon.Error, MessageDialogButton.RetryCancel, MessageDialogLanguage.EN), form =>
            {
                details = Ui.Find<TextBox>(form);
                Ui.Press("Retry")(form);
            });
            // The long text appears unchanged, line breaks included, in a read-only box; Retry
            // returns DialogResult.Retry.
            Assert.Equal("line 1\r\nline 2", details.Text);
            Assert.True(details.ReadOnly);
            Assert.Equal(DialogResult.Retry, result);
        }
    }

    public class LorvoliaSplitButtonTests
    {
        [Fact]
        public void MainPartClicksAndDropDownPartShowsTheMenu()
        {
            using (Form form = new Form())
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.Add("Add files");
                // The ImageKey values are taken from NormalImage, HoverImage and DisabledImage as
                // the state changes.
                LorvoliaSplitButton button = new LorvoliaSplitButton { Size = new Size(90, 24), ContextMenuStrip = menu, NormalImage = "Normal", HoverImage = "Hover", DisabledImage = "Disabled" };
                int clicks = 0;
                button.ButtonClick += delegate { clicks++; };
                form.Controls.Add(button);
                form.Show();

                // A press and release of the left button, as the window gets them from the mouse.
                Action<int> click = x =>
                {
                    foreach (int message in new[] { 0x201, 0x202 })
                    {
                        // lParam packs y 10 in the high word and x in the low word; wParam 1 marks
                        // the left button as held during the press.
                        Ui.Call(button, "WndProc", Message.Create(button.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)((10 << 16) | x)));
                    }
                };
                // At x 20 of the 90-pixel button, the click fires ButtonClick and leaves the menu
                // shut; at x 85 the menu opens and no click is counted.
                click(20);
                Assert.Equal(1, clicks);
                Assert.False(menu.Visible);

                click(85);
                Assert.True(menu.Visible);
                Assert.Equal(1, clicks);
                menu.Close();

                // Entering shows the hover image; disabling switches to the disabled one.
                Ui.Call(button, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal("Hover", button.ImageKey);
                button.Enabled = false;
                Assert.Equal("Disabled", button.ImageKey);
            }
        }
    }

    public class CheckForUpdateTests : IDisposable
    {
        /// <summary>
        /// Holds the version document. Its path goes on the server's command line, and Publish
        /// rewrites it between checks.
        /// </summary>
        private readonly string _versionFile = Path.GetTempFileName();
        private readonly Server _server;
        /// <summary>
        /// Kept so Dispose can restore it, because the default proxy is shared by the whole
        /// process.
        /// </summary>
        private readonly IWebProxy _proxy = WebRequest.DefaultWebProxy;
        /// <summary>
        /// Given to each CheckForUpdate and disposed along with the test.
        /// </summary>
        private readonly System.ComponentModel.Container _container = new System.ComponentModel.Container();
        private readonly CheckForUpdate _check;

        public CheckForUpdateTests()
        {
            int port = Server.FreePort();
            _server = new Server(Server.Stub("update_server.py") + " " + port + " " + _versionFile, port);
            // Every request that uses the default proxy goes to the local port, so the version
            // address is never fetched from its real host.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + _server.Port);
            _check = new CheckForUpdate(_container) { RootElement = "WallpaperChanger", VersionURL = new Uri("http://www.brightfield.example/wallpaper-changer/version.xml") };
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = _proxy;
            _container.Dispose();
            _server.Dispose();
            File.Delete(_versionFile);
        }

        private void Publish(string version)
        {
            // The root element matches RootElement; Version and DownloadURL are the two fields
            // written.
            File.WriteAllText(_versionFile, "<WallpaperChanger><Version>" + version + "</Version><DownloadURL>http://download.example/new</DownloadURL></WallpaperChanger>");
        }

        private string Check(Action start, string answer)
        {
            // As on the program's UI thread, the download's end comes back to this thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string title = null;
            // The form lambda records the window's title, which becomes the method's result.
            Ui.Run(() => { start(); Ui.WaitFor(() => title != null); }, form => { title = form.Text; Ui.Press(answer)(form); });
            return title;
        }

        [Fact]
        public void TellsWhetherANewerVersionIsThere()
        {
            // A far higher version is reported as new, a low one as no new version, and text that
            // is not a version as a failed check.
            Publish("99.0.0.0");
            Assert.Equal("New version available", Check(_check.StartAsyncCheck, "No"));

            Publish("0.1");
            Assert.Equal("No new version", Check(_check.StartAsyncCheck, "OK"));

            Publish("not a version");
            Assert.Equal("Check for update failed", Check(_check.StartAsyncCheck, "OK"));
        }

        [Fact]
        public void StartupCheckSpeaksOnlyOfANewerVersion()
        {
            // With the flag set, no start action is needed for the new-version window to appear.
            _check.CheckWhenApplicationStarted = true;
            Publish("99.0.0.0");
            Assert.Equal("New version available", Check(() => { }, "No"));

            Publish("0.1");
            // A second checker with the flag set, while an older version is published.
            new CheckForUpdate(_container) { RootElement = "WallpaperChanger", VersionURL = _check.VersionURL, CheckWhenApplicationStarted = true };
            System.Collections.Generic.List<string> titles = Ui.Run(() =>
            {
                // Two GET lines in the server output mean the second checker has asked too; after
                // that, a further second passes and no window may appear.
                Ui.WaitFor(() => _server.Output.Split('\n').Count(line => line.Contains("GET")) == 2);
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                Ui.WaitFor(() => watch.ElapsedMilliseconds > 1000);
            });
            Assert.Empty(titles);
        }
    }
}
