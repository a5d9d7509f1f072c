/*
 * Builds the library's message windows in code, without a designer. The enums mirror MessageBox's
 * icon and button choices. SimpleMessageDialogForm lays out an icon, the message text and one row
 * of buttons taken from a fixed table of DialogResult sets. Each button carries its DialogResult,
 * so a modally shown form closes with the result of the pressed button, and Enter and Escape go to
 * the accept and cancel buttons chosen in the constructor. LargeMessageDialogForm lets the base
 * constructor build everything first, then enlarges the window, shrinks the label and adds a
 * scrolling read-only box for the long text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORVOLIA.Controls
{
    #region Enums

    /// <summary>
    /// Az üzenet ablak ikonja (a MessageBoxIcon értékeivel)
    /// </summary>
    public enum MessageDialogIcon
    {
        /// <summary>
        /// Names that share a value are aliases, so Stop and Error reach the Hand case in GetIcon
        /// and Warning reaches the Exclamation case.
        /// </summary>
        None = 0,
        Hand = 16,
        Stop = 16,
        Error = 16,
        Question = 32,
        Exclamation = 48,
        Warning = 48,
        Asterisk = 64,
        Information = 64
    }

    /// <summary>
    /// Az üzenet ablak gombjai (a MessageBoxButtons értékeivel)
    /// </summary>
    public enum MessageDialogButton
    {
        /// <summary>
        /// The order must match the rows of _buttonResults, because the constructor indexes that
        /// table by this enum's integer value.
        /// </summary>
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel
    }

    /// <summary>
    /// Az üzenet ablak alapértelmezett gombja
    /// </summary>
    public enum MessageDialogDefaultButton
    {
        /// <summary>
        /// Used as an index into the shown buttons, and clamped to the last button when the set is
        /// shorter.
        /// </summary>
        FirstButton,
        SecondButton,
        ThirdButton
    }

    /// <summary>
    /// Az üzenet ablak nyelve
    /// </summary>
    public enum MessageDialogLanguage
    {
        EN
    }

    #endregion

    /// <summary>
    /// Üzenet ablak: cím, ikon, üzenet és a választott gombok; a megnyomott gomb DialogResult értékét adja vissza.
    /// </summary>
    public class SimpleMessageDialogForm : Form
    {
        #region Privát mezők

        /// <summary>
        /// Row n holds the results, left to right, for MessageDialogButton value n; YesNoCancel (3)
        /// gives Yes, No, Cancel.
        /// </summary>
        private static readonly DialogResult[][] _buttonResults =
        {
            new[] { DialogResult.OK },
            new[] { DialogResult.OK, DialogResult.Cancel },
            new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore },
            new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
            new[] { DialogResult.Yes, DialogResult.No },
            new[] { DialogResult.Retry, DialogResult.Cancel }
        };

        protected PictureBox uxIconPictureBox;
        protected Label udMessageLabel;
        protected FlowLayoutPanel udButtonsPanel;

        #endregion

        #region Konstruktor

        public SimpleMessageDialogForm(string message, string title, MessageDialogIcon icon, MessageDialogButton button, MessageDialogDefaultButton defaultButton, MessageDialogLanguage language)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 130);

            uxIconPictureBox = new PictureBox();
            uxIconPictureBox.Location = new Point(12, 12);
            uxIconPictureBox.Size = new Size(32, 32);
            uxIconPictureBox.Image = GetIcon(icon);

            udMessageLabel = new Label();
            udMessageLabel.Location = new Point(56, 12);
            udMessageLabel.Size = new Size(292, 70);
            udMessageLabel.Text = message;

            udButtonsPanel = new FlowLayoutPanel();
            udButtonsPanel.Dock = DockStyle.Bottom;
            udButtonsPanel.Height = 38;
            udButtonsPanel.FlowDirection = FlowDirection.RightToLeft;

            // Buttons are added right to left, so the first one of the set is added last and
            // stands on the left. English is the one language: the captions are the results' names.
            DialogResult[] results = _buttonResults[(int)button];
            Button[] buttons = new Button[results.Length];
            for (int i = results.Length - 1; i >= 0; i--)
            {
                buttons[i] = new Button();
                buttons[i].Text = results[i].ToString();
                buttons[i].DialogResult = results[i];
                udButtonsPanel.Controls.Add(buttons[i]);
                // Escape maps to the Cancel button when the set has one, and to the only button of
                // a one-button set; YesNo and AbortRetryIgnore get no cancel button.
                if (results[i] == DialogResult.Cancel || results.Length == 1)
                {
                    CancelButton = buttons[i];
                }
            }

            // Clamping keeps the index in range: ThirdButton (2) on OKCancel picks index 1,
            // Cancel, while SecondButton on YesNoCancel picks No.
            Button defaultDialogButton = buttons[Math.Min((int)defaultButton, buttons.Length - 1)];
            AcceptButton = defaultDialogButton;
            // Focus is given once the window is shown, because a control can take focus only when
            // it is visible.
            Shown += delegate { defaultDialogButton.Focus(); };

            Controls.Add(uxIconPictureBox);
            Controls.Add(udMessageLabel);
            Controls.Add(udButtonsPanel);
        }

        #endregion

        /// <summary>
        /// Returns a new bitmap of the matching system icon, or null for None, which leaves the
        /// picture box empty.
        /// </summary>
        private static Image GetIcon(MessageDialogIcon icon)
        {
            switch (icon)
            {
                case MessageDialogIcon.Hand:
                    return SystemIcons.Hand.ToBitmap();
                case MessageDialogIcon.Question:
                    return SystemIcons.Question.ToBitmap();
                case MessageDialogIcon.Exclamation:
                    return SystemIcons.Exclamation.ToBitmap();
                case MessageDialogIcon.Asterisk:
                    return SystemIcons.Asterisk.ToBitmap();
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Üzenet ablak, amely a rövid üzenet alatt egy görgethető, csak olvasható szövegben a hosszú üzenetet is mutatja.
    /// </summary>
    public class LargeMessageDialogForm : SimpleMessageDialogForm
    {
        protected TextBox udLargeMessageTextBox;

        public LargeMessageDialogForm(string message, string title, string largeMessage, MessageDialogIcon icon, MessageDialogButton button, MessageDialogDefaultButton defaultButton, MessageDialogLanguage language)
            : base(message, title, icon, button, defaultButton, language)
        {
            // After the base constructor, the 40-pixel label ends at y 52 and the text box spans y
            // 60 to 284. The bottom-docked button row starts at 330 − 38 = 292.
            ClientSize = new Size(480, 330);
            udMessageLabel.Size = new Size(412, 40);

            udLargeMessageTextBox = new TextBox();
            udLargeMessageTextBox.Location = new Point(12, 60);
            udLargeMessageTextBox.Size = new Size(456, 224);
            udLargeMessageTextBox.Multiline = true;
            udLargeMessageTextBox.ReadOnly = true;
            udLargeMessageTextBox.ScrollBars = ScrollBars.Both;
            udLargeMessageTextBox.Text = largeMessage;
            Controls.Add(udLargeMessageTextBox);
        }
    }
}
