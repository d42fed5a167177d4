namespace Lanvitec.Core.Extensions.DoubleExtensions
{
	/// <summary>
	/// Defines a class with extension methods for double values.
	/// </summary>
	public static class ExtMethods
	{
		/// <summary>
		/// Evaluates if the value lies between the lower and the upper bound.
		/// </summary>
		/// <param name="value">The value to evaluate.</param>
		/// <param name="lower">The lower bound.</param>
		/// <param name="upper">The upper bound.</param>
		/// <param name="inclusive">True to count a value equal to a bound as between.</param>
		public static bool IsBetween(this double value, double lower, double upper, bool inclusive)
		{
			return inclusive
				? value >= lower && value <= upper
				: value > lower && value < upper;
		}
	}
}
