/*
 * Entry point: passes the remaining arguments to the example named by the first one. An empty or
 * unknown choice prints the usage and returns 1.
 */
using System;

namespace LORVOLIA.Examples
{
    /// <summary>
    /// One short example per library: LORVOLIA.Examples.exe fileandpath|messages|picture|controls|database ARGUMENTS
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// WinForms windows and the clipboard need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // With no arguments, rest is empty and the switch sees an empty string.
            string[] rest = args.Length > 0 ? System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(args, 1)) : new string[0];
            switch (args.Length > 0 ? args[0] : "")
            {
                case "fileandpath": FileAndPathExample.Run(rest); return 0;
                case "messages": MessagesExample.Run(); return 0;
                case "picture": PictureExample.Run(rest); return 0;
                case "controls": ControlsExample.Run(); return 0;
                case "database": return DatabaseExample.Run(rest);
            }
            Console.WriteLine("usage: LORVOLIA.Examples.exe fileandpath PATH... | messages | picture IMAGE WIDTH HEIGHT | controls | database CONNECTIONSTRING BACKUPFOLDER");
            return 1;
        }
    }
}
