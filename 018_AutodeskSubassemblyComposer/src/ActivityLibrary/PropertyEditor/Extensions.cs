/*
 * String helper that collapses every run of commas into one, so a,,,b becomes a,b; null or empty
 * input yields an empty string.
 */
using System.Text.RegularExpressions;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    public static class Extensions
    {
        private static readonly Regex regex = new Regex(@",+");

        public static string DeleteRepeatCommas(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            return regex.Replace(str, ",");
        }
    }
}
