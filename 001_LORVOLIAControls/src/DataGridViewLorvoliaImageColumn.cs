using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// LORVOLIA-os kép oszlop
    /// </summary>
    public class DataGridViewLorvoliaImageColumn : DataGridViewImageColumn, IGASColumn
    {
        #region Publikus mezők

        LORVOLIAColumnProperties _lorvoliaColumnProperties = new LORVOLIAColumnProperties();
        [Category("LORVOLIA Properties")]
        public LORVOLIAColumnProperties LORVOLIAColumnProperties
        {
            get { return _lorvoliaColumnProperties; }
            set { _lorvoliaColumnProperties = value; }
        }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataGridViewLorvoliaImageColumn()
        {
          
            this.CellTemplate = new DataGridViewImageCell();
        }

        #endregion

        #region Clone

        /// <summary>
        /// Copies every instance field declared on the clone's runtime type from Original,
        /// including private ones; inherited fields are skipped because of DeclaredOnly.
        /// </summary>
        public static object CloneFields(object Original, object BaseClonedObject)
        {
            // Fields are looked up on BaseClonedObject's type, so Original must be of that type or
            // derived from it.
            Type t = BaseClonedObject.GetType();
            FieldInfo[] MyFields = t.GetFields(BindingFlags.NonPublic
                | BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetField
                | BindingFlags.SetField | BindingFlags.DeclaredOnly);

            for (int i = 0; i < MyFields.Length; i++)
            {
                FieldInfo fi = MyFields[i];
                // References are copied as-is, so the clone shares the same LORVOLIAColumnProperties
                // object with the original.
                fi.SetValue(BaseClonedObject, fi.GetValue(Original));
            }
            return BaseClonedObject;
        }

        /// <summary>
        /// Clone override
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // base.Clone only copies the standard column settings; CloneFields then carries over
            // this class's own fields such as the LORVOLIA column properties.
            return DataGridViewLorvoliaImageColumn.CloneFields(this, base.Clone());
            
        }

        #endregion

       

    }
}
