/*
 * A dialog that lets the user pick which columns of another grid to copy, set their order and
 * choose whether a header line is added. Selected source rows then go to the clipboard as
 * tab-separated text. Load lists each data-table column and each unbound grid column as one row,
 * and the up and down buttons swap row values. Ticking a box enables Copy, and Copy builds one
 * line per selected source row from the ticked rows in list order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace LORVOLIA.Controls.Forms
{
    public partial class SpecialCopy : LorvoliaForm
    {
        /// <summary>
        /// The source grid; set by the constructor before Load reads it.
        /// </summary>
        DataGridView _dataGridView;
        public SpecialCopy(DataGridView dataGridView)
        {
            InitializeComponent();
            this._dataGridView = dataGridView;
        }
        private void SpecialCopy_Load(object sender, EventArgs e)
        {
            if (_dataGridView.DataSource != null)
            {
                // Expects the DataSource to be a BindingSource over a DataSet whose DataMember
                // names a table.
                DataTable dataTable = (((_dataGridView.DataSource as BindingSource).DataSource as DataSet).Tables[(_dataGridView.DataSource as BindingSource).DataMember]);
                foreach (DataColumn col in dataTable.Columns)
                {
                    // Table columns are marked with "1" and keep their column name in ucID, so
                    // Copy reads them from the DataRow even when the grid does not show them.
                    DataGridViewRow row = uxSpecialCopyLorvoliaGrid.Rows[uxSpecialCopyLorvoliaGrid.Rows.Add()];
                    row.Cells["ucIsSelected"].Value = 0;
                    row.Cells["ucFieldName"].Value = col.ColumnName;
                    row.Cells["ucID"].Value = col.ColumnName;
                    row.Cells["ucIsDataSourceField"].Value = "1";
                }
            }
            foreach (DataGridViewColumn col in _dataGridView.Columns)
            {
                if (col.IsDataBound == false)
                {
                    // Unbound columns get an empty marker and the grid column Name in ucID; Copy
                    // reads them from the grid cell, and the header text is displayed when it is
                    // not empty.
                    DataGridViewRow row = uxSpecialCopyLorvoliaGrid.Rows[uxSpecialCopyLorvoliaGrid.Rows.Add()];
                    row.Cells["ucIsSelected"].Value = 0;
                    row.Cells["ucID"].Value = col.Name;
                    row.Cells["ucIsDataSourceField"].Value = "";
                    if (string.IsNullOrEmpty(col.HeaderText))
                    {
                        row.Cells["ucFieldName"].Value = col.Name;
                    }
                    else
                    {
                        row.Cells["ucFieldName"].Value = col.HeaderText;
                    }
                    continue;
                }
                // For bound columns, finds the listed row whose ucID equals DataPropertyName and
                // shows the grid header instead of the raw column name. An empty header leaves the
                // column name in place.
                foreach (DataGridViewRow editableRow in uxSpecialCopyLorvoliaGrid.Rows)
                {
                    if (editableRow.Cells["ucID"].Value.ToString() == col.DataPropertyName)
                    {
                        if (string.IsNullOrEmpty(col.HeaderText))
                        {
                            break;
                        }
                        else
                        {
                            editableRow.Cells["ucFieldName"].Value = col.HeaderText;
                            break;
                        }
                    }
                }
            }
        }
        private void uxCopyLorvoliaButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string copyText = "";
            if (uxHeaderLorvoliaCheckBox.Checked)
            {
                // Builds the header from ticked rows in list order, e.g. ticked Name and Age give
                // "Name\tAge\n" once the trailing tab is removed.
                foreach (DataGridViewRow editableRow in uxSpecialCopyLorvoliaGrid.Rows)
                {
                    if (Convert.ToBoolean(editableRow.Cells["ucIsSelected"].Value) == true)
                    {
                        copyText = copyText + editableRow.Cells["ucFieldName"].Value.ToString() + "\t";
                    }
                }
                copyText = copyText.Remove(copyText.Length - 1);
                copyText = copyText + "\n";
            }
            DataTable dataTable = _dataGridView.DataSource == null ? null : ((_dataGridView.DataSource as BindingSource).DataSource as DataSet).Tables[(_dataGridView.DataSource as BindingSource).DataMember];
            // Walks the source rows in grid order, not selection order, and emits one line for
            // each selected row.
            foreach (DataGridViewRow row in _dataGridView.Rows)
            {
                if (row.Selected == true)
                {
                    foreach (DataGridViewRow onerow in uxSpecialCopyLorvoliaGrid.Rows)
                    {
                        if (Convert.ToBoolean(onerow.Cells["ucIsSelected"].Value) == true)
                        {
                            // "1" reads the value by column name from the bound DataRow. Any other
                            // marker reads the grid cell by column name, where Convert.ToString
                            // turns null into "".
                            if (Convert.ToString(onerow.Cells["ucIsDataSourceField"].Value) == "1")
                            {
                                DataRow dataRow = (row.DataBoundItem as DataRowView).Row;
                                copyText = copyText + dataRow[onerow.Cells["ucID"].Value.ToString()].ToString();
                                copyText = copyText + "\t";
                            }
                            else
                            {
                                copyText = copyText + Convert.ToString(row.Cells[onerow.Cells["ucID"].Value.ToString()].Value);
                                copyText = copyText + "\t";
                            }
                        }
                    }
                    // Drops the tab left after the last field before ending the line.
                    copyText = copyText.Remove(copyText.Length - 1);
                    copyText = copyText + "\n";
                }
            }
            // Passing a string puts plain text on the clipboard; the cursor is restored and the
            // dialog closes.
            Clipboard.SetDataObject(copyText);
            this.Cursor = Cursors.Default;
            Close();
        }
        private void uxCancelLorvoliaButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Moves the selected entry up by swapping every cell value with the row above, using a
        /// cloned row as temporary storage. The rows themselves stay put, so selection is then set
        /// on the row above to follow the moved values. It expects one selected row.
        /// </summary>
        private void uxUpLorvoliaButton_Click(object sender, EventArgs e)
        {
            if (uxSpecialCopyLorvoliaGrid.Rows.Count > 0)
            {
                if (uxSpecialCopyLorvoliaGrid.SelectedRows[0].Index != 0)
                {
                    DataGridViewRow dataGridViewRow = uxSpecialCopyLorvoliaGrid.Rows[uxSpecialCopyLorvoliaGrid.SelectedRows[0].Index - 1];
                    DataGridViewRow selectedDataGridViewRow = uxSpecialCopyLorvoliaGrid.SelectedRows[0];
                    DataGridViewRow tempDataGridViewRow = (DataGridViewRow)dataGridViewRow.Clone();
                    for (int i = 0; i < selectedDataGridViewRow.Cells.Count; i++)
                    {
                        tempDataGridViewRow.Cells[i].Value = dataGridViewRow.Cells[i].Value;
                        dataGridViewRow.Cells[i].Value = selectedDataGridViewRow.Cells[i].Value;
                        selectedDataGridViewRow.Cells[i].Value = tempDataGridViewRow.Cells[i].Value;
                    }
                    // The old row is still selected at this point, so Index - 1 is the row now
                    // holding the moved values; MultiSelect is off, so selecting it clears the old
                    // selection.
                    uxSpecialCopyLorvoliaGrid.Rows[uxSpecialCopyLorvoliaGrid.SelectedRows[0].Index - 1].Selected = true;
                }
            }
        }
        /// <summary>
        /// Mirror of the up move: swaps values with the next row unless the last row is selected,
        /// then selects that next row.
        /// </summary>
        private void uxDownLorvoliaButton_Click(object sender, EventArgs e)
        {
            if (uxSpecialCopyLorvoliaGrid.Rows.Count > 0)
            {
                if (uxSpecialCopyLorvoliaGrid.SelectedRows[0].Index < (uxSpecialCopyLorvoliaGrid.Rows.Count - 1))
                {
                    DataGridViewRow dataGridViewRow = uxSpecialCopyLorvoliaGrid.Rows[uxSpecialCopyLorvoliaGrid.SelectedRows[0].Index + 1];
                    DataGridViewRow selectedDataGridViewRow = uxSpecialCopyLorvoliaGrid.SelectedRows[0];
                    DataGridViewRow tempDataGridViewRow = (DataGridViewRow)dataGridViewRow.Clone();
                    for (int i = 0; i < selectedDataGridViewRow.Cells.Count; i++)
                    {
                        tempDataGridViewRow.Cells[i].Value = dataGridViewRow.Cells[i].Value;
                        dataGridViewRow.Cells[i].Value = selectedDataGridViewRow.Cells[i].Value;
                        selectedDataGridViewRow.Cells[i].Value = tempDataGridViewRow.Cells[i].Value;
                    }
                    uxSpecialCopyLorvoliaGrid.Rows[uxSpecialCopyLorvoliaGrid.SelectedRows[0].Index + 1].Selected = true;
                }
            }
        }

        private void uxSpecialCopyLorvoliaGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the tick column; header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex != -1 && e.ColumnIndex == 0)
            {
                // The checkbox change is still pending at click time; committing it first lets the
                // scan see the new tick state.
                uxSpecialCopyLorvoliaGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                bool anySelected = false;
                foreach (DataGridViewRow editableRow in uxSpecialCopyLorvoliaGrid.Rows)
                {
                    if (Convert.ToBoolean(editableRow.Cells["ucIsSelected"].Value) == true)
                    {
                        anySelected = true;
                        break;
                    }
                }
                if (anySelected == true)
                {
                    uxCopyLorvoliaButton.Enabled = true;
                }
                else
                {
                    uxCopyLorvoliaButton.Enabled = false;
                }
            }
        }
    }


}
