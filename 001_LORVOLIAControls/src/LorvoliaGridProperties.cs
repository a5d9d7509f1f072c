/*
 * Serializable record of one grid's saved layout: the lookup key, the sort column name and
 * direction, and a per-column list of name, width, fill weight and visibility. LorvoliaGrid fills
 * it when its form closes and applies it when the context menu is set up.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace LORVOLIA.Controls
{
    [Serializable]
    public class LorvoliaGridProperties: ICloneable
    {


        #region Fields

        string _gridName;
        string _sort;
        SortOrder _sortDirection;
        List<LorvoliaGridColumnProperties> _columnsProperties;

        #endregion

        #region Properties

        public string GridName
        {
            get { return _gridName; }
            set { _gridName = value; }
        }

        public string Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }

        public SortOrder SortDirection
        {
            get { return _sortDirection; }
            set { _sortDirection = value; }
        }

        /// <summary>
        /// Null on a freshly constructed record; LorvoliaGrid assigns a new list before using it.
        /// </summary>
        public List<LorvoliaGridColumnProperties> ColumnsProperties
        {
            get { return _columnsProperties; }
            set { _columnsProperties = value; }
        }


        #endregion

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the same ColumnsProperties
        /// list and changes through either one affect both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// Saved state of one column, matched to a grid column by Name.
        /// </summary>
        public class LorvoliaGridColumnProperties
        {
            #region Fields

            string _name;
            int _width;
            float _fillWeight;
            bool _isVisible;

            #endregion


            #region Properties

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public int Width
            {
                get { return _width; }
                set { _width = value; }
            }

            public float FillWeight
            {
                get { return _fillWeight; }
                set { _fillWeight = value; }
            }

            public bool IsVisible
            {
                get { return _isVisible; }
                set { _isVisible = value; }
            }

            #endregion
        }
    }
}
