using System;
using System.Windows.Forms;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// Maszkkal szerkeszthető cella: a szerkesztést a DataGridViewMaskedTextEditingControl végzi.
    /// </summary>
    public class DataGridViewMaskedTextCell : DataGridViewTextBoxCell
    {
        private string _mask = String.Empty;

        /// <summary>
        /// A szerkesztő vezérlő maszkja
        /// </summary>
        public string Mask
        {
            get { return _mask; }
            set { _mask = value; }
        }

        public override Type EditType
        {
            get { return typeof(DataGridViewMaskedTextEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewMaskedTextEditingControl control = (DataGridViewMaskedTextEditingControl)DataGridView.EditingControl;
            control.Mask = _mask;
            control.Text = Convert.ToString(Value);
        }

        public override object Clone()
        {
            DataGridViewMaskedTextCell cell = (DataGridViewMaskedTextCell)base.Clone();
            cell.Mask = _mask;
            return cell;
        }
    }
}
