/*
 * Provides a button column that carries a LORVOLIAColumnProperties object. Its Clone override
 * copies the fields this class declares onto the base clone, so copies keep those properties.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace LORVOLIA.Controls
{
    public class DataGridViewLorvoliaButtonColumn : DataGridViewButtonColumn, IGASColumn
    {
        public DataGridViewLorvoliaButtonColumn()
        {
            this.CellTemplate = new DataGridViewButtonCell();
        }

        private LORVOLIAColumnProperties _lorvoliaColumnProperties = new LORVOLIAColumnProperties();
        [Category("LORVOLIA Properties")]
        public LORVOLIAColumnProperties LORVOLIAColumnProperties
        {
            get { return _lorvoliaColumnProperties; }
            set { _lorvoliaColumnProperties = value; }
        }

        /// <summary>
        /// Reflects over fields declared on the clone's runtime type only; reference fields end up
        /// shared between both objects.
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
            // Runs the base clone first, then copies this class's own fields onto it.
            return CloneFields(this, base.Clone());
        }

    }
}
