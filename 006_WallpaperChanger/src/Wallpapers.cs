using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace WallpaperChanger
{
    /// <summary>
    /// The playlist and the options, kept between runs as XML in the user's application data folder.
    /// </summary>
    public class Wallpapers
    {
        private List<string> _items = new List<string>();

        /// <summary>
        /// The full paths of the playlist's files, in playing order.
        /// </summary>
        public List<string> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        public bool CheckUpdateOnStartup { get; set; }

        public bool PlaySound { get; set; }

        public bool ChangeOnStartup { get; set; }

        public bool Random { get; set; }

        public bool Sheduled { get; set; }

        public bool ShowNotification { get; set; }

        public bool StartProgramWhenWindowsStarts { get; set; }

        /// <summary>
        /// How many units pass between two changes (the form allows 1 to 100).
        /// </summary>
        public int SheduledFrequency { get; set; } = 30;

        /// <summary>
        /// Second, Minute, Hour or Day.
        /// </summary>
        public string SheduledUnit { get; set; } = "Minute";

        /// <summary>
        /// Tile, Stretch, Center, Fit or Fill.
        /// </summary>
        public string Style { get; set; } = "Stretch";

        public string LastWallpaperPath { get; set; } = string.Empty;

        private static string SettingsPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Brightfield", "Wallpaper Changer", "Wallpapers.xml");
            }
        }

        /// <summary>
        /// Reads the saved settings; without a saved file, the defaults.
        /// </summary>
        public static Wallpapers Load()
        {
            if (!File.Exists(SettingsPath))
            {
                return new Wallpapers();
            }

            using (FileStream stream = File.OpenRead(SettingsPath))
            {
                return (Wallpapers)new XmlSerializer(typeof(Wallpapers)).Deserialize(stream);
            }
        }

        public static void Save(Wallpapers wallpapers)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
            using (FileStream stream = File.Create(SettingsPath))
            {
                new XmlSerializer(typeof(Wallpapers)).Serialize(stream, wallpapers);
            }
        }
    }
}
