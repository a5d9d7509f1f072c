/*
 * Static helpers that split a path string at backslashes or forward slashes into its folder part,
 * final name and extension, using plain string searches.
 */
using System;
using System.Collections.Generic;

namespace LORVOLIA.FileAndPath
{
    public class FilePathAndName
    {
        public static string GetOnlyFileName(string fullPathWithFileName, bool withExtension)
        {
            string[] backSlashes = fullPathWithFileName.Split('\\', '/');
            string result = backSlashes[backSlashes.Length - 1];
            if (withExtension == false)
            {
                int dotPos = result.IndexOf(".");
                if (dotPos < 0)
                {
                    return result;
                }
                return result.Remove(dotPos); //does not account for additioanl dots in file name
            }
            return result;
        }

        public static string GetOnlyPath(string fullPathWithFileName)
        {
            string[] backSlashes = fullPathWithFileName.Split('\\', '/');
            // Keeps the text up to and including the last separator, e.g. "C:\dir\a.txt" gives
            // "C:\dir\"; with no separator the result is empty.
            return fullPathWithFileName.Substring(0, fullPathWithFileName.Length - backSlashes[backSlashes.Length - 1].Length);
        }

        public static string GetPathWithFilenameWithoutExtension(string fullPathWithFileName)
        {
            // With no separator LastIndexOfAny gives -1, so the name starts at 0; searching for
            // the dot from here ignores dots in folder names.
            int nameStart = fullPathWithFileName.LastIndexOfAny(new[] { '\\', '/' }) + 1;
            int dotPos = fullPathWithFileName.IndexOf(".", nameStart);
            if (dotPos < 0)
            {
                return fullPathWithFileName;
            }
            return fullPathWithFileName.Remove(dotPos);
        }

        public static string GetOnlyExtension(string fileName)
        {
            int aPos = fileName.LastIndexOf(".");
            // With no dot aPos is -1, so the whole name comes back.
            return fileName.Substring(aPos+1);
        }
    }
}
