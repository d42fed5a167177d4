namespace Lanvitec.Core.Extensions.IntExtensions
{
	/// <summary>
	/// Defines a class with argument checks for integer values.
	/// </summary>
	public static class ExtMethods
	{
		private const string ErrorStringZero = "The value cannot be zero.";
		private const string ErrorStringNotPositive = "The value must be greater than zero.";

		/// <summary>
		/// Throws <see cref="ArgumentOutOfRangeException"/> naming the parameter when the value is zero.
		/// </summary>
		public static void ThrowIfZero(this int value, string parameterName)
		{
			if (value == 0)
				throw new ArgumentOutOfRangeException(parameterName, value, ErrorStringZero);
		}

		/// <summary>
		/// Throws <see cref="ArgumentOutOfRangeException"/> naming the parameter when the value is
		/// zero or negative.
		/// </summary>
		public static void ThrowIfLessThanOrEqualToZero(this int value, string parameterName)
		{
			if (value <= 0)
				throw new ArgumentOutOfRangeException(parameterName, value, ErrorStringNotPositive);
		}
	}
}
