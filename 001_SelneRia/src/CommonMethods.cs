/*
 * Provides two sets of static helpers: one fits an image into a fixed-size white canvas and saves
 * the result, the other computes SHA-1 digests and converts them between byte arrays and lowercase
 * hex text. CreateThumbnailImage builds on GetThumbnailImage, and ComputeHashString builds on
 * ComputeHash.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using Brivono.Utils;

namespace SelneRia
{
	public static class CommonMethods
	{
		public static Image GetThumbnailImage(Image OriginImage, int destWidth, int destHeight)
		{
			int resultW = 0, resultH = 0;
			int OriginWidth = OriginImage.Width;
			int OriginHeight = OriginImage.Height;

			// Only an image larger than the box in either dimension is scaled down; a smaller one
			// keeps its size and is centred, never enlarged.
			if (OriginWidth > destWidth || OriginHeight > destHeight)
			{
				// Cross-multiplying compares aspect ratios without floating point: 400x300 into
				// 100x100 gives 40000 > 30000, so width is bound to 100 and height becomes
				// 100*300/400 = 75.
				if (OriginWidth * destHeight > OriginHeight * destWidth)
				{
					resultW = destWidth;
					resultH = destWidth * OriginHeight / OriginWidth;
				}
				else
				{
					resultH = destHeight;
					resultW = destHeight * OriginWidth / OriginHeight;
				}
			}
			else
			{
				resultW = OriginWidth;
				resultH = OriginHeight;
			}

			// The canvas is always destWidth by destHeight, and the image is offset by half the
			// spare space on each axis, so the 100x75 case above is drawn at (0, 12).
			Bitmap bitmap = new Bitmap(destWidth, destHeight);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(Color.White);
				graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				graphics.DrawImage(OriginImage, new Rectangle((destWidth - resultW) / 2, (destHeight - resultH) / 2, resultW, resultH));
				graphics.Dispose();
			}

			return bitmap;
		}

		public static void CreateThumbnailImage(Image OriginImage, int destWidth, int destHeight, string fileName)
		{
			ImageFormat format = OriginImage.RawFormat;

			Bitmap bitmap = GetThumbnailImage(OriginImage, destWidth, destHeight) as Bitmap;
			EncoderParameters eps = new EncoderParameters();
			EncoderParameter ep = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
			eps.Param[0] = ep;

			try
			{
				ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
				ImageCodecInfo jpegICI = null;
				for (int x = 0; x < arrayICI.Length; x++)
				{
					// The first encoder described as JPEG is used at quality 100, so the file is
					// JPEG whatever the source format or file name; only without one is the
					// source's raw format used.
					if (arrayICI[x].FormatDescription.Equals("JPEG"))
					{
						jpegICI = arrayICI[x];
						break;
					}
				}

				if (jpegICI != null)
				{
					bitmap.Save(fileName, jpegICI, eps);
				}
				else
				{
					bitmap.Save(fileName, format);
				}
			}
			catch (System.Runtime.InteropServices.ExternalException ex)
			{
				throw new Exception("生成缩略图失败。", ex);
			}
			catch (Exception ex)
			{
				throw new Exception("生成缩略图失败。", ex);
			}
		}

		public static byte[] ComputeHash(byte[] data)
		{
			byte[] result = null;
			using (var hasher = new System.Security.Cryptography.SHA1Managed())
			{
				result = hasher.ComputeHash(data);
			}


			return result;
		}

		public static string ComputeHashString(byte[] data)
		{
			return BitConverter.ToString(ComputeHash(data)).Replace("-", "").ToLower();
		}

		/// <summary>
		/// Null or empty input gives null. Each pair of characters becomes one byte, so a trailing
		/// odd character is ignored and a non-hex pair makes byte.Parse throw FormatException.
		/// </summary>
		public static byte[] HashStringToBytes(string hashString)
		{
			if (string.IsNullOrEmpty(hashString))
				return null;

			byte[] result = new byte[hashString.Length / 2];

			for (int i = 0; i < result.Length; i++)
			{
				result[i] = byte.Parse(hashString.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
			}

			return result;
		}

		public static string HashStringFromBytes(byte[] hash)
		{
			return BitConverter.ToString(hash).Replace("-", "").ToLower();
		}
	}
}
