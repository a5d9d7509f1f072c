using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// Maszkkal szerkeszthető cella: a szerkesztést a DataGridViewMaskedTextEditingControl végzi.
    /// </summary>
    public class DataGridViewMaskedTextCell : DataGridViewCell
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

        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        public override Type ValueType
        {
            get { return base.ValueType ?? typeof(string); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The value as it was when the edit began: the control writes its text back into the
            // current cell as soon as its mask is set.
            string text = Convert.ToString(initialFormattedValue);
            DataGridViewMaskedTextEditingControl control = (DataGridViewMaskedTextEditingControl)DataGridView.EditingControl;
            control.Mask = _mask;
            control.Text = text;
        }

        public override object Clone()
        {
            DataGridViewMaskedTextCell cell = (DataGridViewMaskedTextCell)base.Clone();
            cell.Mask = _mask;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The cell paints like a text cell: background, border and its text.
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            using (Brush background = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
            {
                graphics.FillRectangle(background, cellBounds);
            }
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            TextRenderer.DrawText(graphics, Convert.ToString(formattedValue), cellStyle.Font, cellBounds,
                selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
