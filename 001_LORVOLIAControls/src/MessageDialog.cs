/*
 * Shows modal message boxes through a single static entry point. Every public Show or
 * ShowLargeMessage overload fills in whatever the caller omits (no icon, OK button, first button
 * as default, EN language, and for the shortest Show an empty title) and forwards to one of two
 * private helpers. Show goes to SimpleMessageDialogForm, and ShowLargeMessage goes to
 * LargeMessageDialogForm, which also takes a separate largeMessage text. Each helper builds the
 * form, shows it modally, returns the DialogResult and disposes the form. No state is kept between
 * calls.
 */
using System;
using System.Windows.Forms;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// Üzenet ablak megjelenítéséért felelős osztály
    /// </summary>
    public sealed class MessageDialog
    {
        /// <summary>
        /// With a private constructor and only static members, the class cannot be instantiated
        /// from outside. Being sealed, it cannot be subclassed either.
        /// </summary>
        private MessageDialog()
        {
        }

        /// <summary>
        /// The single path behind every Show overload, so a change to how simple dialogs are
        /// created belongs here.
        /// </summary>
        private static DialogResult ShowMessageDialog(string message, string title, MessageDialogIcon icon, MessageDialogButton button, MessageDialogDefaultButton defaultButton, MessageDialogLanguage language)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // releases it once the result has been read.
            using (SimpleMessageDialogForm dialog = new SimpleMessageDialogForm(message, title, icon, button, defaultButton, language))
            {
                // Blocks the caller until the user closes the dialog, then returns whatever
                // DialogResult the form set.
                return dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Mirrors ShowMessageDialog for the large form, passing largeMessage alongside the short
        /// message.
        /// </summary>
        private static DialogResult ShowLargeMessageDialog(string message, string title, string largeMessage, MessageDialogIcon icon, MessageDialogButton button, MessageDialogDefaultButton defaultButton, MessageDialogLanguage language)
        {
            using (LargeMessageDialogForm dialog = new LargeMessageDialogForm(message, title, largeMessage, icon, button, defaultButton, language))
            {
                return dialog.ShowDialog();
            }
        }

        public static DialogResult Show(string message)
        {
            // Uses an empty title; every other default matches the remaining overloads.
            return ShowMessageDialog(message, String.Empty, MessageDialogIcon.None, MessageDialogButton.OK, MessageDialogDefaultButton.FirstButton, MessageDialogLanguage.EN);
        }

        public static DialogResult Show(string message, string title)
        {
            return ShowMessageDialog(message, title, MessageDialogIcon.None, MessageDialogButton.OK, MessageDialogDefaultButton.FirstButton, MessageDialogLanguage.EN);
        }

        public static DialogResult Show(string message, string title, MessageDialogIcon icon)
        {
            return ShowMessageDialog(message, title, icon, MessageDialogButton.OK, MessageDialogDefaultButton.FirstButton, MessageDialogLanguage.EN);
        }

        public static DialogResult Show(string message, string title, MessageDialogButton button)
        {
            return ShowMessageDialog(message, title, MessageDialogIcon.None, button, MessageDialogDefaultButton.FirstButton, MessageDialogLanguage.EN);
        }

        /// <summary>
        /// Lets the caller choose which button has focus first without setting an icon. The
        /// language stays EN.
        /// </summary>
        public static DialogResult Show(string message, string title, MessageDialogButton button, MessageDialogDefaultButton defaultButton)
        {
            return ShowMessageDialog(message, title, MessageDialogIcon.None, button, defaultButton, MessageDialogLanguage.EN);
        }

        /// <summary>
        /// Only overloads with a language parameter can produce non-EN dialogs. This one keeps the
        /// first button as the default.
        /// </summary>
        public static DialogResult Show(string message, string title, MessageDialogIcon icon, MessageDialogButton button, MessageDialogLanguage language)
        {
            return ShowMessageDialog(message, title, icon, button, MessageDialogDefaultButton.FirstButton, language);
        }

        /// <summary>
        /// Passes every argument through unchanged, so any behaviour difference between the
        /// overloads comes only from the defaults above.
        /// </summary>
        public static DialogResult Show(string message, string title, MessageDialogIcon icon, MessageDialogButton button, MessageDialogDefaultButton defaultButton, MessageDialogLanguage language)
        {
            return ShowMessageDialog(message, title, icon, button, defaultButton, language);
        }

        /// <summary>
        /// The ShowLargeMessage overloads repeat the Show defaults, adding only the largeMessage
        /// text.
        /// </summary>
        public static DialogResult ShowLargeMessage(string message, string title, string largeMessage)
        {
            return ShowLargeMessageDialog(message, title, largeMessage, MessageDialogIcon.None, MessageDialogButton.OK, MessageDialogDefaultButton.FirstButton, MessageDialogLanguage.EN);
        }

        /// <summary>
        /// Adds a language choice to the large dialog but keeps no icon and a single OK button.
        /// </summary>
        public static DialogResult ShowLargeMessage(string message, string title, string largeMessage, MessageDialogLanguage language)
        {
            return ShowLargeMessageDialog(message, title, largeMessage, MessageDialogIcon.None, MessageDialogButton.OK, MessageDialogDefaultButton.FirstButton, language);
        }

        public static DialogResult ShowLargeMessage(string message, string title, string largeMessage, MessageDialogIcon icon)
        {
            return ShowLargeMessageDialog(message, title, largeMessage, icon, MessageDialogButton.OK, MessageDialogDefaultButton.FirstButton, MessageDialogLanguage.EN);
        }

        public static DialogResult ShowLargeMessage(string message, string title, string largeMessage, MessageDialogButton button)
        {
            return ShowLargeMessageDialog(message, title, largeMessage, MessageDialogIcon.None, button, MessageDialogDefaultButton.FirstButton, MessageDialogLanguage.EN);
        }

        public static DialogResult ShowLargeMessage(string message, string title, string largeMessage, MessageDialogButton button, MessageDialogDefaultButton defaultButton)
        {
            return ShowLargeMessageDialog(message, title, largeMessage, MessageDialogIcon.None, button, defaultButton, MessageDialogLanguage.EN);
        }

        public static DialogResult ShowLargeMessage(string message, string title, string largeMessage, MessageDialogIcon icon, MessageDialogButton button, MessageDialogLanguage language)
        {
            return ShowLargeMessageDialog(message, title, largeMessage, icon, button, MessageDialogDefaultButton.FirstButton, language);
        }

        /// <summary>
        /// The full large-dialog overload forwards every argument as given.
        /// </summary>
        public static DialogResult ShowLargeMessage(string message, string title, string largeMessage, MessageDialogIcon icon, MessageDialogButton button, MessageDialogDefaultButton defaultButton, MessageDialogLanguage language)
        {
            return ShowLargeMessageDialog(message, title, largeMessage, icon, button, defaultButton, language);
        }
    }
}
