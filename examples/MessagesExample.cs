using System;
using LORVOLIA.MessageHandler;

namespace LORVOLIA.Examples
{
    /// <summary>Prints a title and a message in the three languages.</summary>
    internal static class MessagesExample
    {
        public static void Run()
        {
            foreach (string language in new[] { "hu", "sr", "en" })
            {
                Messages.ProgramLanguage = language;
                Console.WriteLine(language + ": " + Messages.Error + " " + Messages.GetMessageInCurrentLanguage("BackupOperationIsFailed"));
            }
        }
    }
}
