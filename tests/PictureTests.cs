/*
 * Checks the Picture helpers: equality of images and of byte arrays, conversion between Image and
 * bytes for each supported extension, resizing, and thumbnail sizes from an image or from a file.
 * Test images come from Filled, which paints a whole bitmap one colour, so two calls with the same
 * size and colour give equal pixels.
 */
using System;
using System.Drawing;
using System.IO;
using LORVOLIA.MessageHandler;
using Xunit;
using PictureHelper = LORVOLIA.Picture.Picture;

namespace LORVOLIA.Tests
{
    public class PictureTests
    {
        private static Bitmap Filled(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Clear paints every pixel, so bitmaps of the same size and colour encode to the
                // same bytes.
                graphics.Clear(color);
            }
            return bitmap;
        }

        [Fact]
        public void EqualsComparesPicturesAndBytes()
        {
            // Each image is paired with the format it is compared in.
            Assert.True(PictureHelper.LorvoliaEquals(Filled(8, 8, Color.Red), "png", Filled(8, 8, Color.Red), "png"));
            Assert.False(PictureHelper.LorvoliaEquals(Filled(8, 8, Color.Red), "png", Filled(8, 8, Color.Blue), "png"));
            // A picture that cannot be converted equals nothing.
            Assert.False(PictureHelper.LorvoliaEquals(Filled(8, 8, Color.Red), "tiff", Filled(8, 8, Color.Red), "png"));
            // Byte arrays are unequal when they differ in length or in any byte.
            Assert.False(PictureHelper.LorvoliaEquals(new byte[] { 1, 2 }, new byte[] { 1, 2, 3 }));
            Assert.False(PictureHelper.LorvoliaEquals(new byte[] { 1, 2 }, new byte[] { 1, 3 }));
        }

        [Fact]
        public void ConvertsBetweenImageAndBytes()
        {
            // Extensions are matched regardless of case, both jpg and JPEG are accepted, and the
            // round trip keeps the size.
            foreach (string extension in new[] { "gif", "JPEG", "jpg", "bmp", "png" })
            {
                byte[] bytes = PictureHelper.ConvertImageToByteArray(Filled(10, 6, Color.Green), extension);
                Image back = PictureHelper.ConvertByteArrayToImage(bytes);
                Assert.Equal(new Size(10, 6), back.Size);
            }
            // A null image or an unsupported extension such as tiff gives null rather than an
            // exception, and null bytes give a null image.
            Assert.Null(PictureHelper.ConvertImageToByteArray(null, "png"));
            Assert.Null(PictureHelper.ConvertImageToByteArray(Filled(4, 4, Color.Green), "tiff"));
            Assert.Null(PictureHelper.ConvertByteArrayToImage(null));
        }

        [Fact]
        public void BytesThatAreNoPictureThrowTheMessage()
        {
            Messages.ProgramLanguage = "en";
            // Bytes that cannot be decoded raise a plain Exception whose message is the text for
            // LORVOLIA.Picture.UnableConvertPicture in the current language.
            Exception error = Assert.Throws<Exception>(() => PictureHelper.ConvertByteArrayToImage(new byte[] { 1, 2, 3 }));
            Assert.Equal("Unable to convert the picture.", error.Message);
        }

        [Fact]
        public void ResizesToTheGivenSize()
        {
            // Resizing ignores the aspect ratio: 10 by 10 becomes 30 by 7.
            Assert.Equal(new Size(30, 7), PictureHelper.ResizeBitmap(Filled(10, 10, Color.Red), 30, 7).Size);
        }

        /// <summary>
        /// The scale is the smaller of box width over width and box height over height, but never
        /// above 1: 400 by 200 in 100 by 100 scales by 0.25 to 100 by 50; 200 by 200 in 100 by 50
        /// also scales by 0.25, to 50 by 50; 50 by 40 already fits and stays as it is.
        /// </summary>
        [Theory]
        [InlineData(400, 200, 100, 100, 100, 50)]
        [InlineData(200, 400, 100, 100, 50, 100)]
        [InlineData(400, 100, 100, 100, 100, 25)]
        [InlineData(100, 400, 100, 100, 25, 100)]
        [InlineData(200, 200, 100, 50, 50, 50)]
        [InlineData(200, 50, 100, 50, 100, 25)]
        [InlineData(50, 40, 100, 100, 50, 40)]
        public void ThumbnailFitsTheBoxKeepingTheRatio(int width, int height, int boxWidth, int boxHeight, int expectedWidth, int expectedHeight)
        {
            Image thumbnail = PictureHelper.GetPictureThumbnailSize(Filled(width, height, Color.Red), boxWidth, boxHeight);
            Assert.Equal(new Size(expectedWidth, expectedHeight), thumbnail.Size);
        }

        [Fact]
        public void ThumbnailOfAFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            Filled(300, 150, Color.Red).Save(file);
            try
            {
                // This overload loads the image from the file: 300 by 150 in a 60 by 60 box gives
                // 60 by 30.
                Assert.Equal(new Size(60, 30), PictureHelper.GetPictureThumbnailSize(file, 60, 60).Size);
            }
            finally
            {
                // The temporary file is removed even when the assertion fails.
                File.Delete(file);
            }
        }
    }
}
