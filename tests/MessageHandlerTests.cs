/*
 * Checks that Messages picks its text table from the static ProgramLanguage, and that every key
 * the library uses resolves to a non-empty text in each language. Because ProgramLanguage is
 * shared by all tests, Dispose resets it to English after every test.
 */
using System;
using System.Linq;
using System.Reflection;
using LORVOLIA.MessageHandler;
using Xunit;

namespace LORVOLIA.Tests
{
    public class MessageHandlerTests : IDisposable
    {
        public void Dispose()
        {
            Messages.ProgramLanguage = "en";
        }

        /// <summary>
        /// The language code is matched regardless of case (SR selects the Serbian texts), and a
        /// code without its own table, such as de, falls back to the Hungarian texts.
        /// </summary>
        [Theory]
        [InlineData("hu", "Hiba...", "Kérem, várjon...")]
        [InlineData("SR", "Greška...", "Molim, sačekajte...")]
        [InlineData("en", "Error...", "Please wait...")]
        [InlineData("de", "Hiba...", "Kérem, várjon...")]
        public void LanguageChoosesTheTable(string language, string errorTitle, string pleaseWait)
        {
            Messages.ProgramLanguage = language;
            Assert.Equal(errorTitle, Messages.Error);
            Assert.Equal(pleaseWait, Messages.GetMessageInCurrentLanguage(Messages.PLEASE_WAIT));
        }

        [Fact]
        public void TitlesInEnglish()
        {
            Messages.ProgramLanguage = "en";
            Assert.Equal(new[] { "Warning...", "Information...", "Question...", "Stop..." },
                new[] { Messages.Warning, Messages.Information, Messages.Question, Messages.Stop });
        }

        [Theory]
        [InlineData("hu")]
        [InlineData("sr")]
        [InlineData("en")]
        public void EveryKeyThatThePartsUseHasAText(string language)
        {
            Messages.ProgramLanguage = language;
            string[] keys =
            {
                "BackupOperationIsFailed", "ExportOperationIsSuccessful", "ExportOperationIsFailed", "ImportOperationIsSucessful",
                "ImportOperationIsFailed", "CouldntFindAnyDatabaseInDirectory", "CompactOperationIsFailed", "ConnectionCouldntBeEstablished",
                "LORVOLIA.Picture.UnableConvertPicture", Messages.PLEASE_WAIT, Messages.ADD_ADDRESSES, Messages.LORVOLIA_LABEL, Messages.CANCEL_BUTTON
            };
            Assert.All(keys, key => Assert.False(string.IsNullOrEmpty(Messages.GetMessageInCurrentLanguage(key)), key));

            // Every key that the language's designer class lists.
            Type designer = typeof(Messages).Assembly.GetTypes().Single(t => t.Name == "Resource" + language.ToUpper());
            PropertyInfo[] texts = designer.GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(string)).ToArray();
            // The count is fixed, so a text added to or removed from a language's table makes this
            // assertion fail.
            Assert.Equal(35, texts.Length);
            Assert.All(texts, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
        }
    }
}
