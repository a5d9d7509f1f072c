using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// Érvényesíthető lorvoliaTextBox osztály
    /// </summary>
    public class LorvoliaTextBox : TextBox, IGASTextBox
    {
        #region Privát attribútumok
        private bool _requiredControl = false;
        private bool _allowNegative = false;
        private string _controlMessage;

        #endregion

        #region Publikus attribútumok
        private LorvoliaTextBoxMode _textBoxMode = LorvoliaTextBoxMode.Alphanumeric;
        [Category("LORVOLIA Properties"), Description("Numerikus vagy decimális adatbevitel!")]
        [DefaultValue(LorvoliaTextBoxMode.Alphanumeric)]
        public LorvoliaTextBoxMode TextBoxMode
        {
            get { return _textBoxMode; }
            set
            {
                // Numeric modes are right-aligned and text mode left-aligned; Invalidate redraws
                // with the new alignment.
                _textBoxMode = value;
                //téglalap igazítása
                switch (_textBoxMode)
                {
                    case LorvoliaTextBoxMode.Integer:
                        TextAlign = HorizontalAlignment.Right;
                        break;

                    case LorvoliaTextBoxMode.Decimal:
                        TextAlign = HorizontalAlignment.Right;
                        break;

                    case LorvoliaTextBoxMode.Alphanumeric:
                        TextAlign = HorizontalAlignment.Left;
                        break;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Kötelező mező-e, igaz esetén szerkeztheto szöveg mezőnél THEME-tol függetlenul megjelenik egy jellemző szín
        /// </summary>
        [Category("LORVOLIA Properties"), Description("Kötelező mező?")]
        [DefaultValue(false)]
        public bool RequiredControl
        {
            get { return _requiredControl; }
            set
            {
                _requiredControl = value;
                // Recolours immediately so the required-field colour appears without waiting for a
                // text change.
                SetBackGroundColor();
            }
        }

        /// <summary>
        /// Decimális és numeric LorvoliaTextBox esetén használható, megadja a beírható érték negatív vagy pozitív
        /// </summary>
        [Category("LORVOLIA Properties"), Description("Negatív érték engedélyezve?")]
        [DefaultValue(false)]
        public bool AllowNegative 
        {
            get { return _allowNegative; }
            set
            {
                _allowNegative = value;
                SetBackGroundColor();
            }
        }

        /// <summary>
        /// Az invalidateobject által visszaadott string
        /// </summary>
        [Category("LORVOLIA Properties"), Description("A ValidationClass által visszaadott üzenet")]
        [DefaultValue("")]
        public string ControlMessage
        {
            get { return _controlMessage; }
            set 
            { 
                _controlMessage = value; 
            }
        }

        /// <summary>
        /// A vezérlő által képviselt adatbázis mező neve
        /// </summary>
        [Category("LORVOLIA Properties"), Description("A vezérlő által képviselt adatbázis mező neve")]
        [DefaultValue("")]
        private string _databaseFieldName;
        public string DatabaseFieldName
        {
            get { return _databaseFieldName; }
            set { _databaseFieldName = value; }
        }

        private int _id;
        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        #endregion

        #region Konstruktor

        public LorvoliaTextBox()
        {
            // Enabled, ReadOnly and Text changes all recompute the background, because the colour
            // depends on all three.
            this.EnabledChanged += new EventHandler(LorvoliaTextBox_EnabledChanged);
            this.KeyPress += new KeyPressEventHandler(LorvoliaTextBox_KeyPress);
            this.TextChanged += new EventHandler(LorvoliaTextBox_TextChanged);
            this.ReadOnlyChanged += new EventHandler(LorvoliaTextBox_ReadOnlyChanged);
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        #endregion

        #region Enabled eseménykezelő
        /// <summary>
        /// Ha becsatoljuk webhez a vezérlőt valami gond miatt nem működik frissítés nélkül, ezért kell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LorvoliaTextBox_EnabledChanged(object sender, EventArgs e)
        {
            SetBackGroundColor();
        }

        private void LorvoliaTextBox_TextChanged(object sender, EventArgs e)
        {
            SetBackGroundColor();
        }

        private void LorvoliaTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            SetBackGroundColor();
        }

        /// <summary>
        /// Szöveg mező hátterét állítja be ha:
        /// - Engedélyezett (enabled = TRUE)
        /// - Szerkeszthető (ReadOnly = FALSE)
        /// - Nem szerkeszthető esetén spéci szín
        /// </summary>
        public virtual void SetBackGroundColor()
        {
            //disable esetén speciális szín
            if (!this.Enabled)
            {
                // A disabled box always gets this colour, regardless of ReadOnly or required
                // state.
                this.BackColor = Color.FromArgb(202, 200, 187);//ReadOnlyColor
                return;
            }

            //csak olvasható esetén kötelező üres mező sárga, egyébként kék
            if (this.ReadOnly)
            {
                // Even read-only, a required box that is empty is shown AntiqueWhite; otherwise
                // read-only is LightBlue.
                if (_requiredControl && this.Text == "")
                {
                    this.BackColor = Color.AntiqueWhite;
                    return;
                }

                this.BackColor = Color.LightBlue;
                return;
            }

            //kötelező mező üresen Error-os sárga
            if (_requiredControl && this.Text == "")
            {
                this.BackColor = Color.AntiqueWhite;
                return;
            }

            //egyébként fehér
            this.BackColor = Color.White;
        }

        #endregion

        #region Billenytuzet vizsgálat

        /// <summary>
        /// Bevitelek vizsgálata, numericstextbox esetén csak numerikus karakter és vezérlőkarakter engedélyezett, decimális esetén ezen túl a vessző/tizedespont is
        /// Vezérlőkarakter Backspace
        /// </summary>
        /// <param name="sender">Küldő objektum</param>
        /// <param name="e">KeyBoardEventArgs</param>
        private void LorvoliaTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (_textBoxMode)
            {
                //Csak numerikus bevitel esetén return és kész
                case LorvoliaTextBoxMode.Integer:
                    // Integer mode allows digits, control keys such as Backspace, and a minus sign
                    // only when IsValidNegative allows it.
                    if (!IsValidNegative(sender, e) && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    break;

                // Decimal mode first filters to digits, separators, control keys and minus;
                // anything else is rejected at the end of the case.
                case LorvoliaTextBoxMode.Decimal:
                    //NumPad bevitelhez 
                    if (char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == ',' || char.IsControl(e.KeyChar) || e.KeyChar == '-')
                    {
                        //Vonatkozik a NumPad Del billentyűre is, mivel . jelet ad vissza
                        if (e.KeyChar == '.') { e.KeyChar = ','; }
                        //ha az érték lehet negatív
                        if (e.KeyChar == '-')
                        {
                            //Csak akkor lehetséges a negatív karakter bevitele, ha engedélyeztük propertykkel
                            //és a kurzor a szöveg elején van
                            //és a szöveg nem tartalmaz vesszőt
                            if(!IsValidNegative(sender,e))
                            {
                                e.Handled = true;
                            }
                        }
                        //Üres mezőbe nem írhat be vessző karaktert
                        if (e.KeyChar == ',' && (sender as TextBox).Text.Length == 0)
                        {
                            e.Handled = true;
                        }
                        //Mínusz jelet vagy már vesszőt tartalmazó szövegbe nem írhat be vessző karaktert
                        if (e.KeyChar == ',' && ((sender as TextBox).Text.Contains("-") || (sender as TextBox).Text.Contains(",")))
                        {
                            e.Handled = true;
                        }
                        //Decimális érték esetén a szöveg hossza ha nagyobb mint 2, akkor számjegyet nem engedélyezünk
                        //![SZÁM,] - nem engedélyezett
                        //[SZÁM,S]  - engedélyezett, S jelenleg Characterként input parameterben
                        if (
                            (sender as TextBox).Text.Length > 2
                            && char.IsDigit(e.KeyChar)
                            && (sender as TextBox).Text[(sender as TextBox).Text.Length - 3] == ',' && (sender as TextBox).SelectionStart > (sender as TextBox).Text.IndexOf(','))
                        {

                            e.Handled = true;
                        }

                        // Accepted characters return here so that the final rejection below only
                        // hits disallowed characters.
                        return;
                    }
                    // Letters and other symbols are swallowed in decimal mode.
                    e.Handled = true;
                    break;

                case LorvoliaTextBoxMode.Alphanumeric:
                    break;
            }
        }

        /// <summary>
        /// A textbox negatív/pozitív értékének helyességét vizsgálja
        /// </summary>
        /// <remarks>
        /// Akkor érvényes ha:
        /// 1. Negatív érték esetén csak -5-ök, -22-ek és -3432-0k érvényesek. Tehát csak az első billentyű leütésenél érvényes és pozitív érték nem szerepelhet még.
        /// </remarks>
        private bool IsValidNegative(object sender, KeyPressEventArgs e)
        {
            // A minus sign is valid only when negatives are allowed, the caret is at position 0
            // and the text has no comma and no minus sign yet.
            if (_allowNegative)
            {
                if (e.KeyChar == '-' && (sender as TextBox).SelectionStart == 0)
                {
                    if (!(sender as TextBox).Text.Contains(",") && !(sender as TextBox).Text.Contains("-"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
       #endregion Billenytuzet vizsgálat
    }
}
