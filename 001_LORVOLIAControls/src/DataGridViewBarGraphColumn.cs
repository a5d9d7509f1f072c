using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace LORVOLIA.Controls
{
    public class DataGridViewBarGraphColumn : DataGridViewColumn, IGASColumn
    {
        public DataGridViewBarGraphColumn() : base()
        {
            CellTemplate = new DataGridViewBarGraphCell();
            ReadOnly = true;
        }
        public long MaxValue;
        private bool needsRecalc = true;
        public void CalcMaxValue()
        {
            if (needsRecalc)
            {
                int index = this.Index;
                for (int row = 0; row < DataGridView.Rows.Count; row++)
                {
                    DataGridViewRow r = DataGridView.Rows[row];
                    MaxValue = Math.Max(MaxValue, Convert.ToInt64(r.Cells[index].Value));
                }
                needsRecalc = false;
            }
        }


        private LORVOLIAColumnProperties _lorvoliaColumnProperties = new LORVOLIAColumnProperties();
        [Category("LORVOLIA Properties")]
        public LORVOLIAColumnProperties LORVOLIAColumnProperties
        {
            get { return _lorvoliaColumnProperties; }
            set { _lorvoliaColumnProperties = value; }
        }

        public static object CloneFields(object Original, object BaseClonedObject)
        {
            Type objectType = BaseClonedObject.GetType();
            FieldInfo[] ObjectFields = objectType.GetFields(BindingFlags.DeclaredOnly |
                             BindingFlags.NonPublic | BindingFlags.Public |
                             BindingFlags.Instance | BindingFlags.GetField |
                             BindingFlags.SetField);

            foreach (FieldInfo field in ObjectFields)
            {
                field.SetValue(BaseClonedObject, field.GetValue(Original));
            }
            return BaseClonedObject;
        }


        public override object Clone()
        {
            return CloneFields(this, base.Clone());
        }

    }
}
