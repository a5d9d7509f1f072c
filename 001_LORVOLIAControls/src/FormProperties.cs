using System;
using System.Windows.Forms;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// Ablakok kinézetét és adatait tárolja
    /// </summary>
    [Serializable]
    public class FormProperties
    {
        #region Privát mezők

        /// <summary>
        /// Plain fields with public accessors so the object can be serialised to store and restore
        /// a window's size, position and state.
        /// </summary>
        string formName;
        int formWidth;
        int formHeight;
        int formLocationX;
        int formLocationY;
        FormStartPosition startPosition;
        FormWindowState state;

        #endregion

        #region Publikus attribútumok

        /// <summary>
        /// Form neve
        /// </summary>
        public string FormName
        {
            get { return formName; }
            set { formName = value; }
        }

        /// <summary>
        /// Form szélessége
        /// </summary>
        public int FormWidth_X
        {
            // Holds the form's width despite the _X suffix in the property name.
            get { 
                return formWidth; }
            set
            { formWidth = value; }
        }

        /// <summary>
        /// Form magassága
        /// </summary>
        public int FormHeight_Y
        {
            get { return formHeight; }
            set { formHeight = value; }
        }

        /// <summary>
        /// Form X koordinátája
        /// </summary>
        public int FormLocation_X
        {
            get { return formLocationX; }
            set { formLocationX = value ; }
        }

        /// <summary>
        /// Form Y koordinátája
        /// </summary>
        public int FormLocation_Y
        {
            get { return formLocationY; }
            set { formLocationY = value; }
        }

        /// <summary>
        /// Form indítási pozíciója
        /// </summary>
        public FormStartPosition StartPosition
        {
            get { return startPosition; }
            set { startPosition = value; }
        }

        /// <summary>
        /// Ablak állapota
        /// </summary>
        public FormWindowState State
        {
            get { return state; }
            set { state = value; }
        }

        #endregion
    }
}
