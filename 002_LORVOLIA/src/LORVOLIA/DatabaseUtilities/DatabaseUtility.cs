/*
 * Static helpers manage one SQL Server or Access database whose server, catalog or file location
 * is read out of a single shared connection string. They make timestamped backups with pruning of
 * old files, export through a save dialog with optional zipping, export and send by mail or FTP,
 * restore a SQL Server backup, empty all tables, compact an Access file, test the connection and
 * open a selector form for a new connection string. The operations read the static connection
 * string, so it must be assigned through ConnectionString first; SetConnectionString only returns
 * the chosen string and does not store it. Names are found by plain text search in that string,
 * and most failures become a message box plus a false return rather than an exception.
 */
using System;

using System.Linq;
using System.Collections.Generic;
using System.IO;


using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using System.Windows.Forms;


using Microsoft.SqlServer.Management.Smo;

using System.Xml.Serialization;

//Add LORVOLIA.FileAndPath
using LORVOLIA.FileAndPath;
using LORVOLIA.Internet;

using LORVOLIA.MessageHandler;

using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

namespace LORVOLIA.DatabaseUtilities
{
    /// <summary>
    /// Stateless apart from the shared connection string, so every caller in the process works
    /// against the same database at a time.
    /// </summary>
    public class DatabaseUtility
    {
        /// <summary>
        /// Shared by every operation below; while it is still empty the name-parsing helpers throw,
        /// because IndexOf returns -1 and that is passed on as a start index.
        /// TestDatabaseConnection also rewrites it in place.
        /// </summary>
        private static string _connectionString = "";

        /// <summary>
		/// Sets the Connection string to the current or specified Database
		/// </summary>
        /// 

        public static string ConnectionString
		{
			// Write-only: there is no getter, so callers keep their own copy if they need to read
			// the value back.
			set
			{
                _connectionString = value;
			}
		}

        /// <summary>
        ///  Gets the Acceess database name including the path
        /// </summary>
        public static string AccessDatabasePathAndFileName
        {
            get
            {
                // Reparses the shared connection string on every read, so it follows any later
                // change to ConnectionString.
                return GetAccessDatabasePathAndFileName();
            }
        }

        /// <summary>
        ///  Gets the Acceess database path
        /// </summary>
        public static string AccessDatabasePath
        {
            get
            {
                return GetAccessDatabasePath();
            }
        }

        /// <summary>
        ///  Gets the Acceess database name
        /// </summary>
        public static string AccessDatabaseName
        {
            get
            {
                return GetAccessDatabaseName();
            }
        }

        /// <summary>
        /// Creates a backup for local directory
        /// </summary>
        /// <param name="dataBaseType"></param>
        /// <returns></returns>
        public static bool CreateBackUp(DataBaseType dataBaseType)
        {
            // Defaults: a folder beside the program, keep the 10 newest files, and a generated
            // timestamped file name.
            return CreateBackUp(dataBaseType, "", 10, "");
        }
        
        /// <summary>
        /// Creates a backup for local directory
        /// </summary>
        /// <param name="dataBaseType"></param>
        /// <param name="pathOfBackUpFiles"></param>
        /// <returns></returns>
        public static bool CreateBackUp(DataBaseType dataBaseType, string pathOfBackUpFiles)
        {
            return CreateBackUp(dataBaseType, pathOfBackUpFiles, 10, "");
        }

        /// <summary>
        /// Creates a backup for local directory
        /// </summary>
        /// <param name="dataBaseType"></param>
        /// <param name="pathOfBackUpFiles"></param>
        /// <param name="numberOfArchiveBackUpFiles"></param>
        /// <returns></returns>
        public static bool CreateBackUp(DataBaseType dataBaseType, string pathOfBackUpFiles, int numberOfArchiveBackUpFiles)
        {
            return CreateBackUp(dataBaseType, pathOfBackUpFiles, numberOfArchiveBackUpFiles, "");
        }

        /// <summary>
        /// Creates a backup for local directory
        /// </summary>
        /// <param name="dataBaseType"></param>
        /// <param name="pathOfBackUpFiles"></param>
        /// <param name="numberOfArchiveBackUpFiles"></param>
        /// <param name="dataBaseBackUpFileName"></param>
        /// <returns></returns>
        public static bool CreateBackUp(DataBaseType dataBaseType, string pathOfBackUpFiles, int numberOfArchiveBackUpFiles, string dataBaseBackUpFileName)
        {
            // Stays true unless the backup step throws; a DataBaseType with no case below also
            // leaves it true and goes straight to pruning.
            bool success = true;

            //If the pathOfBackUpFiles is not set, then set it to a folder beside the program
            if (pathOfBackUpFiles == "")
            {
                // For a catalog named Shop this gives the program folder plus "\Shop_Backups"; for
                // Access the name comes from GetAccessDatabaseName, so one backup folder exists
                // per database.
                pathOfBackUpFiles = System.Windows.Forms.Application.StartupPath + "\\" + (dataBaseType == DataBaseType.MSSQL ? GetMSSQLDataBaseSourceName() : GetAccessDatabaseName()) + "_Backups";
            }

            //Check whether the directory exists, if not then create the directory.
            DirectoryInfo backupDirInfo = new DirectoryInfo(pathOfBackUpFiles);

            // Directory.CreateDirectory also creates any missing parent folders, so a nested
            // custom path works too.
            if (!backupDirInfo.Exists)
            {
                Directory.CreateDirectory(pathOfBackUpFiles);
            }


            // Zero-padded to six digits, so hour 9, minute 5, second 3 becomes "090503" and file
            // names sort in time order as text.
            string timeString = DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
            // Year, month and day padded to 4, 2 and 2 digits, so month 3 is written as "03".
            string dateString = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00");

            // The file names below are appended directly, so the folder must end in a backslash; a
            // path given without one gets it here.
            if (pathOfBackUpFiles[pathOfBackUpFiles.Length - 1] != '\\')
                pathOfBackUpFiles = pathOfBackUpFiles + "\\";

            //backup operation
            try
            {
                switch (dataBaseType)
                {
                    case DataBaseType.MSSQL:
                        // BACKUP DATABASE is run by the SQL Server service, so the target path is
                        // resolved on the server machine. The database name goes inside [...] with
                        // "]" doubled and the path inside N'...' with quotes doubled, keeping both
                        // as literal text.
                        if (dataBaseBackUpFileName == "")
                        {
                            DataAccess.SqlHelper.ExecuteNonQuery(_connectionString, CommandType.Text, "BACKUP DATABASE [" + EscapeSqlIdentifier(GetMSSQLDataBaseSourceName()) + "] TO DISK = N'" + EscapeSqlString(pathOfBackUpFiles) + EscapeSqlString(GetMSSQLDataBaseSourceName()) + "_" + dateString + "_" + timeString + ".bak'");
                        }
                        else
                        {
                            // A caller-supplied name is used exactly as given; no extension is
                            // added.
                            DataAccess.SqlHelper.ExecuteNonQuery(_connectionString, CommandType.Text, "BACKUP DATABASE [" + EscapeSqlIdentifier(GetMSSQLDataBaseSourceName()) + "] TO DISK = N'" + EscapeSqlString(pathOfBackUpFiles) + EscapeSqlString(dataBaseBackUpFileName) + "'");
                        }

                        break;
                    case DataBaseType.Access:
                        if (dataBaseBackUpFileName == "")
                        {
                            string databasePath = GetAccessDatabasePathAndFileName();

                            // File.Copy without the overwrite flag throws if a file with the same
                            // second-resolution name already exists, which ends in the failure
                            // message below.
                            File.Copy(databasePath, pathOfBackUpFiles + GetAccessDatabaseName() + "_" + dateString + "_" + timeString + ".mdb");
                        }
                        else
                        {
                            // With an explicit name the copy overwrites, so repeated calls keep
                            // replacing one fixed file.
                            File.Copy(GetAccessDatabasePathAndFileName(), pathOfBackUpFiles + dataBaseBackUpFileName, true);
                        }

                        break;
                }
            }
            catch
            {

                // Any exception from either branch lands here; the user sees the localized failure
                // text and pruning is skipped, so old backups stay untouched after a failed run.
                System.Windows.Forms.MessageBox.Show(Messages.GetMessageInCurrentLanguage("BackupOperationIsFailed"), Messages.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                success = false;
            }

            // Pruning looks at every file in the folder, not only backups of this database, so
            // unrelated files there count toward the limit and can be deleted.
            if (success)
            {

                //Delete other backups

                //Get the files in the backup folder
                string[] backupsStrArr = Directory.GetFiles(pathOfBackUpFiles);

                string swapString;

                //Sort the backup files according to the creation dates
                for (int i = 0; i < backupsStrArr.Length - 1; i++)
                {
                    for (int j = i + 1; j < backupsStrArr.Length; j++)
                    {
                        FileInfo file1 = new FileInfo(backupsStrArr[i]);
                        FileInfo file2 = new FileInfo(backupsStrArr[j]);

                        if (file1.CreationTime < file2.CreationTime)
                        {
                            swapString = backupsStrArr[i];
                            backupsStrArr[i] = backupsStrArr[j];
                            backupsStrArr[j] = swapString;
                        }
                    }
                }

                //remove the number of files
                if (numberOfArchiveBackUpFiles > 0 && numberOfArchiveBackUpFiles < backupsStrArr.Length)
                {
                    for (int i = numberOfArchiveBackUpFiles; i < backupsStrArr.Length; i++)
                    {
                        FileInfo fileInfo = new FileInfo(backupsStrArr[i]);
                        fileInfo.Delete();
                    }
                }
            }

            return success;
        }
        /// <summary>
        /// Convenience form that discards the exported file name.
        /// </summary>
        public static bool ExportDataBase(DataBaseType databaseType, ExportType exportType)
        {
            string exportedFileName = "";

            return ExportDataBase(databaseType, exportType, out exportedFileName);
        }


        /// <summary>
        /// Export all the data in database as one file
        /// </summary>
        /// <returns></returns>
        public static bool ExportDataBase(DataBaseType databaseType, ExportType exportType, out string exportedFileNameWithPath)
        {
            // AddExtension is off, so the extension is appended by hand further down according to
            // the database type.
            System.Windows.Forms.SaveFileDialog saveDialog = new System.Windows.Forms.SaveFileDialog();
            saveDialog.Title = "Data'yý dýþarý aktar";
            saveDialog.AddExtension = false;

            // Only the SQL Server branch shows this form; the catch closes it only while the
            // reference is still set.
            WaitForm waitForm = new WaitForm();

            // The Zip export offers only a .zip filter whatever the database type; types with no
            // case leave the filter empty.
            switch (exportType)
            {
                case ExportType.DoNotZip:

                    if (databaseType == DataBaseType.MSSQL)
                    {
                        saveDialog.Filter = "MSSQL Database|*.bak";
                    }
                    else if (databaseType == DataBaseType.Access)
                    {
                        saveDialog.Filter = "Access Database|*.mdb";
                    }
                    break;
                case ExportType.Zip:

                    saveDialog.Filter = "Zip File|*.zip";

                    break;
            }

            // Cancelling the dialog returns false with an empty file name and touches nothing on
            // disk.
            if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // An out parameter must be assigned on every path, so it starts empty and is
                    // filled only after the file exists.
                    exportedFileNameWithPath = "";

                    switch (databaseType)
                    {
                        case DataBaseType.MSSQL:

                            // A chosen name such as "C:\Exports\data" becomes
                            // "C:\Exports\data.bak"; the check is a plain substring test anywhere
                            // in the name.
                            if (!saveDialog.FileName.Contains(".bak"))
                            {
                                saveDialog.FileName += ".bak";
                            }

                            // BACKUP TO DISK appends a new backup set to an existing file rather
                            // than replacing it, so deleting first keeps the export to a single
                            // backup.
                            if (File.Exists(saveDialog.FileName))
                            {
                                File.Delete(saveDialog.FileName);
                            }

                            // A direct connection is used here so CommandTimeout can be set to 0,
                            // which means no time limit for a long backup.
                            using (SqlConnection sqlConnection = new SqlConnection(_connectionString))
                            {
                                SqlCommand sqlCommand = new SqlCommand("BACKUP DATABASE [" + EscapeSqlIdentifier(GetMSSQLDataBaseSourceName()) + "] TO DISK = N'" + EscapeSqlString(saveDialog.FileName) + "'", sqlConnection);

                                sqlCommand.CommandTimeout = 0;

                                sqlConnection.Open();

                                // The backup call blocks the UI thread, so Refresh paints the wait
                                // form once before the command starts.
                                waitForm.Show();
                                waitForm.Refresh();
                                sqlCommand.ExecuteNonQuery();

                                sqlConnection.Close();
                            }

                            waitForm.Close();

                            // Clearing the reference stops the catch block from closing the form a
                            // second time if a later step throws.
                            waitForm = null;

                            exportedFileNameWithPath = saveDialog.FileName;

                            break;
                        case DataBaseType.Access:

                            if (!saveDialog.FileName.Contains(".mdb"))
                            {
                                saveDialog.FileName += ".mdb";
                            }

                            if (File.Exists(saveDialog.FileName))
                            {
                                File.Delete(saveDialog.FileName);
                            }

                            // Copying the live file needs read access to it while the application
                            // may still hold connections open.
                            File.Copy(GetAccessDatabasePathAndFileName(), saveDialog.FileName, true);


                            exportedFileNameWithPath = saveDialog.FileName;

                            break;
                    }

                    // The exported file is zipped in place: FastZip is given the file's folder
                    // with recursion off and the file name as its filter, so only that file goes
                    // into the archive.
                    if (exportType == ExportType.Zip)
                    {
                        //Create zip file of the file
                        FastZip zipper = new FastZip();

                        string sourceFileName = FilePathAndName.GetPathWithFilenameWithoutExtension(saveDialog.FileName) + ".zip";

                        string sourceFilePath = FilePathAndName.GetOnlyPath(saveDialog.FileName);
                        string filter = FilePathAndName.GetOnlyFileName(saveDialog.FileName, true);

                        zipper.CreateZip(sourceFileName, sourceFilePath, false, filter);

                        // Only the zip is kept; the plain .bak or .mdb is removed and the out
                        // value is pointed at the .zip next to it.
                        File.Delete(saveDialog.FileName);

                        exportedFileNameWithPath = FilePathAndName.GetOnlyPath(saveDialog.FileName) + FilePathAndName.GetOnlyFileName(saveDialog.FileName, false) + ".zip";

                        zipper = null;
                    }

                    // The cursor is restored before the modal message so it does not stay busy
                    // while the user reads it.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                    System.Windows.Forms.MessageBox.Show(Messages.GetMessageInCurrentLanguage("ExportOperationIsSuccessful"), Messages.Information, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    return true;
                }
                catch
                {
                    // Any failure in the backup, copy or zip step ends here with an empty file
                    // name and false.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                    if (waitForm != null)
                        waitForm.Close();
                    waitForm = null;
                    System.Windows.Forms.MessageBox.Show(Messages.GetMessageInCurrentLanguage("ExportOperationIsFailed"), Messages.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);

                    exportedFileNameWithPath = "";
                    return false;
                }
            }
            else
            {
                exportedFileNameWithPath = "";

                return false;
            }
        }


        /// <summary>
        /// Exports the database into a zipped file
        /// </summary>
        /// <returns></returns>
        private static bool ExportAndZipDatabase(DataBaseType databaseType, out string exportedFileNameWithPath)
        {

            // Writes the export into a fresh folder beside the program and zips that folder; the
            // caller gets the zip path through the out parameter.
            string path = "";
            string fileName = "";

            FastZip zipper = new FastZip();

            WaitForm waitForm = new WaitForm();


            // The form is shown for the whole operation, and the finally block closes it on
            // success and on failure.
            waitForm.Show();
            waitForm.Refresh();

            try
            {

                //Create a Directory to store the database
                path = Application.StartupPath + @"\backup";

                //Create a new directory each time
                int dirNo;

                dirNo = 0;

                // Picks the first unused number: if backup0 and backup1 exist, the export goes
                // into backup2, so earlier exports are never overwritten.
                while (Directory.Exists(path + dirNo.ToString()))
                {
                    dirNo++;
                }

                path = path + dirNo.ToString();


                Directory.CreateDirectory(path);

                //Export the database

                switch (databaseType)
                {

                    case DataBaseType.MSSQL:


                        // Unlike CreateBackUp the parts are not padded, so month 3 and hour 9
                        // appear as "_3_" and "_9_".
                        fileName = GetMSSQLDataBaseSourceName() + "_" + DateTime.Now.Year + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Hour + "_" + DateTime.Now.Minute + "_" + DateTime.Now.Second + ".bak";
                       
                        // Remove(253) keeps the first 253 characters of an over-long name, which
                        // also drops the extension in that case.
                        if (fileName.Length > 255)
                        {
                            fileName = fileName.Remove(253);
                        }

                        // The SQL Server service writes into a folder beside this program, so this
                        // works only when that path is reachable from the server, typically when
                        // both run on the same machine.
                        DataAccess.SqlHelper.ExecuteNonQuery(_connectionString, CommandType.Text, "BACKUP DATABASE [" + EscapeSqlIdentifier(GetMSSQLDataBaseSourceName()) + "] TO DISK = N'" + EscapeSqlString(path) + "\\" + EscapeSqlString(fileName) + "'");

                        break;
                    case DataBaseType.Access:

                        // Same naming scheme as the SQL Server case, with the .mdb extension.
                        fileName = GetAccessDatabaseName() + "_" + DateTime.Now.Year + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Hour + "_" + DateTime.Now.Minute + "_" + DateTime.Now.Second + ".mdb";
                       
                        if (fileName.Length > 255)
                        {
                            fileName = fileName.Remove(253);
                        }

                        // The copy overwrites, though in a freshly created folder no file of that
                        // name exists yet.
                        File.Copy(GetAccessDatabasePathAndFileName(), path + "\\" + fileName, true);


                        break;



                }

                //Zip it

                zipper.CreateZip(path + ".zip", path, true, fileName);

                exportedFileNameWithPath = path + ".zip";

                return true;

            }
            catch
            {
                // The out value is cleared so callers never send a partial or missing file.
                exportedFileNameWithPath = "";

                MessageBox.Show(Messages.GetMessageInCurrentLanguage("ExportOperationIsFailed"), Messages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return false;
            }
            finally
            {
                //Close the window

                waitForm.Close();
                waitForm.Refresh();

                //Close the object
                zipper = null;
            }
        }

        /// <summary>
        /// Exports DataBase as a mail and sends it
        /// </summary>
        /// <returns></returns>
        public static bool ExportAndSendViaMailToLORVOLIASoftwares(DataBaseType databaseType, string toAddress, string fromAddress, string smtpServer, string mailSubject, string messageBody, string smtpUserName, string smtpPassword)
        {
            // Exports and zips without any dialog, then hands the zip to SendMail as the
            // attachment; the result is SendMail's own result.
            string exportedFileNameWithPath = "";

            //Export
            if (ExportAndZipDatabase(databaseType, out exportedFileNameWithPath))
            {

                //Add the other addesses first
                string addresses;

                // The recipient list is built as the given address followed by a semicolon
                // separator.
                addresses = toAddress + ";" + "";

                //Send
                return InternetServices.SendMail(addresses, fromAddress, smtpServer, mailSubject, messageBody, exportedFileNameWithPath, smtpUserName, smtpPassword);
            }

            return false;
        }

        /// <summary>
        /// Exports DataBase as a mail and sends it
        /// </summary>
        /// <returns></returns>
        public static bool ExportAndSendViaMail(DataBaseType databaseType, string fromAddress, string smtpServer, string mailSubject, string messageBody, string smtpUserName, string smtpPassword)
        {
            string exportedFileNameWithPath = "";

            // A modal form collects the recipients; nothing is exported until it closes.
            AddAddressesForm addAddressForm = new AddAddressesForm();

            addAddressForm.ShowDialog();

            string address = addAddressForm.Addresses;

            // A null Addresses value ends the call with false before any export happens.
            if (address != null)
            {
                //Export

                if (ExportAndZipDatabase(databaseType, out exportedFileNameWithPath))
                {

                    //Send
                    return InternetServices.SendMail(addAddressForm.Addresses, fromAddress, smtpServer, mailSubject, messageBody, exportedFileNameWithPath, smtpUserName, smtpPassword);
                }

                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Exports DataBase to the FTP server of LORVOLIA
        /// </summary>
        /// <returns></returns>
        public static bool ExportAndSendViaFTPToLORVOLIASoftwares(DataBaseType databaseType)
        {
            // Goes through ExportDataBase, so the user still picks the zip location in a save
            // dialog before the upload.
            string exportedFileNameWithPath = "";

            //Export the database as a zipped file
            if (ExportDataBase(databaseType, ExportType.Zip, out exportedFileNameWithPath))
            {
                // The FTP host is read from application settings under a fixed key, with a
                // built-in fallback host when the key is missing.
                return InternetServices.UploadViaFTP(System.Configuration.ConfigurationManager.AppSettings["LORVOLIA.FtpServer"] ?? "203.0.113.10", "FTP_USER", "FTP_PASSWORD", exportedFileNameWithPath, "");
            }
            return false;


        }


        /// <summary>
        /// Imports MSSQL Database
        /// </summary>
        public static bool ImportMSSQLDataBase(ImportType importType)
        {

            // Restores the database named in the connection string from a .bak file picked by the
            // user, unzipping it first when importType is FromZipFile.
            System.Windows.Forms.OpenFileDialog openDialog = new System.Windows.Forms.OpenFileDialog();
            WaitForm waitForm = new WaitForm();


            openDialog.Title = "Import Database";

            try
            {
                // Only the zip import sets a filter; other import types open the dialog unfiltered
                // and restore the chosen file directly.
                switch (importType)
                {
                    case ImportType.FromZipFile:

                        openDialog.Filter = "Zip File(*.zip)|*.zip";

                        break;
                }

                // Cancelling the dialog, or picking a file that no longer exists, returns true
                // without restoring anything.
                if (openDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                    FileInfo openFile = new FileInfo(openDialog.FileName);


                    if (openFile.Exists)
                    {

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        bool success = true;

                        //If the import is zipped then
                        if (importType == ImportType.FromZipFile)
                        {
                            //Create a new directory
                            string path =  LORVOLIA.FileAndPath.FilePathAndName.GetOnlyPath(openDialog.FileName) + "\\";

                            // Extraction goes into a subfolder of the zip's folder named by the
                            // first free number, so existing folders are never reused.
                            int dirNo = 0;

                            while (Directory.Exists(path + dirNo.ToString()))
                            {
                                dirNo++;
                            }

                            path = path + dirNo.ToString();

                            Directory.CreateDirectory(path);

                            //Unzip the file

                            FastZip zipper = new FastZip();

                            zipper.ExtractZip(openDialog.FileName, path, "");

                            zipper = null;

                            //Load the file into object

                            string[] databaseFiles;

                            databaseFiles = Directory.GetFiles(path);

                            // The archive must hold exactly one file; none or several shows the
                            // "no database" message and ends with false.
                            if (databaseFiles.Length != 1)
                            {
                                MessageBox.Show(Messages.GetMessageInCurrentLanguage("CouldntFindAnyDatabaseInDirectory"), Messages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                success = false;
                            }
                            else
                            {
                                // The dialog's FileName is reused to hold the extracted backup
                                // path, which both the RESTORE and the later folder cleanup rely
                                // on.
                                openDialog.FileName = databaseFiles[0];
                            }


                        }

                        if (success)
                        {
                            using (SqlConnection sqlConnection = new SqlConnection(_connectionString))
                            {
                                // RESTORE replaces the database named in the connection string,
                                // and the file path is read by the SQL Server service, not by this
                                // process.
                                SqlCommand sqlCommand = new SqlCommand("RESTORE DATABASE [" + EscapeSqlIdentifier(GetMSSQLDataBaseSourceName()) + "] FROM DISK = N'" + EscapeSqlString(openDialog.FileName) + "'", sqlConnection);

                                // A timeout of 0 means no limit, since restoring a large backup
                                // can take long.
                                sqlCommand.CommandTimeout = 0;

                                sqlConnection.Open();

                                waitForm.Show();
                                waitForm.Refresh();
                                sqlCommand.ExecuteNonQuery();
                                sqlConnection.Close();
                            }

                            waitForm.Close();

                            waitForm = null;

                            MessageBox.Show(Messages.GetMessageInCurrentLanguage("ImportOperationIsSucessful"), Messages.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // Removes the numbered extraction folder with its contents; errors are
                            // swallowed so a successful restore still returns true.
                            if (importType == ImportType.FromZipFile)
                            {
                                try
                                {
                                    Directory.Delete(LORVOLIA.FileAndPath.FilePathAndName.GetOnlyPath(openDialog.FileName), true);
                                }
                                catch
                                {

                                }
                            }

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                // Any exception closes the wait form and appends the exception text to the
                // localized failure message.
                waitForm.Close();

                waitForm = null;
                MessageBox.Show(Messages.GetMessageInCurrentLanguage("ImportOperationIsFailed") + exc.Message, Messages.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return false;

            }
            finally
            {
                // Runs on every path, including the early returns, so the cursor is never left
                // busy.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }
        

        /// <summary>
        /// Deletes all datas from the attached SQL database. Note that the structure of the database is not touched.
        /// </summary>
        public static void DeleteDatasFromDatabese()
        {

            // Lists only base tables, so views are skipped; the rows of each table are then
            // deleted one table at a time in the order the server returns them.
            string selectString = "SELECT * FROM [INFORMATION_SCHEMA].[TABLES] as ts WHERE ts.TABLE_TYPE='BASE TABLE'";

            SqlConnection sqlCon = new SqlConnection(_connectionString);
            SqlCommand sqlCom = new SqlCommand(selectString, sqlCon);
            SqlCommand sqlCom2 = new SqlCommand("", sqlCon);

            try
            {
                sqlCon.Open();
                SqlDataReader tableReader = sqlCom.ExecuteReader();

                // Names are collected first because the deletes reuse the same connection.
                List<string> tableNames = new List<string>();

                while (tableReader.Read())
                {
                    tableNames.Add(Convert.ToString(tableReader["TABLE_NAME"]));
                }

                // Without multiple active result sets a connection cannot run another command
                // while a reader is open, so the reader is closed before any DELETE.
                tableReader.Close();

                foreach (string tableName in tableNames)
                {
                    sqlCom2.CommandText = "DELETE FROM [" + EscapeSqlIdentifier(tableName) + "]";
                    // The first failing DELETE, such as one blocked by a foreign key, jumps to the
                    // catch: earlier tables stay emptied and later ones are left untouched.
                    sqlCom2.ExecuteNonQuery();
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
            }
            finally
            {
                // Closes the connection on both success and failure.
                sqlCon.Close();
            }
        }

        /// <summary>
        /// Compact Repairs the current or specified database
        /// </summary>
        /// <returns>bool</returns>
        public static bool CompactAccessDB()
        {
            // Compacts the Access file through the JRO COM component by late binding, writes the
            // result to a temporary file and then swaps it in place of the original.
            try
            {
                //--------------------------------
                // Setup
                //--------------------------------

                //Create the names of the current database before and after compacting
                string currentDbFilename;
                string compactedDbFilename;

                currentDbFilename = GetAccessDatabasePathAndFileName();
                // Holds the folder text from GetAccessDatabasePath; "Comp.mdb" is appended to it
                // to form the temporary target.
                compactedDbFilename = GetAccessDatabasePath();

                //Create a new Jet Replication Object
                object objJetEngine = Activator.CreateInstance(System.Type.GetTypeFromProgID("JRO.JetEngine"));

                //If the old file exists delete it
                if (System.IO.File.Exists(compactedDbFilename + "Comp.mdb"))
                    System.IO.File.Delete(compactedDbFilename + "Comp.mdb");

                // The source is the full shared connection string; the destination is given as a
                // bare Data Source for the temporary file.
                object[] oParams = new object[2] { _connectionString, "Data Source=" + compactedDbFilename + "Comp.mdb" };

                // InvokeMember calls CompactDatabase by name on the COM object, so no interop
                // assembly is referenced at compile time.
                objJetEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objJetEngine, oParams);

                //--------------------------------
                // Now copy it back over the original file
                //--------------------------------
                System.IO.File.Delete(currentDbFilename);
                // Deleting the original first lets the compacted file take over its exact name and
                // path.
                System.IO.File.Move(compactedDbFilename + "Comp.mdb", currentDbFilename);
                // Releases the COM object on the success path.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(objJetEngine);
                objJetEngine = null;

                return true;

            }
            catch
            {
                // Any failure, including the JRO component not being registered, shows the
                // localized compact-failure message and returns false.
                System.Windows.Forms.MessageBox.Show(Messages.GetMessageInCurrentLanguage("CompactOperationIsFailed"), Messages.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;

            }
        }

        /// <summary>
        /// Gets the SQL Server Name from the connection string
        /// </summary>
        /// <returns></returns>
        private static string GetSQLServerName()
        {
            string sqlServerName = "";

            // Finds the first "=" after "Data Source" and reads up to the next ";", so "Data
            // Source = srv1 ; Initial Catalog=Shop;" yields "srv1". The value must be followed by
            // ";" or Substring throws, and the keyword match is case-sensitive.
            int startPosData = _connectionString.IndexOf("=", _connectionString.IndexOf("Data Source")) + 1;

            int endPosData = _connectionString.IndexOf(";", startPosData);

            sqlServerName = _connectionString.Substring(startPosData, endPosData - startPosData);

            sqlServerName = sqlServerName.Trim();

            return sqlServerName;
        }

         /// <summary>
        /// Gets the database name from the connection string
        /// </summary>
        /// <returns></returns>
        private static string GetMSSQLDataBaseSourceName()
        {
            string databaseName = "";

            // Same scan for the catalog, so "Initial Catalog=Shop;" yields "Shop"; only this exact
            // spelling is found, and the value needs a trailing ";".
            int startPosData = _connectionString.IndexOf("=", _connectionString.IndexOf("Initial Catalog")) + 1;

            int endPosData = _connectionString.IndexOf(";", startPosData);

            databaseName = _connectionString.Substring(startPosData, endPosData - startPosData);

            databaseName = databaseName.Trim();

            return databaseName;
        }

        /// <summary>
        /// Escapes a value for use inside a bracketed SQL identifier
        /// </summary>
        private static string EscapeSqlIdentifier(string value)
        {
            // Doubling "]" keeps it literal inside [...], so "a]b" becomes "a]]b"; null becomes
            // empty.
            return value == null ? "" : value.Replace("]", "]]");
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            // Doubling single quotes keeps them literal inside N'...', so "it's" becomes "it''s";
            // null becomes empty.
            return value == null ? "" : value.Replace("'", "''");
        }

        #region Access 
        /// <summary>
        /// Gets the path and the access database from the connection string
        /// </summary>
        /// <returns></returns>
        private static string GetAccessDatabasePathAndFileName()
        {
            // The value runs from the first "=" after "Data Source" up to and including the first
            // "mdb" found anywhere in the string, so "Data Source=\Data\shop.mdb;" gives
            // "\Data\shop.mdb".
            int startPos= _connectionString.IndexOf('=', _connectionString.IndexOf("Data Source"))+1;
            string pathAndFileName = _connectionString.Substring(startPos, _connectionString.IndexOf("mdb") + 3 - startPos);

            pathAndFileName = pathAndFileName.Trim();

            //A path that starts with '\' is taken from the program's folder
            if (pathAndFileName.StartsWith("\\"))
            {
                // That example resolves to the program folder plus "\Data\shop.mdb".
                return System.Windows.Forms.Application.StartupPath + pathAndFileName;
            }
            return pathAndFileName;         
        }
        
        /// <summary>
        /// Gets the path of the access database from the connection string
        /// </summary>
        /// <returns></returns>
        private static string GetAccessDatabasePath()
        {

            string pathAndFileName;
            // Built on the full path, so it fails in the same way when the connection string has
            // no "Data Source" or no "mdb".
            pathAndFileName = GetAccessDatabasePathAndFileName();

            return LORVOLIA.FileAndPath.FilePathAndName.GetOnlyPath(pathAndFileName);
        }

        /// <summary>
        /// Gets the filename of the access database from the connection string
        /// </summary>
        /// <returns></returns>
        private static string GetAccessDatabaseName()
        {

            string pathAndFileName;
            pathAndFileName = GetAccessDatabasePathAndFileName();

            // The second argument is passed on to the FilePathAndName helper to choose its form of
            // the name.
            return LORVOLIA.FileAndPath.FilePathAndName.GetOnlyFileName(pathAndFileName,true);
        }    
        #endregion

        #region Connection Manager
        /// <summary>
        /// Tests whether the connection is successfull.
        /// </summary>
        /// <returns></returns>
		public static bool TestDatabaseConnection(DataBaseType databaseType)
		{
            // 15 seconds is used as the default connection timeout.
            return TestDatabaseConnection(databaseType, 15);
		}
        /// <summary>
        /// Tests whether the connection is successfull with the specified connection timeout.
        /// </summary>
        /// <param name="databaseType"></param>
        /// <param name="connectionTimeout"></param>
        /// <returns></returns>
        public static bool TestDatabaseConnection(DataBaseType databaseType, int connectionTimeout)
        {
		
			//MANAGE SQLServer Connection
			switch(databaseType)
			{
				case DataBaseType.MSSQL:
					
					try
					{
						//Get rid of the trailing spaces

                        _connectionString = _connectionString.Trim();

						//Check if the semi-colon exists in the last characther, if not add it
						if(_connectionString[_connectionString.Length-1] != ';')
							_connectionString += ";";

						//Wrap it within an insignificant class

						using(SqlConnection myConn = new SqlConnection(_connectionString + "Connection Timeout="+connectionTimeout ))
						{
							myConn.Open();
							// Open normally throws on failure and lands in the catch; this check
							// is a second guard.
							if(myConn.State != System.Data.ConnectionState.Open)
							{
								System.Windows.Forms.MessageBox.Show(Messages.GetMessageInCurrentLanguage("ConnectionCouldntBeEstablished"), Messages.Error, System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Stop);
								return false;
							}
							myConn.Close();
							return true;
						}
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show(Messages.GetMessageInCurrentLanguage("ConnectionCouldntBeEstablished"), Messages.Error, System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Stop);
						return false;
					}

				case DataBaseType.Access:
					
					try
					{
						//Wrap it within an insignificant class
						using(OleDbConnection myConn = new OleDbConnection(_connectionString))
						{
							myConn.Open();
							if(myConn.State != System.Data.ConnectionState.Open)
							{
								System.Windows.Forms.MessageBox.Show(Messages.GetMessageInCurrentLanguage("ConnectionCouldntBeEstablished"), Messages.Error, System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Stop);
								return false;
							}
							myConn.Close();
							// After a successful open the file's attributes are reset to Normal,
							// clearing flags such as read-only before later copies or compaction.
							if(File.Exists(GetAccessDatabasePathAndFileName()))
							{
								FileInfo accessFileInfo = new FileInfo(GetAccessDatabasePathAndFileName());

								accessFileInfo.Attributes = FileAttributes.Normal;
							}

							return true;
							
						}
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show(Messages.GetMessageInCurrentLanguage("ConnectionCouldntBeEstablished"), Messages.Error, System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Stop);

						return false;
					}
			}

			return false;

        }

        /// <summary>
		/// Sets the connection to database
		/// </summary>
		/// <returns></returns>
        public static string SetConnectionString()
        {
            // Defaults to local servers only with no preset database, user or password.
            return SetConnectionString(true, "", "", "");
        }

        /// <summary>
		/// Sets the connection to database
		/// </summary>
        /// <param name="onlyLocalServers">Determines whether the local servers are to be used</param>
		/// <returns></returns>
		public static string SetConnectionString(bool onlyLocalServers)
		{
            return SetConnectionString(onlyLocalServers,"", "", "");
		}

        /// <summary>
        /// Sets the connection to database
        /// </summary>
        /// <param name="onlyLocalServers">Determines whether the local servers are to be used</param>
        /// <param name="defaultDatabase">Determines the database that will be selected defualt</param>
        /// <returns></returns>
        public static string SetConnectionString(bool onlyLocalServers, string defaultDatabase)
        {
            return SetConnectionString(onlyLocalServers, defaultDatabase, "", "");
        }

        /// <summary>
        /// Sets the connection to database
        /// </summary>
        /// <param name="onlyLocalServers">Determines whether the local servers are to be used</param>
        /// <param name="defaultDatabase">Determines the database that will be selected defualt</param>
        /// <param name="defaultUserName">Determines the user name that will be set default</param>
        /// <returns></returns>
        public static string SetConnectionString(bool onlyLocalServers, string defaultDatabase, string defaultUserName)
        {
            return SetConnectionString(onlyLocalServers, defaultDatabase, defaultUserName, "");
        }

        /// <summary>
        /// Sets the connection to database
        /// </summary>
        /// <param name="onlyLocalServers">Determines whether the local servers are to be used</param>
        /// <param name="defaultDatabase">Determines the database that will be selected defualt</param>
        /// <param name="defaultUserName">Determines the user name that will be set default</param>
        /// <param name="defaultPassword">Determines the password that will be set default</param>
        /// <returns></returns>
        public static string SetConnectionString(bool onlyLocalServers, string defaultDatabase,string defaultUserName, string defaultPassword)
        {

            // The selector form is built with the preset values and shown modally.
            LORVOLIA.DatabaseUtilities.ConnectionStringManager.DatabaseSelector databaseSelectionForm = new LORVOLIA.DatabaseUtilities.ConnectionStringManager.DatabaseSelector(onlyLocalServers,defaultDatabase,defaultUserName,defaultPassword);

			databaseSelectionForm.ShowDialog();

			databaseSelectionForm.BringToFront();

            // Returns whatever the form holds when it closes; it is not stored in the shared
            // field, so callers assign it through ConnectionString.
            return databaseSelectionForm.ConnectionString;
        }

		#endregion
    }
}
