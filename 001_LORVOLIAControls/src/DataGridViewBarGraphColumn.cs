/*
 * Provides a read-only grid column whose cells use DataGridViewBarGraphCell, and which keeps the
 * largest integer value in its own column in MaxValue. CalcMaxValue hooks the owning grid's
 * Invalidated event once per grid. Each event sets a dirty flag, so the rows are scanned again
 * only on the next call after an invalidation. Clone copies this class's declared fields onto the
 * base clone, so copies keep MaxValue, the flag and the properties object.
 */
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
        /// <summary>
        /// Starts at zero and only grows during a scan, so a column holding only negative numbers
        /// or only DBNull gives 0; for values 3, DBNull, 7 a scan yields 7.
        /// </summary>
        public long MaxValue;
        /// <summary>
        /// Starts true so the first call always scans.
        /// </summary>
        private bool needsRecalc = true;
        private DataGridView watchedGrid;
        public void CalcMaxValue()
        {
            // Rows added, removed, edited or bound anew invalidate the grid, so its next paint
            // calculates the maximum again.
            if (watchedGrid != DataGridView)
            {
                // Compared by reference, so the handler is added once per grid rather than on
                // every call.
                watchedGrid = DataGridView;
                watchedGrid.Invalidated += delegate { needsRecalc = true; };
            }
            if (needsRecalc)
            {
                int index = this.Index;
                MaxValue = 0;
                for (int row = 0; row < DataGridView.Rows.Count; row++)
                {
                    DataGridViewRow r = DataGridView.Rows[row];
                    if (!Convert.IsDBNull(r.Cells[index].Value))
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

        /// <summary>
        /// Copies only instance fields declared on the clone's runtime type, since base.Clone
        /// already handles the inherited state. Reference fields are assigned, not duplicated, so
        /// original and clone share the same LORVOLIAColumnProperties object.
        /// </summary>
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
            // base.Clone must run first: it builds the object of the right type that CloneFields
            // then fills.
            return CloneFields(this, base.Clone());
        }

    }
}
