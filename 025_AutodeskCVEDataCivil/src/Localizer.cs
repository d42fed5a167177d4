using System.Globalization;
using System.Resources;

namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Looks up the library's localized texts (item names, messages) by key; a key without text
	/// gives itself.
	/// </summary>
	internal static class Localizer
	{
		private static readonly ResourceManager Resources =
			new ResourceManager("Autodesk.CVE.Data.Civil.Strings", typeof(Localizer).Assembly);

		public static string Get(string key)
		{
			return Resources.GetString(key, CultureInfo.CurrentUICulture) ?? key;
		}
	}
}
