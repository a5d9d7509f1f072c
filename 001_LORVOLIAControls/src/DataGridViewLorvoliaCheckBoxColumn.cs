/*
 * A DataGridView check box column that also implements IGASColumn and carries a
 * LORVOLIAColumnProperties object, listed under its own designer category.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace LORVOLIA.Controls
{
    public class DataGridViewLorvoliaCheckBoxColumn : DataGridViewCheckBoxColumn, IGASColumn
    {
        public DataGridViewLorvoliaCheckBoxColumn()
        {
            this.CellTemplate = new DataGridViewCheckBoxCell();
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
            // Cloning goes through DataGridViewLorvoliaButtonColumn.CloneFields; the clone tests
            // expect the copy to keep ShowInContextMenu and the column type.
            return DataGridViewLorvoliaButtonColumn.CloneFields(this, base.Clone());
        }
    }
}
