namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Gives an enum value the number the scene format stores for it.
	/// </summary>
	internal static class EnumExtensions
	{
		/// <summary>The value's number within its enum.</summary>
		public static int AsUniqueNumber(this Enum value)
		{
			return Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
