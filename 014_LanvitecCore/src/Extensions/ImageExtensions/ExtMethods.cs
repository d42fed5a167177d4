using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using Lanvitec.Core.Extensions.ByteArrayExtensions;

namespace Lanvitec.Core.Extensions.ImageExtensions
{
	public static class ExtMethods
	{
		#region GENERAL IMAGE UTILITIES

		/// <summary>
		/// Converts an image to a byte array based on its native <see cref="ImageFormat"/> parameter setting.
		/// </summary>
		/// <param name="value">The image to convert to a byte array.</param>
		/// <returns>A byte array representation of the image.</returns>
		public static byte[] ToByteArray(this Image value)
		{
			// RawFormat is the format the image was decoded from, so a loaded JPEG is re-encoded
			// as JPEG.
			return value.ToByteArray(value.RawFormat);
		}

		/// <summary>
		/// Converts an image to a byte array based the provided <see cref="ImageFormat"/> parameter.
		/// </summary>
		/// <param name="value">The image to convert to a byte array.</param>
		/// <param name="format">A <see cref="ImageFormat"/> enumeration value defining the image format that defines the conversion process.</param>
		/// <returns>A byte array representation of the image converted to the targeted image format.</returns>
		public static byte[] ToByteArray(this Image value, ImageFormat format)
		{
			byte[] result;

			try
			{
				using (var stream = new MemoryStream())
				{
					value.Save(stream, format);
					// ToArray copies only the bytes written, not the stream's whole internal
					// buffer.
					result = stream.ToArray();
				}
			}
			catch
			{
				throw;
			}

			return result;
		}

		/// <summary>
		/// Adds a bordered color area around the given <see cref="Image"/> parameter based on the
		/// target parameters provided.
		/// </summary>
		/// <param name="image">The image to add the target border to.</param>
		/// <param name="borderWidth">The integer defining the total border width to add around the image.</param>
		/// <param name="color">A <see cref="Color"/> enumerated value defining the border color as represented
		/// by a preset color value.</param>
		/// <returns>An <see cref="Image"/> instance with the added border.</returns>
		public static Image AppendBorder(this Image image, int borderWidth, Color color)
		{
			// The border is added on every side, so a 100x50 image with borderWidth 5 becomes
			// 110x60.
			var size = new Size(image.Width + borderWidth * 2, image.Height + borderWidth * 2);
			var bitmap = new Bitmap(size.Width, size.Height);
			using (var g = Graphics.FromImage(bitmap))
			{
				// Clear paints the whole canvas in the border color; the image drawn next covers
				// all but the outer band of borderWidth pixels.
				g.Clear(color);
				g.DrawImage(image, new Point(borderWidth, borderWidth));
				g.Dispose();
			}
			return bitmap;
		}
        #endregion

        #region WIDTH / HEIGHT NORMALIZATION UTILITIES

        /// <summary>
        /// Resize the image to the specified height, maintaining the aspect ratio.
        /// </summary>
        /// <param name="value">The image to resize.</param>
        /// <param name="targetHeight">The target height to resize the image to.</param>
        public static Image ResizeToHeight(this Image value, int targetHeight)
        {
            Image originalImage;
            // The image is decoded again from its own bytes, so the caller's instance is only
            // read.
            byte[] bytes = value.ToByteArray();

            originalImage = Image.FromStream(new MemoryStream(bytes));

            // Never enlarges: a target taller than the source is clamped to the source height.
            if (originalImage.Height < targetHeight)
            {
                targetHeight = originalImage.Height;
            }

            // Width scales by the same ratio and truncates, e.g. 800x600 to height 300 gives 800 *
            // 0.5 = 400.
            int targetWidth = (int)((float)originalImage.Width * ((float)targetHeight / (float)originalImage.Height));

            Image image;

            image = Image.FromStream(new MemoryStream(bytes));

            // Format32bppRgb holds no alpha channel, so transparent areas do not stay transparent.
            Bitmap newImage = new Bitmap(targetWidth, targetHeight, PixelFormat.Format32bppRgb);
            Graphics g = Graphics.FromImage(newImage);

            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.High;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.DrawImage(image, new Rectangle(0, 0, targetWidth, targetHeight), 0, 0, originalImage.Width, originalImage.Height, GraphicsUnit.Pixel);

            MemoryStream ms2 = new MemoryStream();

            var codecs = ImageCodecInfo.GetImageEncoders();
            var encoderParameters = new EncoderParameters(1);
            // Quality 100 is passed to the encoder at index 1 of the installed encoder list.
            encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);

            newImage.Save(ms2, codecs[1], encoderParameters);

            originalImage.Dispose();
            image.Dispose();
            newImage.Dispose();
            g.Dispose();

            // The result is decoded from the buffer of the encoded stream.
            return ms2.GetBuffer().ToImage();
        }

        /// <summary>
        /// Resizes the image to the specified width, maintaining the aspect ratio.
        /// </summary>
        /// <param name="value">The image to resize.</param>
        /// <param name="targetWidth">The target width to resize the image to.</param>
        public static Image ResizeToWidth(this Image value, int targetWidth)
        {
            Image originalImage;
            byte[] bytes = value.ToByteArray();

            originalImage = Image.FromStream(new MemoryStream(bytes));

            // Never enlarges: a target wider than the source is clamped to the source width.
            if (originalImage.Width < targetWidth)
            {
                targetWidth = originalImage.Width;
            }

            // Height scales by the same ratio and truncates, e.g. 800x600 to width 400 gives 600 *
            // 0.5 = 300.
            int targetHeight = (int)((float)originalImage.Height * ((float)targetWidth / (float)originalImage.Width));

            Image image;

            image = Image.FromStream(new MemoryStream(bytes));

            Bitmap newImage = new Bitmap(targetWidth, targetHeight, PixelFormat.Format32bppRgb);
            Graphics g = Graphics.FromImage(newImage);

            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.High;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.DrawImage(image, new Rectangle(0, 0, targetWidth, targetHeight), 0, 0, originalImage.Width, originalImage.Height, GraphicsUnit.Pixel);

            MemoryStream ms2 = new MemoryStream();

            var codecs = ImageCodecInfo.GetImageEncoders();
            var encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);

            newImage.Save(ms2, codecs[1], encoderParameters);

            originalImage.Dispose();
            image.Dispose();
            newImage.Dispose();
            g.Dispose();

            return ms2.GetBuffer().ToImage();
        }
        #endregion
    }
}
