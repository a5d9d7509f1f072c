/*
 * A playlist entry built from a file path. The constructor reads the file once for its type text
 * and readable size, and ToString gives only the file name for list display.
 */
using System.Globalization;
using System.IO;

namespace WallpaperChanger
{
    /// <summary>
    /// A playlist item, shown in the list by its file name.
    /// </summary>
    public class Wallpaper
    {
        public Wallpaper(string fullPath)
        {
            FullPath = fullPath;
            FileInfo fileInfo = new FileInfo(fullPath);
            // photo.jpg gives "JPG image"; a file without an extension gives " image".
            FileType = fileInfo.Extension.TrimStart('.').ToUpper(CultureInfo.InvariantCulture) + " image";
            // A missing file keeps an empty size, because Length throws for a file that does not
            // exist.
            Size = fileInfo.Exists ? FormatSize(fileInfo.Length) : string.Empty;
        }

        public string FullPath { get; private set; }

        public string FileType { get; private set; }

        /// <summary>
        /// The file's size as readable text, for example "2.4 MB".
        /// </summary>
        public string Size { get; private set; }

        public override string ToString()
        {
            return Path.GetFileName(FullPath);
        }

        private static string FormatSize(long bytes)
        {
            string[] units = { "bytes", "KB", "MB", "GB" };
            double size = bytes;
            int unit = 0;
            // Divides by 1024 until the value is below 1024 or the unit is GB. For example,
            // 2,516,582 bytes becomes 2457.6 KB, then "2.4 MB"; plain bytes are shown whole.
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return (unit == 0 ? size.ToString(CultureInfo.CurrentCulture) : size.ToString("0.0", CultureInfo.CurrentCulture)) + " " + units[unit];
        }
    }
}
