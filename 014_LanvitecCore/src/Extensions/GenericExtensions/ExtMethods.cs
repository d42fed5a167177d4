namespace Lanvitec.Core.Extensions.GenericExtensions
{
	/// <summary>
	/// Defines a class with argument checks for values of any type.
	/// </summary>
	public static class ExtMethods
	{
		private const string ErrorStringEmpty = "The value cannot be empty.";

		/// <summary>
		/// Throws <see cref="ArgumentNullException"/> naming the parameter when the value is null.
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <param name="parameterName">The name of the parameter holding the value.</param>
		public static void ThrowIfNull<T>(this T value, string parameterName)
		{
			// A value type is never null, so only references and empty nullables throw.
			if (value == null)
				throw new ArgumentNullException(parameterName);
		}

		/// <summary>
		/// Throws <see cref="ArgumentNullException"/> when the string is null and
		/// <see cref="ArgumentException"/> when it is empty, naming the parameter.
		/// </summary>
		/// <param name="value">The string to check.</param>
		/// <param name="parameterName">The name of the parameter holding the string.</param>
		public static void ThrowIfNullOrEmpty(this string value, string parameterName)
		{
			value.ThrowIfNull(parameterName);

			if (value.Length == 0)
				throw new ArgumentException(ErrorStringEmpty, parameterName);
		}
	}
}
