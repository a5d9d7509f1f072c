using System.IO;

namespace WallpaperChanger
{
    /// <summary>
    /// Lists the files of a folder and of all its subfolders.
    /// </summary>
    public class DirectoryListener
    {
        public FileInfo[] GetFiles(string path)
        {
            return new DirectoryInfo(path).GetFiles("*", SearchOption.AllDirectories);
        }
    }
}
