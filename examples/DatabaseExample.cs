/*
 * Console demo of DatabaseUtility against an MSSQL database: args[0] is the connection string and
 * args[1] the backup folder. Returns 1 when the connection test or the backup fails, otherwise 0.
 * Lists every file in the folder, not only the new backup.
 */
using System;
using System.IO;
using LORVOLIA.DatabaseUtilities;
using LORVOLIA.MessageHandler;

namespace LORVOLIA.Examples
{
    /// <summary>Tests the connection, backs the database up into the folder and lists it.</summary>
    internal static class DatabaseExample
    {
        public static int Run(string[] args)
        {
            // Set before any DatabaseUtility call.
            Messages.ProgramLanguage = "en";
            DatabaseUtility.ConnectionString = args[0];
            if (!DatabaseUtility.TestDatabaseConnection(DataBaseType.MSSQL))
            {
                Console.WriteLine("no connection");
                return 1;
            }
            Console.WriteLine("connected");
            bool backedUp = DatabaseUtility.CreateBackUp(DataBaseType.MSSQL, args[1], 3);
            Console.WriteLine("backup: " + (backedUp ? "done" : "failed"));
            foreach (string file in Directory.GetFiles(args[1]))
            {
                Console.WriteLine("  " + Path.GetFileName(file) + " (" + new FileInfo(file).Length + " bytes)");
            }
            return backedUp ? 0 : 1;
        }
    }
}
