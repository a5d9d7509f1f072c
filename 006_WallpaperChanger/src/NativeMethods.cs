/*
 * user32 declarations. SetSysColors takes parallel arrays of element ids and RGB values plus their
 * count. SystemParametersInfo is bound to the Unicode entry point, so a path string passes
 * unchanged.
 */
using System.Runtime.InteropServices;

namespace WallpaperChanger
{
    /// <summary>
    /// The user32 functions that set the desktop's wallpaper and colours.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetSysColors(int cElements, int[] lpaElements, int[] lpaRgbValues);

        [DllImport("user32.dll", EntryPoint = "SystemParametersInfoW", CharSet = CharSet.Unicode, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SystemParametersInfo(int uiAction, int uiParam, string pvParam, int fWinIni);
    }
}
