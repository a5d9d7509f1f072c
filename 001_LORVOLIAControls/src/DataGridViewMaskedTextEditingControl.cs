using System;
using System.Windows.Forms;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// Maszkolt DataGridViewCell szerkesztéséhez létrehozott vezérlő
    /// </summary>
    public class DataGridViewMaskedTextEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        #region Privát mezők

        DataGridView dataGridView;
        bool valueChanged;
        int rowIndex;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataGridViewMaskedTextEditingControl()
        {
            // Starts with an empty mask; the real mask is copied from the current cell in
            // ApplyCellStyleToEditingControl.
            Mask = String.Empty;
        }

        #endregion

        #region IDataGridViewEditingControl tagjai

        /// <summary>
        /// A szerkesztő vezérlést tartalmazó DataGridView objektum
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }

            set
            {
                dataGridView = value;
            }
        }

        /// <summary>
        /// A szerkesztő vezérlő alapértelmezett értéke
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return this.Text;
            }

            set
            {
                // Non-string values are ignored, so assigning null or a boxed number leaves the
                // current text unchanged.
                string stringValue = value as string;
                if (stringValue != null)
                {
                    this.Text = stringValue;
                }
            }
        }

        /// <summary>
        /// Szerkesztő vezérlő sorindexe
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }

            set
            {
                rowIndex = value;
            }
        }

        /// <summary>
        /// Szerkesztő vezérlő értéke megváltozott-e
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }

            set
            {
                valueChanged = value;
            }
        }

        /// <summary>
        /// Szerkesztő vezérlő kurzora
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get { return this.Cursor; }
        }

        /// <summary>
        /// Szerkesztő vezérlő változásakor meghatározza, hogy a vezérlő újra pozícionálása a panelen automatikus-e vagy számít rá a megjelenítő
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        /// <summary>
        /// Szerkesztő vezérlőt formázza a DataGridViewCellStyle megadása szerint
        /// </summary>
        /// <param name="dataGridViewCellStyle"></param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            
            // Only cells of type DataGridViewMaskedTextCell carry a mask; for any other current
            // cell the previous mask is kept. An unchanged mask is not set again: under Mono that
            // clears the text the edit began with.
            DataGridViewMaskedTextCell cell = this.EditingControlDataGridView.CurrentCell as DataGridViewMaskedTextCell;
            if (cell == null || Mask == cell.Mask) return;
            Mask = cell.Mask;
        }

        /// <summary>
        /// Szerkesztő vezérlő a begépelt karakter érvényességét vizsgálja
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dataGridViewWantsInputKey"></param>
        /// <returns></returns>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // The modifier bits are masked off, so Shift+Left is treated the same as Left.
            switch (key & Keys.KeyCode)
            {
                // Up and Down return false so the grid keeps them and moves between rows.
                case Keys.Up:
                case Keys.Down:
                    return false;
                default:
                    return false;
                // Only caret-movement keys are claimed by the editor; every other key, including
                // Up and Down, is left to the grid.
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Right:
                    return true;

            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Elkészíti a vezérlő szerkesztésre
        /// </summary>
        /// <param name="selectAll"></param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {

            if (selectAll)
            {
                this.SelectAll();
            }
            else
            {
                // Without selecting all, the caret is placed at the start with nothing selected.
                this.SelectionStart = 0;
                this.SelectionLength = 0;
            }
        }

        //OnTextChanged eseménykezelő
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Marks the edit as dirty on every text change so the grid commits the value when the
            // edit ends.
            EditingControlValueChanged = true;

            DataGridView grid = EditingControlDataGridView;
            if (grid != null)
            {
                // Writes the text straight into the current cell on every keystroke rather than
                // waiting for the edit to end.
                grid.CurrentCell.Value = this.Text;
            }
        }

        #endregion
    }
}
