/*
 * For each path argument, prints the results of the FilePathAndName helpers under fixed labels;
 * with no paths it prints nothing.
 */
using System;
using LORVOLIA.FileAndPath;

namespace LORVOLIA.Examples
{
    /// <summary>Splits each path it is given, with '\' or '/' separators.</summary>
    internal static class FileAndPathExample
    {
        public static void Run(string[] paths)
        {
            foreach (string path in paths)
            {
                Console.WriteLine(path);
                Console.WriteLine("  folder:               " + FilePathAndName.GetOnlyPath(path));
                // As the labels of these two lines show, the second argument keeps the extension
                // when true and drops it when false.
                Console.WriteLine("  file name:            " + FilePathAndName.GetOnlyFileName(path, true));
                Console.WriteLine("  without extension:    " + FilePathAndName.GetOnlyFileName(path, false));
                Console.WriteLine("  path, no extension:   " + FilePathAndName.GetPathWithFilenameWithoutExtension(path));
                Console.WriteLine("  extension:            " + FilePathAndName.GetOnlyExtension(path));
            }
        }
    }
}
