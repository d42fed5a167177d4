using System.Drawing;

namespace Lanvitec.Core.Extensions.ByteArrayExtensions
{
	/// <summary>
	/// Defines a class with extension methods for byte arrays.
	/// </summary>
	public static class ExtMethods
	{
		/// <summary>
		/// Decodes the bytes of an encoded image (PNG, JPEG, ...) into an <see cref="Image"/>.
		/// </summary>
		/// <param name="value">The encoded image bytes.</param>
		public static Image ToImage(this byte[] value)
		{
			// The stream stays open: the image reads from it for as long as the image lives.
			return Image.FromStream(new MemoryStream(value));
		}
	}
}
