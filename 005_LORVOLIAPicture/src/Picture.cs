using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using LORVOLIA.MessageHandler;

namespace LORVOLIA.Picture
{
	/// <summary>
	/// This class contains functions to process pictures.
	/// </summary>
	public class Picture
	{
		#region Methods

		/// <summary>
		/// This Function checks two pictures if they are equal.
		/// The two pictures may be different in the extension.
		/// </summary>
		/// <param name="firstImage">The firstImage object of type System.Drawing.Image.</param>
		/// <param name="firstImageExt">If the extensions of the two pictures are different,
		/// the corresponding extension of firstImage should be passed.</param>
		/// <param name="secondImage">The secondImage object of type System.Drawing.Image.</param>
		/// <param name="secondImageExt">If the extensions of the two pictures are different,
		/// the corresponding extension of secondImage should be passed.</param>
		/// <returns>Boolean value:
		/// true  -  If the specified picture is equal to the current picture.
		/// false  -  If the specified picture is not  equal to the current picture.</returns>

		public static bool LorvoliaEquals(Image firstImage, string firstImageExt,
			Image secondImage, string secondImageExt)
		{
			//This Function checks two pictures if they are equal
			//The two pictures may be different in the extension

			return LorvoliaEquals(ConvertImageToByteArray(firstImage, firstImageExt),
				ConvertImageToByteArray(secondImage, secondImageExt));
		}

		/// <summary>
		/// This Function checks two byte arrays if they are equal.
		/// </summary>
		/// <param name="first">First byte array to be compared - of data type byte[].</param>
		/// <param name="second">Second byte array to be compared - of data type byte[].</param>
		/// <returns>Boolean value:
		/// true  -  If the specified byte array is equal to the current byte array.
		/// false  -  If the specified byte array is not  equal to the current byte array.</returns>

		public static bool LorvoliaEquals(byte[] first, byte[] second)
		{
			bool equal = true;

			if (first != null && second != null && first.Length == second.Length)
				for (int i = 0; i < first.Length; i++)
				{
					if (first[i] != second[i])
						equal = false;
				}
			else
				equal = false;

			return equal;
		}

		/// <summary>
		/// This Function converts a byte array to the corresponding picture.
		/// It assumes that the extension of the picture is BMP.
		/// </summary>
		/// <param name="picture">The picture object of data type byte[]
		/// that should be converted.</param>
		/// <returns>Returns an object of type System.Drawing.Image - 
		/// which is the picture that corresponds to the passed byte array.</returns>		

		public static Image ConvertByteArrayToImage(byte[] picture)
		{
			MemoryStream memoryStream = null;
			Image image = null;

			try
			{
				if (picture != null)
				{
					memoryStream = new MemoryStream(picture);
					image = Image.FromStream(memoryStream, true, true);
				}
			}
			catch
			{
				throw new Exception(Messages.GetMessageInCurrentLanguage("LORVOLIA.Picture.UnableConvertPicture"));
			}
			finally
			{
				memoryStream = null;
			}

			return image;
		}

		/// <summary>
		/// This Function converts a picture to the corresponding byte array.
		/// </summary>
		/// <param name="picture">The picture object of type System.Drawing.Image
		/// that should be converted.</param>
		/// <param name="extension">String containing the extension of the passed pictures.<br />
		/// Available extensions: <br />
		/// - Gif <br />
		/// - Bmp <br />
		/// - Jpeg <br />
		/// - Jpg <br />
		/// - Png <br />
		/// - Emf
		/// </param>
		/// <returns>Returns an object of data type byte[] - which is the byte array - 
		/// that corresponds to the passed picture.<br />
		/// If the passed picture is null or the extension does not exist 
		/// in the list above, then null is returned.
		/// </returns>

		public static byte[] ConvertImageToByteArray(Image picture, string extension)
		{
			MemoryStream memoryStream = null;
			PictureBox pictureBox = null;
			ImageFormat imageFormat = null;

			try
			{
				if (!string.IsNullOrEmpty(extension))
					imageFormat = GetImageFormat(extension.ToLower());

				if (picture != null && imageFormat != null && imageFormat != ImageFormat.Emf)
				{
					memoryStream = new MemoryStream();
					pictureBox = new PictureBox();
					pictureBox.Image = picture;
					((System.Drawing.Bitmap)pictureBox.Image).Save(memoryStream, imageFormat);
					return memoryStream.ToArray();
				}
				else
				{
					return null;
				}
			}
			catch
			{
				throw new Exception(Messages.GetMessageInCurrentLanguage("LORVOLIA.Picture.UnableConvertPicture"));
			}
			finally
			{
				memoryStream = null;
				if (pictureBox != null)
					pictureBox.Dispose();
			}
		}

		/// <summary>
		/// This Function is used internally by 
		/// "ConvertImageToByteArray(Image picture, string extension)"
		/// to get the System.Drawing.ImageFormat corresponding 
		/// to the passed extension.
		/// If there is no match of the passed extension to the list below,
		/// then ImageFormat.Emf is returned.
		/// </summary>
		/// <param name="extension">String containing the extension of the passed pictures.<br />
		/// Available extensions: <br />
		/// - Gif <br />
		/// - Bmp <br />
		/// - Jpeg <br />
		/// - Jpg <br />
		/// - Png <br />
		/// - Emf
		/// </param>

		private static ImageFormat GetImageFormat(string extension)
		{
			ImageFormat imageFormat = ImageFormat.Png;

			switch (extension)
			{
				case "gif":
					imageFormat = ImageFormat.Gif;
					break;
				case "jpeg":
				case "jpg":
					imageFormat = ImageFormat.Jpeg;
					break;
				case "bmp":
					imageFormat = ImageFormat.Bmp;
					break;
				case "emf":
					imageFormat = ImageFormat.Wmf;
					break;
				case "png":
					imageFormat = ImageFormat.Png;
					break;

				default:
					imageFormat = ImageFormat.Emf;
					break;
			}

			return imageFormat;
		}

		/// <summary>
		/// This Function resizes the given picture. 
		/// The passed picture is returned as a new picture of the passed width and height.
		/// </summary>
		/// <param name="b">The picture object of type System.Drawing.Image
		/// that should be resized.</param>
		/// <param name="nWidth">The new width of the picture.</param>
		/// <param name="nHeight">The new height of the picture.<param>
		/// <returns>Object of type System.Drawing.Image which is the passed picture
		/// but with the new size passed.</returns>		

		public static Image ResizeBitmap(Image b, int nWidth, int nHeight)
		{
			Bitmap bitmap = new Bitmap(nWidth, nHeight);
			using (Graphics graphics = Graphics.FromImage(bitmap))
				graphics.DrawImage(b, 0, 0, nWidth, nHeight);

			return bitmap;
		}

		/// <summary>
		/// This Function reads the picture from a given file name.
		/// This is used instead of the thumbnail function supplied by Image object.
		/// </summary>
		/// <param name="filePath">String containing the file name along with its complete path.</param>
		/// <param name="width">width of the thumbnail</param>
		/// <param name="height">height of the thumbnail</param>
		/// <returns>Returns the System.Drawing.Image that fits width and height</returns>

		public static Image GetPictureThumbnailSize(string filePath, int width, int height)
		{
			Image picture = Image.FromFile(filePath);
			Image thumbnail = GetPictureThumbnailSize(picture, width, height);

			// A resized thumbnail is a new picture, so the loaded one is released with its file.
			if (thumbnail != picture)
				picture.Dispose();

			return thumbnail;
		}

		/// <summary>
		/// This Function takes a picture, a width, and a height.
		/// It resizes the picture, if the size is different than the passed size,
		/// so that it fits the passed width and height.
		/// </summary>
		/// <param name="picture">object of type System.Drawing.Image that is
		/// to be resized by the Function.</param>
		/// <param name="width">Integer value representing the new width of the picture.</param>
		/// <param name="height">Integer value representing the new height of the picture.</param>
		/// <returns>Object of type System.Drawing.Image representing the resized picture.</returns>

		public static Image GetPictureThumbnailSize(Image picture, int width, int height)
		{
			int imgWidth = width;
			int imgHeight = height;

			decimal ratio = Convert.ToDecimal(picture.Width) / Convert.ToDecimal(picture.Height);

			if (picture.Width > width || picture.Height > height)
			{
				if (picture.Width > width && picture.Height <= height)
				{
					imgWidth = width;
					imgHeight = Convert.ToInt32(imgWidth / ratio);
				}
				else if (picture.Width <= width && picture.Height > height)
				{
					imgHeight = height;
					imgWidth = Convert.ToInt32(imgHeight * ratio);
				}
				else if (picture.Width > width && picture.Height > height)
				{
					if (picture.Width >= picture.Height)
					{
						imgWidth = width;
						imgHeight = Convert.ToInt32(imgWidth / ratio);

						if (imgHeight > height)
						{
							imgHeight = height;
							imgWidth = Convert.ToInt32(imgHeight * ratio);
						}
					}
					else if (picture.Height > picture.Width)
					{
						imgHeight = height;
						imgWidth = Convert.ToInt32(imgHeight * ratio);

						if (imgWidth > width)
						{
							imgWidth = width;
							imgHeight = Convert.ToInt32(imgWidth / ratio);
						}
					}
				}

				Bitmap bitMap = new Bitmap(imgWidth, imgHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

				bitMap.SetResolution(72, 72);  //default the resolution to 72 DPI

				using (Graphics graph = Graphics.FromImage(bitMap))
					graph.DrawImage(picture, 0, 0, imgWidth, imgHeight);

				// Save to memory
				MemoryStream memStream = new MemoryStream();
				bitMap.Save(memStream, System.Drawing.Imaging.ImageFormat.Jpeg);
				bitMap.Dispose();

				return ConvertByteArrayToImage(memStream.GetBuffer());
			}
			else
			{

				return picture;
			}
		}

		private static bool ThumbnailCallback()
		{
			return false;
		}

		#endregion
	}
}
