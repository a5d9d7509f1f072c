/*
 * Exercises DatabaseUtility's backup, export, mail, FTP, import, delete and connection jobs
 * against a local TDS server, started for each test from a Python script and a JSON file
 * describing the databases, plus Access variants that work on plain files. The constructor picks a
 * free port, starts that server and points the static DatabaseUtility.ConnectionString at the Shop
 * catalog. Tests that switch to an Access or unreachable connection string rely on the next test's
 * constructor setting it back. Dialogs are driven through Ui.Run with handlers such as
 * Ui.ChooseFile and Ui.Press, and the assertions read its result as the titles of the windows
 * shown, in order.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using LORVOLIA.DatabaseUtilities;
using LORVOLIA.MessageHandler;
using Xunit;

namespace LORVOLIA.Tests
{
    /// <summary>
    /// The database jobs against the SQL Server stand-in (stubs/tds_server.py), started for each test.
    /// </summary>
    public class DatabaseUtilityTests : IDisposable
    {
        /// <summary>
        /// Runs for the test's lifetime; its Output collects what the script prints, and tests poll
        /// it to confirm effects on the server side.
        /// </summary>
        private readonly Server _sqlServer;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder and never
        /// sees another test's files.
        /// </summary>
        private readonly string _folder = Repo.NewFolder();
        private readonly string _connectionString;

        public DatabaseUtilityTests()
        {
            // Message titles are compared in English, so the language is fixed before any dialog
            // can appear.
            Messages.ProgramLanguage = "en";
            // The same free port goes on the script's command line and into the connection string
            // below.
            int port = Server.FreePort();
            _sqlServer = new Server(Server.Stub("tds_server.py") + " " + port + " " + Server.Stub("databases.json"), port);
            _connectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=Shop;User ID=sa;Password=secret;";
            // The property is static, so setting it here for every test keeps a connection string
            // changed by an earlier test from leaking into the next one.
            DatabaseUtility.ConnectionString = _connectionString;
        }

        public void Dispose()
        {
            // The server is stopped first; the recursive delete then removes every backup, zip and
            // copy the test left in its folder.
            _sqlServer.Dispose();
            Directory.Delete(_folder, true);
        }

        private string InFolder(string name)
        {
            return Path.Combine(_folder, name);
        }

        /// <summary>The tables of a backup that the stand-in wrote, with their row counts.</summary>
        private string BackupOfShop()
        {
            // A unique name per call, so repeated checks in one test never read an older backup.
            string file = InFolder("check-" + Guid.NewGuid().ToString("N") + ".bak");
            // Goes through SqlHelper directly rather than DatabaseUtility, so the check does not
            // depend on the code under test; the written file holds the table contents as text,
            // which the assertions search.
            DataAccess.SqlHelper.ExecuteNonQuery(_connectionString, System.Data.CommandType.Text, "BACKUP DATABASE [Shop] TO DISK = N'" + file + "'");
            return File.ReadAllText(file);
        }

        [Fact]
        public void MssqlBackupIsNamedByDateAndOnlyTheNewestAreKept()
        {
            // Three old .bak files plus the new backup make four; with a limit of 2, only the
            // newest two must remain, the new backup and one old file.
            for (int i = 0; i < 3; i++)
            {
                File.WriteAllText(InFolder("old" + i + ".bak"), "old");
            }
            // The pause puts more than a second between the old files and the new backup, so the
            // new one is clearly the newest.
            System.Threading.Thread.Sleep(1100);

            Assert.True(DatabaseUtility.CreateBackUp(DataBaseType.MSSQL, _folder, 2));
            string[] files = Directory.GetFiles(_folder).Select(Path.GetFileName).ToArray();
            Assert.Equal(2, files.Length);
            // The name is the catalog, an underscore, eight digits, an underscore and six digits,
            // then .bak.
            string backup = Assert.Single(files, f => Regex.IsMatch(f, @"^Shop_\d{8}_\d{6}\.bak$"));
            Assert.Contains("\"Customers\"", File.ReadAllText(InFolder(backup)));
        }

        [Fact]
        public void MssqlBackupIntoANewFolderUnderTheGivenName()
        {
            // This folder does not exist yet, so CreateBackUp must create it before the server
            // writes into it.
            string folder = InFolder("new");
            Assert.True(DatabaseUtility.CreateBackUp(DataBaseType.MSSQL, folder, 10, "named.bak"));
            // The file is written by the server process, so the test waits for its log line; the
            // logged path joins folder and name with '/'.
            Ui.WaitFor(() => _sqlServer.Output.Contains("backed up Shop to " + folder + "/named.bak"));
            Assert.True(File.Exists(Path.Combine(folder, "named.bak")));
        }

        [Fact]
        public void AccessBackupCopiesTheFileIntoTheDefaultFolder()
        {
            string database = InFolder("shop.mdb");
            File.WriteAllText(database, "access data");
            // A Jet OLE DB string; the Access file path is taken from its Data Source.
            DatabaseUtility.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + database + ";";
            // The default folder is the program's startup folder plus the database file name and
            // _Backups; it lies outside the test folder, so the finally removes it.
            string defaultFolder = Path.Combine(Application.StartupPath, "shop.mdb_Backups");
            try
            {
                Assert.True(DatabaseUtility.CreateBackUp(DataBaseType.Access));
                string copy = Assert.Single(Directory.GetFiles(defaultFolder));
                // The copy is named after the database file, then a timestamp, and keeps the .mdb
                // extension; its content is copied unchanged.
                Assert.Matches(@"shop\.mdb_\d{8}_\d{6}\.mdb$", copy);
                Assert.Equal("access data", File.ReadAllText(copy));
            }
            finally
            {
                Directory.Delete(defaultFolder, true);
            }
        }

        [Fact]
        public void BackupFailureIsShownAndReported()
        {
            // A fresh free port has no listener, and Connect Timeout=2 keeps the failed connection
            // short.
            DatabaseUtility.ConnectionString = "Data Source=127.0.0.1," + Server.FreePort() + ";Initial Catalog=Shop;User ID=sa;Password=secret;Connect Timeout=2;";
            bool result = true;
            // The only window is the error box, and the call returns false rather than throwing.
            Assert.Equal(new[] { "Error..." }, Ui.Run(() => result = DatabaseUtility.CreateBackUp(DataBaseType.MSSQL, _folder)));
            Assert.False(result);
        }

        [Fact]
        public void ExportWritesTheChosenFileAndZipsItWhenAsked()
        {
            string exported = null;
            bool result = false;
            // Window 0 is the save dialog and window 1 the success message; the chosen name has no
            // extension, so .bak is appended.
            Assert.Equal("Information...", Ui.Run(() => result = DatabaseUtility.ExportDataBase(DataBaseType.MSSQL, ExportType.DoNotZip, out exported), Ui.ChooseFile(InFolder("plain"), "Save"))[1]);
            Assert.True(result);
            Assert.Equal(InFolder("plain.bak"), exported);
            Assert.Contains("\"Orders\"", File.ReadAllText(exported));

            // With Zip, the .bak is packed into a .zip of the same base name and then deleted.
            Ui.Run(() => result = DatabaseUtility.ExportDataBase(DataBaseType.MSSQL, ExportType.Zip, out exported), Ui.ChooseFile(InFolder("zipped"), "Save"));
            Assert.True(result);
            Assert.Equal(InFolder("zipped.zip"), exported);
            Assert.False(File.Exists(InFolder("zipped.bak")));
            using (ZipFile zip = new ZipFile(exported))
            {
                // The archive holds exactly one entry, at its root, under the plain file name.
                Assert.Equal("zipped.bak", Assert.Single(zip.Cast<ZipEntry>()).Name);
            }
        }

        [Fact]
        public void AccessExportCopiesTheDatabase()
        {
            string database = InFolder("shop.mdb");
            File.WriteAllText(database, "access data");
            DatabaseUtility.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + database + ";";
            string exported = null;
            // Access export appends .mdb to the chosen name and copies the bytes unchanged.
            Ui.Run(() => DatabaseUtility.ExportDataBase(DataBaseType.Access, ExportType.DoNotZip, out exported), Ui.ChooseFile(InFolder("copy"), "Save"));
            Assert.Equal("access data", File.ReadAllText(InFolder("copy.mdb")));
        }

        [Fact]
        public void ExportFailsWithAMessageAndCancelExportsNothing()
        {
            DatabaseUtility.ConnectionString = "Data Source=127.0.0.1," + Server.FreePort() + ";Initial Catalog=Shop;User ID=sa;Password=secret;Connect Timeout=2;";
            bool result = true;
            // The save dialog opens before the connection fails, so the error box is the second
            // window.
            Assert.Equal("Error...", Ui.Run(() => result = DatabaseUtility.ExportDataBase(DataBaseType.MSSQL, ExportType.DoNotZip), Ui.ChooseFile(InFolder("failed"), "Save"))[1]);
            Assert.False(result);

            result = true;
            // Cancelling the dialog leaves it as the only window: no message, a false result and
            // no file in the folder.
            Assert.Single(Ui.Run(() => result = DatabaseUtility.ExportDataBase(DataBaseType.MSSQL, ExportType.Zip), Ui.Press("Cancel")));
            Assert.False(result);
            Assert.Empty(Directory.GetFiles(_folder));
        }

        private static string StartupBackups()
        {
            return string.Join(",", Directory.GetFileSystemEntries(Application.StartupPath, "backup*"));
        }

        /// <summary>
        /// Mail exports leave backup* files and folders in the startup folder, outside the test
        /// folder, so they are removed by hand after each mail test.
        /// </summary>
        private static void RemoveStartupBackups()
        {
            foreach (string entry in Directory.GetFileSystemEntries(Application.StartupPath, "backup*"))
            {
                if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
            }
        }

        [Fact]
        public void ExportIsMailedToTheTypedAddresses()
        {
            int port = Server.FreePort();
            // The aiosmtpd server prints each message it receives to its output, which the
            // assertions search.
            using (Server smtp = new Server("-u -m aiosmtpd -n -l 127.0.0.1:" + port, port))
            {
                try
                {
                    bool result = false;
                    Ui.Run(() => result = DatabaseUtility.ExportAndSendViaMail(DataBaseType.MSSQL, "shop@lorvolia.example", "127.0.0.1:" + port, "Shop backup", "Attached.", "", ""),
                        form =>
                        {
                            Assert.Equal("Add addresses", form.Text);
                            Assert.Equal("OK", ((Button)form.AcceptButton).Text);
                            // Addresses are separated by ';' with a blank entry between them; the
                            // sent mail lists only the two real ones, joined by ', '.
                            Ui.Find<TextBox>(form).Text = "anna@lorvolia.example; ;bela@lorvolia.example";
                            ((Button)form.AcceptButton).PerformClick();
                        });
                    Assert.True(result);
                    Ui.WaitFor(() => smtp.Output.Contains("Attached."));
                    Assert.Contains("Subject: Shop backup", smtp.Output);
                    Assert.Contains("anna@lorvolia.example, bela@lorvolia.example", smtp.Output);
                    // The attachment is named backup, digits and .zip; the quotes around the name
                    // are optional in the header.
                    Assert.Matches(@"filename=""?backup\d+\.zip", smtp.Output);

                    // Cancel sends nothing.
                    string sent = smtp.Output;
                    Ui.Run(() => result = DatabaseUtility.ExportAndSendViaMail(DataBaseType.MSSQL, "shop@lorvolia.example", "127.0.0.1:" + port, "Again", "Again.", "", ""), Ui.Press("Cancel"));
                    Assert.False(result);
                    // Unchanged output means no message reached the server.
                    Assert.Equal(sent, smtp.Output);
                }
                finally
                {
                    RemoveStartupBackups();
                }
            }
        }

        [Fact]
        public void ExportIsMailedToLorvolia()
        {
            int port = Server.FreePort();
            using (Server smtp = new Server("-u -m aiosmtpd -n -l 127.0.0.1:" + port, port))
            {
                try
                {
                    // The first argument is the fixed recipient and shows up in the To header.
                    Assert.True(DatabaseUtility.ExportAndSendViaMailToLORVOLIASoftwares(DataBaseType.MSSQL, "support@lorvolia.example", "shop@lorvolia.example", "127.0.0.1:" + port, "Backup", "For support.", "", ""));
                    Ui.WaitFor(() => smtp.Output.Contains("For support."));
                    Assert.Contains("To: support@lorvolia.example", smtp.Output);
                    // A port with no SMTP listener makes the send fail, and the method returns
                    // false rather than throwing.
                    Assert.False(DatabaseUtility.ExportAndSendViaMailToLORVOLIASoftwares(DataBaseType.MSSQL, "support@lorvolia.example", "shop@lorvolia.example", "127.0.0.1:" + Server.FreePort(), "Backup", "Lost.", "", ""));
                }
                finally
                {
                    RemoveStartupBackups();
                }
            }
        }

        [Fact]
        public void ExportIsUploadedToTheConfiguredFtpServer()
        {
            // The FTP host and port come from the test's app config; only the port is read here,
            // so the local server listens where the code under test connects.
            string setting = ConfigurationManager.AppSettings["LORVOLIA.FtpServer"];
            int port = int.Parse(setting.Split(':')[1]);
            string ftpFolder = InFolder("ftp");
            Directory.CreateDirectory(ftpFolder);
            // -w allows writing and -d makes the test's ftp folder the root, so an upload lands
            // directly in it.
            using (new Server("-u -m pyftpdlib -i 127.0.0.1 -p " + port + " -u FTP_USER -P FTP_PASSWORD -w -d " + ftpFolder, port))
            {
                bool result = false;
                Ui.Run(() => result = DatabaseUtility.ExportAndSendViaFTPToLORVOLIASoftwares(DataBaseType.MSSQL), Ui.ChooseFile(InFolder("upload"), "Save"));
                Assert.True(result);
                // The upload is the zipped export, so the chosen name gets .zip.
                Assert.True(File.Exists(Path.Combine(ftpFolder, "upload.zip")));
            }
        }

        [Fact]
        public void ImportRestoresABackupFileOrAZippedOne()
        {
            string backup = InFolder("saved.bak");
            // The backup is taken while the sample rows exist, then the tables are emptied, so a
            // successful restore shows up as those rows coming back.
            Assert.True(DatabaseUtility.CreateBackUp(DataBaseType.MSSQL, _folder, 10, "saved.bak"));
            DatabaseUtility.DeleteDatasFromDatabese();
            Assert.DoesNotContain("Anna", BackupOfShop());

            bool result = false;
            Assert.Equal("Information...", Ui.Run(() => result = DatabaseUtility.ImportMSSQLDataBase(ImportType.FromDatabaseFile), Ui.ChooseFile(backup, "Open"))[1]);
            Assert.True(result);
            Assert.Contains("Anna", BackupOfShop());

            DatabaseUtility.DeleteDatasFromDatabese();
            string zipFolder = InFolder("zip");
            Directory.CreateDirectory(zipFolder);
            // FastZip, non-recursive and filtered, packs only saved.bak from the test folder into
            // the archive.
            new FastZip().CreateZip(Path.Combine(zipFolder, "saved.zip"), _folder, false, @"saved\.bak$");
            Ui.Run(() => result = DatabaseUtility.ImportMSSQLDataBase(ImportType.FromZipFile), Ui.ChooseFile(Path.Combine(zipFolder, "saved.zip"), "Open"));
            Assert.True(result);
            Assert.Contains("Anna", BackupOfShop());
            // Files unpacked during the import are removed again, so only the archive stays in its
            // folder.
            Assert.Equal(new[] { "saved.zip" }, Directory.GetFileSystemEntries(zipFolder).Select(Path.GetFileName));
        }

        [Fact]
        public void ZipWithMoreThanOneFileIsNoDatabase()
        {
            File.WriteAllText(InFolder("a.bak"), "a");
            File.WriteAllText(InFolder("b.bak"), "b");
            string zipFolder = InFolder("zip");
            Directory.CreateDirectory(zipFolder);
            // Both .bak files go into one archive, and an archive with two entries is refused with
            // an error box.
            new FastZip().CreateZip(Path.Combine(zipFolder, "two.zip"), _folder, false, @"\.bak$");
            bool result = true;
            Assert.Equal("Error...", Ui.Run(() => result = DatabaseUtility.ImportMSSQLDataBase(ImportType.FromZipFile), Ui.ChooseFile(Path.Combine(zipFolder, "two.zip"), "Open"))[1]);
            Assert.False(result);
        }

        [Fact]
        public void DeleteEmptiesEveryTable()
        {
            DatabaseUtility.DeleteDatasFromDatabese();
            // The server log reports one delete per table: 3 rows from Customers and 2 from
            // Orders.
            Ui.WaitFor(() => _sqlServer.Output.Contains("deleted 3 rows from Customers") && _sqlServer.Output.Contains("deleted 2 rows from Orders"));
            Assert.Contains("\"Customers\": [], \"Orders\": []", BackupOfShop());
        }

        [Fact]
        public void ConnectionTestTellsWhetherTheServerAnswers()
        {
            // The constructor's connection string reaches the running server.
            Assert.True(DatabaseUtility.TestDatabaseConnection(DataBaseType.MSSQL));
            DatabaseUtility.ConnectionString = "Data Source=127.0.0.1," + Server.FreePort() + ";Initial Catalog=Shop;User ID=sa;Password=secret";
            bool result = true;
            // With an unreachable port, the check shows one error box and returns false.
            Assert.Equal(new[] { "Error..." }, Ui.Run(() => result = DatabaseUtility.TestDatabaseConnection(DataBaseType.MSSQL, 2)));
            Assert.False(result);
        }

        [Fact]
        public void AccessPathAndNameComeFromTheConnectionString()
        {
            // Path and name are split at the last '/', and the path keeps its trailing separator.
            DatabaseUtility.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=/data/shop/shop.mdb;Persist Security Info=False";
            Assert.Equal("/data/shop/shop.mdb", DatabaseUtility.AccessDatabasePathAndFileName);
            Assert.Equal("/data/shop/", DatabaseUtility.AccessDatabasePath);
            Assert.Equal("shop.mdb", DatabaseUtility.AccessDatabaseName);

            // A Windows path stays as it is; one that starts with '\' is in the program's folder.
            DatabaseUtility.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\\Data\\shop.mdb;";
            Assert.Equal("C:\\Data\\shop.mdb", DatabaseUtility.AccessDatabasePathAndFileName);
            DatabaseUtility.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\\shop.mdb;";
            Assert.Equal(Application.StartupPath + "\\shop.mdb", DatabaseUtility.AccessDatabasePathAndFileName);
        }

        [Fact]
        public void SelectorOpensWithTheDefaultsAndClosingGivesNoConnection()
        {
            string connectionString = null;
            string userName = null;
            // The selector shows the user name passed in; closing the form instead of confirming,
            // then answering Yes to the following question, gives an empty string rather than
            // null.
            Ui.Run(() => connectionString = DatabaseUtility.SetConnectionString(false, "Shop", "sa", "secret"),
                form => { userName = Ui.Find<TextBox>(form, t => t.Name == "ueUserNameTextBox").Text; form.Close(); },
                Ui.Press("Yes"));
            Assert.Equal("sa", userName);
            Assert.Equal("", connectionString);
        }

        [Fact]
        public void WaitFormShowsTheWaitMessage()
        {
            using (WaitForm wait = new WaitForm())
            {
                // The label holds the PLEASE_WAIT text in the current language.
                Assert.Equal("Please wait...", Ui.Find<Label>(wait).Text);
            }
        }
    }
}
