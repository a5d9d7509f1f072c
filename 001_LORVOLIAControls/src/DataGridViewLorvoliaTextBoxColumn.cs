/*
 * A DataGridView text box column that implements IGASColumn and holds a LORVOLIAColumnProperties
 * object, shown in the designer under the LORVOLIA Properties category.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace LORVOLIA.Controls
{
    public class DataGridViewLorvoliaTextBoxColumn : DataGridViewTextBoxColumn, IGASColumn
    {
        public DataGridViewLorvoliaTextBoxColumn()
        {
            this.CellTemplate = new DataGridViewTextBoxCell();
        }

        private LORVOLIAColumnProperties _lorvoliaColumnProperties = new LORVOLIAColumnProperties();
        [Category("LORVOLIA Properties")]
        public LORVOLIAColumnProperties LORVOLIAColumnProperties
        {
            get { return _lorvoliaColumnProperties; }
            set { _lorvoliaColumnProperties = value; }
        }

        public override object Clone()
        {
            // The same shared CloneFields helper copies the LORVOLIA settings onto the base clone,
            // as for the other LORVOLIA columns.
            return DataGridViewLorvoliaButtonColumn.CloneFields(this, base.Clone());
        }
    }
}
