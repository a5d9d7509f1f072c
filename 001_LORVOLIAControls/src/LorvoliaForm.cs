/*
 * Saves a form's size, position and window state when it closes and reapplies them the next time a
 * form with the same Name is created. Entries live in a static list shared by every LorvoliaForm.
 * OnCreateControl looks up the entry and, if one exists, fits it to the primary screen's working
 * area for forms without an MdiParent, or to the MdiParent's client area otherwise. The FormClosed
 * handler then writes the current bounds back into that same entry.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORVOLIA.Controls
{
    ///<summary>Ez a Form a savestate és ablak restore miatt származik majd le</summary>
    public class LorvoliaForm : Form
    {
        /// <summary>
        /// Entry for this instance, set in OnCreateControl only while saving is enabled; the
        /// FormClosed handler writes into it and assumes it is not null.
        /// </summary>
        private FormProperties _formProperties;

        private bool _saveAndRestorePosition = true;

        #region Properties
        [DefaultValue(true)]
        [Description("Engedélyezésével, bezárásakor elmentődik az ablak nagysága és helyzete. Megnyitáskor pedig ezek alapján ugyan úgy jelenik meg")]
        [Category("LORVOLIA Properties")]
        public bool SaveAndRestorePosition
        {
            get { return _saveAndRestorePosition; }
            set { _saveAndRestorePosition = value; }
        }

        /// <summary>
        /// Static, so the saved entries are shared by all LorvoliaForm instances for the life of the
        /// process.
        /// </summary>
        public static List<FormProperties> FormPropertiesCollection
        {
            get { return _formPropertiesCollection; }
            set { _formPropertiesCollection = value; }
        }

        /// <summary>
        /// Starts empty, so nothing is restored on the first open in a process unless the list is
        /// replaced through FormPropertiesCollection.
        /// </summary>
        private static List<FormProperties> _formPropertiesCollection = new List<FormProperties>();
        
        #endregion

        public LorvoliaForm()
        {
            // Manual start position keeps Windows from overriding the Location assigned in the
            // restore methods.
            StartPosition = FormStartPosition.Manual;
            DoubleBuffered = true;
            FormClosed += LorvoliaForm_FormClosed;
        }


        protected override void OnCreateControl()
        {
            if (_saveAndRestorePosition)
            {
                // Lookup is by Name, so every LorvoliaForm with the same Name shares one saved entry,
                // and Find returns the first match. When an entry is found, this instance is the
                // one kept in the list, so later edits change the saved state in place.
                _formProperties = _formPropertiesCollection.Find(ws => ws.FormName == Name);
                if (_formProperties != null)
                {
                    if (MdiParent == null)
                        SetPropertiesForModalForm();
                    else
                        SetPropertiesForChildForm();
                }
                else
                    _formProperties = new FormProperties();
            }

            // The base call comes after Size, Location and WindowState are set, so the saved
            // bounds are applied before the control finishes creating.
            base.OnCreateControl();
        }

        void LorvoliaForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!_saveAndRestorePosition) return;

            _formProperties.FormName = Name;

            // A maximized or minimized window reports bounds that are not its normal size, so
            // RestoreBounds is used instead. Reopening then brings back the normal bounds, and
            // State carries the maximized flag separately.
            if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Minimized)
            {
                _formProperties.FormLocation_X = RestoreBounds.Location.X;
                _formProperties.FormLocation_Y = RestoreBounds.Location.Y;
                _formProperties.FormWidth_X = RestoreBounds.Width;
                _formProperties.FormHeight_Y = RestoreBounds.Height;
            }
            else
            {
                _formProperties.FormLocation_X = Location.X;
                _formProperties.FormLocation_Y = Location.Y;
                _formProperties.FormWidth_X = Width;
                _formProperties.FormHeight_Y = Height;
            }
            _formProperties.StartPosition = FormStartPosition.Manual;
            _formProperties.State = WindowState;

            // Adds only when no entry has this Name. An entry found at creation is already in the
            // list and was updated in place. If two same-named forms both started without an
            // entry, the one that closes first is kept and the later one's values are dropped.
            if (_formPropertiesCollection.Find(ws => ws.FormName == Name) == null)
                _formPropertiesCollection.Add(_formProperties); // ha nincs a listában hozzáadjuk

        }

        private void SetPropertiesForModalForm()
        {
            var screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            var screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            // A minimum size larger than the working area would block the clamping below, so it is
            // cleared.
            if (MinimumSize.Width > screenWidth || MinimumSize.Height > screenHeight)
                MinimumSize = new Size(0, 0);

            if (_formProperties.FormWidth_X > screenWidth) _formProperties.FormWidth_X = screenWidth;
            if (_formProperties.FormHeight_Y > screenHeight) _formProperties.FormHeight_Y = screenHeight;
            Size = new Size(_formProperties.FormWidth_X, _formProperties.FormHeight_Y);
            MaximumSize = new Size(screenWidth, screenHeight);

            if (_formProperties.StartPosition == FormStartPosition.Manual)
            {
                if (_formProperties.FormLocation_X < 0) _formProperties.FormLocation_X = 0;
                // Pulls the window back so its right edge fits the screen, e.g. width 1920, X
                // 1800, form width 400 gives X 1520.
                if (_formProperties.FormLocation_X + _formProperties.FormWidth_X > screenWidth) _formProperties.FormLocation_X = screenWidth - _formProperties.FormWidth_X;
                if (_formProperties.FormLocation_Y < 0) _formProperties.FormLocation_Y = 0;
                if (_formProperties.FormLocation_Y + _formProperties.FormHeight_Y > screenHeight) _formProperties.FormLocation_Y = screenHeight - _formProperties.FormHeight_Y;

                Location = new Point(_formProperties.FormLocation_X, _formProperties.FormLocation_Y);
            }

            // Only maximized is brought back; a saved minimized or normal state reopens as Normal.
            if (_formProperties.State == FormWindowState.Maximized) WindowState = FormWindowState.Maximized;
            if (_formProperties.State != FormWindowState.Maximized) WindowState = FormWindowState.Normal;
        }

        private void SetPropertiesForChildForm()
        {
            var cWidth = MdiParent.ClientSize.Width;
            var cHeight = MdiParent.ClientSize.Height;

            if (_formProperties.FormLocation_X < 0) _formProperties.FormLocation_X = 0;
            // When the form is wider than the client area it is pinned to 0. Otherwise it is moved
            // left with a 5-pixel margin, e.g. client width 1000, X 800, width 300 gives X 695.
            if (_formProperties.FormLocation_X + _formProperties.FormWidth_X > cWidth)
                if (_formProperties.FormWidth_X > cWidth)
                    _formProperties.FormLocation_X = 0;
                else
                    _formProperties.FormLocation_X = cWidth - _formProperties.FormWidth_X - 5;  
                                                                                    
            if (_formProperties.FormLocation_Y < 0) _formProperties.FormLocation_Y = 0;
            // Same rule vertically with a 30-pixel margin, e.g. client height 600, Y 500, height
            // 200 gives Y 370.
            if (_formProperties.FormLocation_Y + _formProperties.FormHeight_Y > cHeight)
                if (_formProperties.FormHeight_Y > cHeight)
                    _formProperties.FormLocation_Y = 0;
                else
                    _formProperties.FormLocation_Y = cHeight - _formProperties.FormHeight_Y - 30;

            if (_formProperties.StartPosition == FormStartPosition.Manual)
                Location = new Point(_formProperties.FormLocation_X, _formProperties.FormLocation_Y);
            else
                StartPosition = _formProperties.StartPosition; 

            Size = new Size(_formProperties.FormWidth_X, _formProperties.FormHeight_Y);
            if (_formProperties.State == FormWindowState.Maximized) WindowState = FormWindowState.Maximized;
            // A minimized child reopens Normal, and a normal one keeps its default state.
            if (_formProperties.State == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
        }


    }


}
