using System.Globalization;

namespace Autodesk.AutoCAD.DynamoApp
{
    /// <summary>The language the node host and the player show, from the host program's UI culture.</summary>
    internal static class LocaleManager
    {
        /// <summary>The language as culture name ("en-US"); an invariant UI culture gives "en-US".</summary>
        public static string GetLanguageISOCode()
        {
            var culture = CultureInfo.CurrentUICulture;
            return string.IsNullOrEmpty(culture.Name) ? "en-US" : culture.Name;
        }
    }
}
