using System.Globalization;
using System.Threading;

namespace AeccHomePageInterop.UI
{
    /// <summary>
    /// The culture the start page shows its text in: the one the add-in's own resources are read in.
    /// </summary>
    public static class ResourceUtil
    {
        public static CultureInfo GetCultureInfo()
        {
            // The strings class follows the UI culture unless its Culture is set.
            return Resources.strings.Culture ?? Thread.CurrentThread.CurrentUICulture;
        }
    }
}
