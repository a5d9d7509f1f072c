using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// Az értékét vízszintes sávként rajzoló cella: a sáv hossza az érték aránya az oszlop MaxValue értékéhez.
    /// </summary>
    public class DataGridViewBarGraphCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The background and borders come from the base cell; the value is drawn as a bar and
            // its number after it.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, string.Empty, errorText, cellStyle, advancedBorderStyle, paintParts);

            DataGridViewBarGraphColumn column = (DataGridViewBarGraphColumn)OwningColumn;
            column.CalcMaxValue();

            long barValue = Convert.IsDBNull(value) ? 0 : Convert.ToInt64(value);
            int barWidth = 0;
            if (column.MaxValue > 0)
            {
                barWidth = (int)((cellBounds.Width - 40) * barValue / column.MaxValue);
            }

            graphics.FillRectangle(Brushes.SteelBlue, cellBounds.X + 2, cellBounds.Y + 3, barWidth, cellBounds.Height - 7);
            graphics.DrawString(barValue.ToString(), cellStyle.Font, Brushes.Black, cellBounds.X + barWidth + 4, cellBounds.Y + 2);
        }
    }
}
