/*
 * Loads the image named by args[0] and asks Picture.Picture for a thumbnail that fits an args[1]
 * by args[2] box. Prints both sizes and the PNG byte count.
 */
using System;
using System.Drawing;
using LORVOLIA.Picture;

namespace LORVOLIA.Examples
{
    /// <summary>Makes a thumbnail of the image file that fits the box, and prints the sizes.</summary>
    internal static class PictureExample
    {
        public static void Run(string[] args)
        {
            using (Image original = Image.FromFile(args[0]))
            {
                // int.Parse throws FormatException if either size is not a whole number.
                Image thumbnail = Picture.Picture.GetPictureThumbnailSize(original, int.Parse(args[1]), int.Parse(args[2]));
                Console.WriteLine("picture:   " + original.Width + "x" + original.Height);
                Console.WriteLine("thumbnail: " + thumbnail.Width + "x" + thumbnail.Height);
                byte[] png = Picture.Picture.ConvertImageToByteArray(thumbnail, "png");
                Console.WriteLine("as png:    " + png.Length + " bytes");
            }
        }
    }
}
