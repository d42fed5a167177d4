using System.Globalization;
using System.Resources;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Looks up the library's localized message texts by key; a key without text gives itself.
    /// </summary>
    internal static class Localizer
    {
        private static readonly ResourceManager Resources =
            new ResourceManager("Autodesk.CVE.Data.Vesper.Strings", typeof(Localizer).Assembly);

        public static string Get(string key)
        {
            return Resources.GetString(key, CultureInfo.CurrentUICulture) ?? key;
        }
    }
}
