/*
 * Extends DataGridView with a right-click context menu for copying selected rows, opening a
 * special-copy dialog and switching columns on or off. It also keeps each column's visibility,
 * width, fill weight and the sort order for each form. Layouts live in a static list of
 * LorvoliaGridProperties that every grid shares, keyed by the parent form's name and the grid's
 * name joined by a caret. The list is read when SetLorvoliaContextMenu runs and written back when
 * the parent form closes. SetLorvoliaContextMenu needs the columns to exist and the grid to sit on
 * a form, because it builds the menus from the current columns and hooks the form's FormClosing
 * event. The appearance mode switches between a read-only full-row listing mode, in which Enter
 * acts as the Right key, and an editable mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LORVOLIA.Controls.Forms;
using System.Drawing;
using LORVOLIA.Controls.Properties;

namespace LORVOLIA.Controls
{
    public class LorvoliaGrid: System.Windows.Forms.DataGridView
    {
        #region Properties
        LorvoliaGridAppearanceMode _appearanceMode;
        /// <summary>
        /// Static, so saved layouts are shared by all LorvoliaGrid instances in the process; this
        /// class only ever adds entries to it, never removes them.
        /// </summary>
        private static List<LorvoliaGridProperties> _gridPropertiesCollection = new List<LorvoliaGridProperties>();
        /// <summary>
        /// Filled by SetGridContextMenu; because the MainContextMenuStrip setter can replace it, a
        /// strip assigned before SetLorvoliaContextMenu runs is the one that receives the items.
        /// </summary>
        ContextMenuStrip _mainContextMenuStrip = new ContextMenuStrip();
        /// <summary>
        /// Shown for right-clicks on the column header row and holds only the column toggle items.
        /// </summary>
        ContextMenuStrip _columnsContextMenuStrip = new ContextMenuStrip();
        /// <summary>
        /// One toggle item per opted-in column; the same item objects are added to this strip or to
        /// the Columns submenu on each opening, and adding a ToolStripItem to a collection removes
        /// it from its previous owner.
        /// </summary>
        private List<ToolStripMenuItem> _columnItems;
        ToolStripMenuItem _columnsMenu;
        bool _saveAndRestoreColumns = true;
        bool _showLorvoliaContextMenu = true;
        /// <summary>
        /// Null until LoadAndSetColumns runs with saving enabled; when found in the shared list it
        /// is that very entry, so later edits change the stored layout.
        /// </summary>
        LorvoliaGridProperties _gridProperties;

        public static List<LorvoliaGridProperties> GridPropertiesCollection
        {
            get { return _gridPropertiesCollection; }
            set { _gridPropertiesCollection = value; }
        }

        [Category("LORVOLIA Properties"),DefaultValue(true),
        Description("A LORVOLIA helyi menu")]
        public ContextMenuStrip MainContextMenuStrip
        {
            get
            {
                return _mainContextMenuStrip;
            }
            set
            {
                _mainContextMenuStrip = value;
            }
        }

        [Description("Engedélyezésével, bezárásakor elmentődik az ablak nagysága és helyzete. Megnyitáskor pedig ezek alapján ugyan úgy jelenik meg"),
         DefaultValue(true),Category("LORVOLIA Properties")]
        public bool SaveAndRestoreColumns
        {
            get { return _saveAndRestoreColumns; }
            set { _saveAndRestoreColumns = value; }
        }

        [Description("Listázó vagy szerkesztő üzemmód!"), Category("LORVOLIA Properties"),
        DefaultValue(LorvoliaGridAppearanceMode.Listing)]
        public LorvoliaGridAppearanceMode LorvoliaGridAppearanceMode
        {
            get { return _appearanceMode; }
            // Every assignment also calls SetDefault, so row headers, row deletion, column
            // reordering, row resizing and fill sizing are reset in either mode.
            set
            {
                _appearanceMode = value;
                switch (_appearanceMode)
                {
                    case LorvoliaGridAppearanceMode.Listing: 
                        SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        // StandardTab makes Tab leave the grid instead of moving between cells;
                        // the editable branch leaves whatever value was set before.
                        StandardTab = true;
                        this.ReadOnly = true;
                        break;
                    default: 
                        SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                        this.ReadOnly = false;
                        break;
                }
                SetDefault();
                this.Invalidate();
            }
        }

        [Category("LORVOLIA Properties"),DefaultValue(true),
        Description("Engedélyezésével, az egér jobb gombjaval megjelenik a LORVOLIA helyi menü. Csak akkor látszódik, ha a listázó ContextMenuStrip-je nincs beallitva")]
        public bool ShowLorvoliaContextMenu
        {
            get { return _showLorvoliaContextMenu; }
            set { _showLorvoliaContextMenu = value; }
        }

       
        #endregion
        /// <summary>
        /// The FixedSingle border and the hidden new-row line match the DefaultValue attributes on
        /// the shadowing BorderStyle and AllowUserToAddRows properties below.
        /// </summary>
        public LorvoliaGrid()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            base.AllowUserToAddRows = false;
            // Right-clicks pass through three handlers: MouseDown moves the selection to the
            // clicked cell, CellMouseClick opens the menu for cells and headers, and MouseClick
            // opens it for empty grid area.
            this.CellMouseClick += new DataGridViewCellMouseEventHandler(LorvoliaGrid_CellMouseClick);
            this.MouseClick += new MouseEventHandler(LorvoliaGrid_MouseClick);
            this.MouseDown += new MouseEventHandler(LorvoliaGrid_MouseDown);
            
        }

        /// <summary>
        /// Each call appends another Copy, Copy special, separator and Columns entry to the main
        /// menu and subscribes to FormClosing again. GetParentControl returns null when the grid
        /// has no Form ancestor, so the last line throws if the grid is not yet on a form.
        /// </summary>
        public void SetLorvoliaContextMenu()
        {
            // Columns are restored before the menus are built, so each toggle item's image shows
            // the restored visibility.
            LoadAndSetColumns();
            SetGridContextMenu();
            SetColumnContextMenu();
            GetParentControl(this).FormClosing +=new FormClosingEventHandler(LorvoliaGridFormParent_FormClosing);  
        }

        private void SetDefault()
        {
            RowHeadersVisible = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = false;
            AllowUserToResizeRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Affects only rows created from the template after this point.
            RowTemplate.Height = 19;
        }

        private void LoadAndSetColumns()
        {

            if (_saveAndRestoreColumns)
            {
                // Lookup key example: a grid named ordersGrid on a form named MainForm is stored
                // as MainForm^ordersGrid.
                _gridProperties = _gridPropertiesCollection.Find(
                    delegate(LorvoliaGridProperties ggp) { return ggp.GridName == (GetParentControl(this).Name + "^" + this.Name); });

                if (_gridProperties != null)
                {
                    SetColumns();
                }
                else
                {
                    // A fresh record is only added to the shared list when the form closes.
                    _gridProperties = new LorvoliaGridProperties();
                    _gridProperties.ColumnsProperties = new List<LorvoliaGridProperties.LorvoliaGridColumnProperties>();
                }


                // Sort holds a column name; if that column no longer exists the indexer throws,
                // and the empty catch lets loading continue without sorting. Any direction other
                // than Ascending, including None, sorts descending.
                if (!string.IsNullOrEmpty(_gridProperties.Sort))
                {
                    try
                    {
                        switch (_gridProperties.SortDirection)
                        {
                            case SortOrder.Ascending:
                                this.Sort(Columns[_gridProperties.Sort], ListSortDirection.Ascending);
                                break;
                            default:
                                this.Sort(Columns[_gridProperties.Sort], ListSortDirection.Descending);
                                break;

                        }
                    }
                    catch { }
                }
            }

        }

        /// <summary>
        /// Follows Parent links upward recursively until it reaches a Form, returning null if the
        /// chain ends without one; the cast assumes the argument is a Control.
        /// </summary>
        private Form GetParentControl(object control)
        {
            if (control is Form)
            {
                return control as Form;
            }

            if ((control as Control).Parent != null)
            {
                return GetParentControl((control as Control).Parent);
            }

            return null;
        }

        /// <summary>
        /// Columns without a saved entry keep their current settings, and saved entries for columns
        /// that no longer exist are ignored. Fill and None sizing modes take the saved FillWeight,
        /// while every other mode takes the saved Width.
        /// </summary>
        private void SetColumns()
        {

            foreach (DataGridViewColumn column in Columns)
            {
                LorvoliaGridProperties.LorvoliaGridColumnProperties ggcp = _gridProperties.ColumnsProperties.Find(
                    delegate(LorvoliaGridProperties.LorvoliaGridColumnProperties ggc) { return ggc.Name == column.Name; });

                if (ggcp != null)
                {
                    column.Visible = ggcp.IsVisible;
                    if (column.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill ||
                        column.AutoSizeMode == DataGridViewAutoSizeColumnMode.None)
                    {
                        column.FillWeight = ggcp.FillWeight;
                    }
                    else
                    {
                        column.Width = ggcp.Width;
                    }
                }
            }
        }

        /// <summary>
        /// Tag marks whether an item stays enabled when the menu opens over empty grid area (row
        /// index -2). Both copy items carry false and the Columns item carries true. The Columns
        /// item and the separator start hidden and are later found by their Name, which are
        /// PublicMessages strings.
        /// </summary>
        private void SetGridContextMenu()
        {
            ToolStripMenuItem copyMenu = new ToolStripMenuItem(PublicMessages._CopyText);
            copyMenu.MouseUp += new MouseEventHandler(copyMenu_MouseUp);
            copyMenu.Tag = false;
            _mainContextMenuStrip.Items.Add(copyMenu);

            ToolStripMenuItem copySpecialMenu = new ToolStripMenuItem(PublicMessages._CopySpecialText);
            copySpecialMenu.MouseUp += new MouseEventHandler(copySpecialMenu_MouseUp);
            copySpecialMenu.Tag = false;
            _mainContextMenuStrip.Items.Add(copySpecialMenu);

            _columnsMenu = new ToolStripMenuItem(PublicMessages._Columns);
            _columnsMenu.Name = PublicMessages._Columns;
            _columnsMenu.Tag = true;
            _columnsMenu.Visible = false;

            ToolStripSeparator separator = new ToolStripSeparator();
            separator.Name = PublicMessages._ColumnsToolTip;
            separator.Visible = false;

            _mainContextMenuStrip.Items.Add(separator);
            _mainContextMenuStrip.Items.Add(_columnsMenu);
        }

        /// <summary>
        /// Only columns that implement IGASColumn with ShowInContextMenu set get an item. Tag holds
        /// the column name used to find the column on click, and the VisibleColumn image marks a
        /// visible column. When no column qualifies, the Columns entry and its separator stay
        /// hidden.
        /// </summary>
        private void SetColumnContextMenu()
        {
            _columnItems = new List<ToolStripMenuItem>();

            foreach (DataGridViewColumn column in Columns)
            {
                if (column is IGASColumn && (column as IGASColumn).LORVOLIAColumnProperties.ShowInContextMenu)
                {
                    ToolStripMenuItem cb = new ToolStripMenuItem();
                    cb.Text = string.IsNullOrEmpty(column.HeaderText) ? column.Name : column.HeaderText;
                    cb.Tag = column.Name;
                    if (column.Visible)
                        cb.Image = Resources.VisibleColumn;
                    else cb.Image = null;
                    cb.MouseUp += new MouseEventHandler(columnItem_MouseUp);
                    _columnItems.Add(cb);
                }
            }

            if (_columnItems != null && _columnItems.Count > 0)
            {
                _mainContextMenuStrip.Items[PublicMessages._Columns].Visible = true;
                _mainContextMenuStrip.Items[PublicMessages._ColumnsToolTip].Visible = true;
            }
            else
            {
                _mainContextMenuStrip.Items[PublicMessages._Columns].Visible = false;
                _mainContextMenuStrip.Items[PublicMessages._ColumnsToolTip].Visible = false;
            }


        }

        /// <summary>
        /// Row index -1 means the column header row, so only the column items are shown, in their
        /// own strip. Index -2 means empty area, and the main menu opens with only the items whose
        /// Tag is true enabled. Any other index enables every menu item. Items are added again on
        /// every opening because the last menu that showed them took ownership.
        /// </summary>
        private void ShowContextMenu(int rowIndex)
        {
            if (_showLorvoliaContextMenu)
            {
                if (rowIndex == -1)
                {
                    if (_columnItems != null)
                        foreach (ToolStripMenuItem column in _columnItems)
                            _columnsContextMenuStrip.Items.Add(column);
                    _columnsContextMenuStrip.Show(Control.MousePosition);
                    return;
                }

                if (_columnItems != null)
                    foreach (ToolStripMenuItem column in _columnItems)
                        _columnsMenu.DropDownItems.Add(column);

                for (int i = 0; i < _mainContextMenuStrip.Items.Count; i++)
                {
                    // The cast filters out the separator, which carries no boolean Tag.
                    if (_mainContextMenuStrip.Items[i] as ToolStripMenuItem != null)
                    {
                        if (rowIndex != -2 || Convert.ToBoolean(_mainContextMenuStrip.Items[i].Tag))
                            _mainContextMenuStrip.Items[i].Enabled = true;
                        else
                            _mainContextMenuStrip.Items[i].Enabled = false;
                    }
                }

                _mainContextMenuStrip.Show(Control.MousePosition);
            }

        }

        /// <summary>
        /// Rebuilds the layout record from the current grid: the sort column and direction (or an
        /// empty name and None when unsorted), then name, width, fill weight and visibility for
        /// every column, including columns not offered in the menu. The record is added to the
        /// shared list only if no entry with the same key exists.
        /// </summary>
        void LorvoliaGridFormParent_FormClosing(object sender, FormClosingEventArgs e)
        {
                
            if(_saveAndRestoreColumns)
            {
                _gridProperties.GridName = GetParentControl(this).Name + "^" + this.Name;
                if (SortedColumn != null)
                {
                    _gridProperties.Sort = SortedColumn.Name;
                    _gridProperties.SortDirection = SortOrder;
                }else
                {
                    _gridProperties.Sort = string.Empty;
                    _gridProperties.SortDirection = System.Windows.Forms.SortOrder.None;
                }

                // Cleared first so that repeated closes of the same form do not pile up duplicate
                // column entries.
                _gridProperties.ColumnsProperties.Clear();

                foreach (DataGridViewColumn column in Columns)
                {
                    LorvoliaGridProperties.LorvoliaGridColumnProperties ggcp = new LorvoliaGridProperties.LorvoliaGridColumnProperties();
                    ggcp.Name = column.Name;
                    ggcp.Width = column.Width;
                    ggcp.FillWeight =column.FillWeight;
                    ggcp.IsVisible = column.Visible;

                    _gridProperties.ColumnsProperties.Add(ggcp);
                }

                if (_gridPropertiesCollection.Find(delegate(LorvoliaGridProperties ggp)
                { return ggp.GridName == _gridProperties.GridName; }) == null)
                    _gridPropertiesCollection.Add(_gridProperties);
            }

        }

        #region MouseEvents

        /// <summary>
        /// Catches right-clicks that hit no cell or header, which CellMouseClick does not report.
        /// </summary>
        void LorvoliaGrid_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    System.Windows.Forms.DataGridView.HitTestInfo hit = this.HitTest(e.X, e.Y);
                    switch (hit.Type)
                    {
                        case DataGridViewHitTestType.None:
                            ShowContextMenu(-2);
                            break;
                    }
                    break;

            }
        }

        void LorvoliaGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    ShowContextMenu(e.RowIndex);
                    break;
            }
        }

        /// <summary>
        /// A right-click on an unselected cell replaces the selection with that cell's whole row,
        /// so Copy then acts on the clicked row; a right-click inside the current selection keeps
        /// it.
        /// </summary>
        void LorvoliaGrid_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    System.Windows.Forms.DataGridView.HitTestInfo hit = this.HitTest(e.X, e.Y);

                    switch (hit.Type)
                    {
                        case DataGridViewHitTestType.Cell:
                            if (!this.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Selected)
                            {
                                this.ClearSelection();
                                this.Rows[hit.RowIndex].Selected = true;
                            }
                            break;
                    }
                    break;
            }
        }

        #endregion

        #region Context menu Event

        /// <summary>
        /// The left button switches the column named by the item's Tag and sets the image to match:
        /// VisibleColumn when shown, none when hidden. Both strips are hidden because the item may
        /// sit in either one. Columns[...] throws if no column has that name.
        /// </summary>
        void columnItem_MouseUp(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    _mainContextMenuStrip.Hide();
                    _columnsContextMenuStrip.Hide();

                    if (Columns[(sender as ToolStripDropDownItem).Tag.ToString()].Visible)
                    {
                        Columns[(sender as ToolStripDropDownItem).Tag.ToString()].Visible = false;
                    }
                    else
                    {
                        Columns[(sender as ToolStripDropDownItem).Tag.ToString()].Visible = true;
                        (sender as ToolStripDropDownItem).Image = Resources.VisibleColumn;
                        return;
                    }

                    (sender as ToolStripDropDownItem).Image = null;
                    break;
            }
        }

        /// <summary>
        /// Builds tab-separated text: a header line of visible column headers, then one line per
        /// selected row with its visible cells, and each line ends in a bare carriage return.
        /// Example: visible columns A and B and one selected row holding 1 and 2 give A\tB\r1\t2\r.
        /// Rows follow grid order, not selection order, and Convert.ToString turns null values into
        /// empty strings.
        /// </summary>
        void copyMenu_MouseUp(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    string clipBoardText = string.Empty;
                    _mainContextMenuStrip.Hide();
                    this.Cursor = Cursors.WaitCursor;
                    foreach (DataGridViewColumn column in Columns)
                    {
                        if (column.Visible)
                            clipBoardText += column.HeaderText + '\t';
                    }

                    // Drops only the last tab of the line; with no visible columns the header line
                    // is just \r.
                    if (clipBoardText.EndsWith("\t"))
                        clipBoardText = clipBoardText.Remove(clipBoardText.Length - 1);
                    clipBoardText += '\r';

                    foreach (DataGridViewRow row in this.Rows)
                    {
                        if (row.Selected)
                        {
                            foreach (DataGridViewCell cell in row.Cells)
                            {
                                if (cell.Visible)
                                    clipBoardText += Convert.ToString(cell.Value) + '\t';
                            }

                            if (clipBoardText.EndsWith("\t"))
                                clipBoardText = clipBoardText.Remove(clipBoardText.Length - 1);
                            clipBoardText += '\r';
                        }
                    }

                    System.Windows.Forms.Clipboard.SetDataObject(clipBoardText);
                    this.Cursor = Cursors.Default;
                    break;
            }
        }

        void copySpecialMenu_MouseUp(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // Opens the special-copy dialog modally and passes it this grid.
                    SpecialCopy sc = new SpecialCopy(this);
                    sc.ShowDialog();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// In listing mode, Enter is handled as the Right arrow key and moves to the next cell
        /// instead of the next row. The full keyData is passed on so that modifier keys still
        /// count. Enter can arrive through this method or through ProcessDataGridViewKey, so both
        /// are overridden the same way.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (_appearanceMode)
            {
                case LorvoliaGridAppearanceMode.Listing:
                    Keys catchedKey = keyData & Keys.KeyCode;
                    switch (catchedKey)
                    {
                        case Keys.Enter:
                            return ProcessRightKey(keyData);
                    }
                    break;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            switch (_appearanceMode)
            {
                case LorvoliaGridAppearanceMode.Listing:
                    switch (e.KeyCode)
                    {
                        case Keys.Enter:
                            return ProcessRightKey(e.KeyData);
                    }
                    break;
            }
            return base.ProcessDataGridViewKey(e);
        }

        /// <summary>
        /// Shadows the base property so the designer default matches the constructor's FixedSingle;
        /// every set also repaints.
        /// </summary>
        [DefaultValue(System.Windows.Forms.BorderStyle.FixedSingle)]
        public new BorderStyle BorderStyle { 
		    get { return base.BorderStyle; } 
            set { 
                base.BorderStyle = value;
                this.Invalidate();}
	    }

        /// <summary>
        /// Shadows the base property so the designer default matches the constructor's false; every
        /// set also repaints.
        /// </summary>
        [DefaultValue(false)]
        public new bool AllowUserToAddRows
        {
            get { return base.AllowUserToAddRows; }
            set
            {
                base.AllowUserToAddRows = value;
                this.Invalidate();
            }
        }
    }
}
