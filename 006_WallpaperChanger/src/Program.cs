using System;
using System.Windows.Forms;

namespace WallpaperChanger
{
    internal static class Program
    {
        /// <summary>
        /// Starts the program with its settings window and tray icon.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SettingsForm());
        }
    }
}
