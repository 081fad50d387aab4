/*
 * Turns an article reference into a string usable as a file name, and loads an image file scaled
 * to fit a box with its aspect ratio kept, returning it as an independent in-memory JPEG image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.IO;

using SOLRELIO;

using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Core
{
	public static class ImageHelper
	{
		public static string GetImageFullName(string refArticle)
		{
			return string.Empty;
		}

		/// <summary>
		/// Swaps each of the characters \ / : * ? " &lt; &gt; | for a dash, so "A/B:1" becomes
		/// "A-B-1".
		/// </summary>
		public static string GetImageBaseName(string refArticle)
		{
			StringBuilder result = new StringBuilder();
			foreach (char c in refArticle)
				if ("\\/:*?\"<>|".IndexOf(c) >= 0)
					result.Append('-');
				else
					result.Append(c);
			return result.ToString();
		}

		public static Image GetAndResizeImage(string imagePath, int maxWidth, int maxHeight, bool onlyResizeIfLarger)
		{
			using (Image img = Image.FromFile(imagePath)) {
				img.RotateFlip(RotateFlipType.Rotate180FlipNone);
				img.RotateFlip(RotateFlipType.Rotate180FlipNone);

				if (onlyResizeIfLarger) {
					if (img.Width <= maxWidth) maxWidth = img.Width;
					if (img.Height <= maxHeight) maxHeight = img.Height;
				}

				// Width is tried first, then height is capped. Example: an 800x600 image in a
				// 400x400 box gives 400x300, and with onlyResizeIfLarger a 200x100 image stays
				// 200x100.
				int iWidth = maxWidth;
				int iHeight = img.Height * maxWidth / img.Width;
				if (iHeight > maxHeight) {
					iWidth = img.Width * maxHeight / img.Height;
					iHeight = maxHeight;
				}

				using (Image bmp = img.GetThumbnailImage(iWidth, iHeight, null, new IntPtr()))
				using (MemoryStream msImg = new MemoryStream()) {
					bmp.Save(msImg, ImageFormat.Jpeg);
					// The image reads its stream for as long as it lives, so it gets a copy of its own.
					return Image.FromStream(new MemoryStream(msImg.ToArray()));
				}
			}
		}
	}
}
