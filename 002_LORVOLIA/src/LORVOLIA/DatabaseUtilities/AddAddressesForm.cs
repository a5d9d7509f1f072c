using System;
using System.Drawing;
using System.Windows.Forms;
using LORVOLIA.MessageHandler;

namespace LORVOLIA.DatabaseUtilities
{
    public class AddAddressesForm : Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox ueAddressesLorvoliaTextBox;
        private GroupBox uxGroupBox;
        private Label udLorvoliaLabel;
        private Button uxOkButton;
        private Button uxCancelButton;

        private string _addresses = "";

        public string Addresses
        {
            get { return _addresses; }
            set { _addresses = value; }
        }

        ///<summary>
        ///Displayed form
        ///</summary>
        public AddAddressesForm()
            : base()
        {
            this.InitializeComponent();

            //Set form text in current language
            this.Text = MessageHandler.Messages.GetMessageInCurrentLanguage(Messages.ADD_ADDRESSES);

            //Set groupbox text in current language
            this.uxGroupBox.Text = MessageHandler.Messages.GetMessageInCurrentLanguage(Messages.ADD_ADDRESSES);

            //Set label text in current language
            this.udLorvoliaLabel.Text = MessageHandler.Messages.GetMessageInCurrentLanguage(Messages.LORVOLIA_LABEL);

            //Set button text in current language
            this.uxOkButton.Text = MessageHandler.Messages.GetMessageInCurrentLanguage(Messages.OK_BUTTON);
            this.uxCancelButton.Text = MessageHandler.Messages.GetMessageInCurrentLanguage(Messages.CANCEL_BUTTON);
        }

        ///<summary>
        ///Releases the resources used by the form
        ///</summary>
        ///<param name="disposing">True to release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        ///<summary>
        ///Creates and lays out the form's controls
        ///</summary>
        private void InitializeComponent()
        {
            this.ueAddressesLorvoliaTextBox = new TextBox();
            this.uxGroupBox = new GroupBox();
            this.udLorvoliaLabel = new Label();
            this.uxOkButton = new Button();
            this.uxCancelButton = new Button();
            this.uxGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // ueAddressesLorvoliaTextBox
            //
            this.ueAddressesLorvoliaTextBox.BackColor = Color.White;
            this.ueAddressesLorvoliaTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.ueAddressesLorvoliaTextBox.Location = new Point(8, 34);
            this.ueAddressesLorvoliaTextBox.Name = "";
            this.ueAddressesLorvoliaTextBox.Size = new Size(352, 20);
            this.ueAddressesLorvoliaTextBox.TabIndex = 0;
            //
            // uxGroupBox
            //
            this.uxGroupBox.Controls.Add(this.udLorvoliaLabel);
            this.uxGroupBox.Controls.Add(this.ueAddressesLorvoliaTextBox);
            this.uxGroupBox.Location = new Point(12, 12);
            this.uxGroupBox.Name = "";
            this.uxGroupBox.Size = new Size(369, 113);
            this.uxGroupBox.TabIndex = 0;
            this.uxGroupBox.TabStop = false;
            this.uxGroupBox.Text = "";
            //
            // udLorvoliaLabel
            //
            this.udLorvoliaLabel.ForeColor = Color.Black;
            this.udLorvoliaLabel.Location = new Point(6, 68);
            this.udLorvoliaLabel.Name = "";
            this.udLorvoliaLabel.Size = new Size(354, 42);
            this.udLorvoliaLabel.TabIndex = 1;
            this.udLorvoliaLabel.Text = "";
            //
            // uxOkButton
            //
            this.uxOkButton.Location = new Point(225, 138);
            this.uxOkButton.Name = "";
            this.uxOkButton.Size = new Size(75, 23);
            this.uxOkButton.TabIndex = 1;
            this.uxOkButton.Text = "";
            this.uxOkButton.UseVisualStyleBackColor = true;
            this.uxOkButton.Click += new EventHandler(this.uxOkButton_Click);
            //
            // uxCancelButton
            //
            this.uxCancelButton.DialogResult = DialogResult.Cancel;
            this.uxCancelButton.Location = new Point(306, 138);
            this.uxCancelButton.Name = "";
            this.uxCancelButton.Size = new Size(75, 23);
            this.uxCancelButton.TabIndex = 2;
            this.uxCancelButton.Text = "";
            this.uxCancelButton.UseVisualStyleBackColor = true;
            this.uxCancelButton.Click += new EventHandler(this.uxCancelButton_Click);
            //
            // AddAddressesForm
            //
            this.AcceptButton = this.uxOkButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.uxCancelButton;
            this.ClientSize = new Size(393, 167);
            this.Controls.Add(this.uxCancelButton);
            this.Controls.Add(this.uxOkButton);
            this.Controls.Add(this.uxGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.FormClosed += new FormClosedEventHandler(this.AddAddressesForm_FormClosed);
            this.uxGroupBox.ResumeLayout(false);
            this.uxGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        ///<summary>
        ///'Ok' button event handler
        ///</summary>
        private void uxOkButton_Click(object sender, EventArgs e)
        {
            //Set addresses public property
            this._addresses = ueAddressesLorvoliaTextBox.Text;

            //Close form
            this.Close();
        }

        ///<summary>
        ///'Cancel' button event handler
        ///</summary>
        private void uxCancelButton_Click(object sender, System.EventArgs e)
        {
            //Set addresses public property
            this._addresses = null;

            //Close form
            this.Close();
        }

        ///<summary>
        ///Form closed event handler.
        ///</summary>
        ///<param name="sender">Source of event</param>
        ///<param name="e">Event data</param>
        private void AddAddressesForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            //Redraw form
            this.Refresh();
        }
    }

    #region Resources

    namespace Properties
    {
        using System.CodeDom.Compiler;
        using System.ComponentModel;
        using System.Diagnostics;
        using System.Globalization;
        using System.Resources;

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
        internal partial class Resources
        {
            private static ResourceManager resourceMan;
            private static CultureInfo resourceCulture;

            ///<summary>
            ///Resources constructor
            ///</summary>
            internal Resources()
            {
            }

            ///<summary>
            ///Culture settings
            ///</summary>
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            internal static CultureInfo Culture
            {
                get
                {
                    return Resources.resourceCulture;
                }

                set
                {
                    Resources.resourceCulture = value;
                }

            }

            ///<summary>
            ///Looks up the connection search bitmap.
            ///</summary>
            internal static System.Drawing.Bitmap ConnectionSearch
            {
                get
                {
                    object obj = ResourceManager.GetObject("ConnectionSearch", Resources.resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }

        }
    }
    #endregion
}
