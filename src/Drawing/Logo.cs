using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PiconCreator.Drawing
{
	public static class Logo
	{
		/// <summary>
		/// The one blank logo, transparent and of the default output size. A service without a
		/// file in the picon folder shows it, and saving it deletes the file.
		/// </summary>
		public static readonly Image Empty = new Bitmap(100, 60);

		/// <summary>
		/// A new image, scaled with its aspect ratio kept to fit inside the size.
		/// </summary>
		public static Bitmap Resize(Image image, Size size)
		{
			var scale = Math.Min((double)size.Width / image.Width, (double)size.Height / image.Height);
			var width = Math.Max(1, (int)Math.Round(image.Width * scale));
			var height = Math.Max(1, (int)Math.Round(image.Height * scale));
			var result = new Bitmap(width, height);
			using (var graphics = Graphics.FromImage(result))
			{
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				graphics.DrawImage(image, 0, 0, width, height);
			}
			return result;
		}

		/// <summary>
		/// A new transparent image of exactly the size, with the image centred on it.
		/// </summary>
		public static Bitmap Fill(Image image, Size size)
		{
			var result = new Bitmap(size.Width, size.Height);
			using (var graphics = Graphics.FromImage(result))
			{
				graphics.DrawImage(image, (size.Width - image.Width) / 2, (size.Height - image.Height) / 2, image.Width, image.Height);
			}
			return result;
		}
	}
}
