/*
 * An About window built in code. InitializeComponent creates the labels, link and OK button. The
 * constructor then fills the version label from Application.ProductVersion, which works only after
 * that label exists.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace WallpaperChanger
{
    /// <summary>
    /// Shows the program's name, version and web site.
    /// </summary>
    public class AboutForm : Form
    {
        private const string WebSite = "http://www.brightfield.example/wallpaper-changer";

        private Label udNameLabel;
        private Label udVersionLabel;
        private LinkLabel uxWebSiteLinkLabel;
        private Button uxOkButton;

        public AboutForm()
        {
            InitializeComponent();
            udVersionLabel.Text = "Version " + Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            udNameLabel = new Label();
            udVersionLabel = new Label();
            uxWebSiteLinkLabel = new LinkLabel();
            uxOkButton = new Button();
            SuspendLayout();

            udNameLabel.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            udNameLabel.Location = new Point(12, 12);
            udNameLabel.Size = new Size(300, 20);
            udNameLabel.Text = "Brightfield Wallpaper Changer";

            udVersionLabel.Location = new Point(12, 40);
            udVersionLabel.Size = new Size(300, 18);

            uxWebSiteLinkLabel.Location = new Point(12, 64);
            uxWebSiteLinkLabel.Size = new Size(300, 18);
            uxWebSiteLinkLabel.Text = WebSite;
            uxWebSiteLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(uxWebSiteLinkLabel_LinkClicked);

            uxOkButton.DialogResult = DialogResult.OK;
            uxOkButton.Location = new Point(237, 96);
            uxOkButton.Size = new Size(75, 23);
            uxOkButton.Text = "OK";

            AcceptButton = uxOkButton;
            CancelButton = uxOkButton;
            ClientSize = new Size(324, 131);
            Controls.Add(udNameLabel);
            Controls.Add(udVersionLabel);
            Controls.Add(uxWebSiteLinkLabel);
            Controls.Add(uxOkButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About";
            ResumeLayout(false);
        }

        private void uxWebSiteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the site address to the shell to open.
            Process.Start(WebSite);
        }
    }
}
