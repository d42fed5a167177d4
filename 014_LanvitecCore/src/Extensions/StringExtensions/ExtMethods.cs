namespace Lanvitec.Core.Extensions.StringExtensions
{
	/// <summary>
	/// Defines a class with extension methods for strings.
	/// </summary>
	public static class ExtMethods
	{
		/// <summary>
		/// Evaluates if the string is null or has no characters.
		/// </summary>
		public static bool IsNullOrEmpty(this string value)
		{
			return string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// Evaluates if the string holds at least one character; null counts as empty.
		/// </summary>
		public static bool IsNotEmpty(this string value)
		{
			return !string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// Returns the string with the specified number of tab characters in front of it.
		/// </summary>
		/// <param name="value">The string to indent.</param>
		/// <param name="count">The number of tabs to prepend.</param>
		public static string PrependWithTabs(this string value, int count)
		{
			return new string('\t', count) + value;
		}

		/// <summary>
		/// Appends the string as one line to the target file, creating the file if it does not exist.
		/// </summary>
		/// <param name="value">The line to write.</param>
		/// <param name="fileInfo">The <see cref="FileInfo"/> instance to write the line to.</param>
		public static void ToFile(this string value, FileInfo fileInfo)
		{
			// Appending lets a collection be written line by line through this method.
			using (StreamWriter writer = fileInfo.AppendText())
			{
				writer.WriteLine(value);
			}
			fileInfo.Refresh();
		}
	}
}
