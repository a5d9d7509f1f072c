/*
 * Shows a small fixed tool window, centered on screen, holding only a label with a message in the
 * current language. It has no control box and no buttons, so only the code that shows it can close
 * it.
 */
using System.Drawing;
using System.Windows.Forms;
using LORVOLIA.MessageHandler;

namespace LORVOLIA.DatabaseUtilities
{
    public class WaitForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label udLorvoliaLabel;

        ///<summary>
        ///Displayed form
        ///</summary>
        public WaitForm()
            : base()
        {
            // Must run first, because it creates the label whose text is set next.
            this.InitializeComponent();

            //Set label text in current language
            this.udLorvoliaLabel.Text = MessageHandler.Messages.GetMessageInCurrentLanguage(Messages.PLEASE_WAIT);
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

            // The base form disposal also releases the child label.
            base.Dispose(disposing);
        }

        ///<summary>
        ///Creates and lays out the form's controls
        ///</summary>
        private void InitializeComponent()
        {
            this.udLorvoliaLabel = new Label();
            this.SuspendLayout();
            //
            // udLorvoliaLabel
            //
            this.udLorvoliaLabel.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.udLorvoliaLabel.ForeColor = Color.Black;
            this.udLorvoliaLabel.Location = new Point(13, 6);
            this.udLorvoliaLabel.Name = "";
            this.udLorvoliaLabel.Size = new Size(161, 54);
            this.udLorvoliaLabel.TabIndex = 0;
            this.udLorvoliaLabel.Text = "";
            this.udLorvoliaLabel.TextAlign = ContentAlignment.MiddleCenter;
            //
            // WaitForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(185, 65);
            this.ControlBox = false;
            this.Controls.Add(this.udLorvoliaLabel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
