/*
 * Strips a whitespace-separated trailing underscore from bracketed expressions in XAML text with
 * one regex replacement.
 */
using System.Text.RegularExpressions;

namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    public static class FixupExpressions
    {
        // replace "[stm.get_DisplayName _]" into "[stm.get_DisplayName]"
        public static string FixupVBScriptsInXamlContent(string xamlContent)
        {
            // Whitespace must precede the underscore, so "[a_]" is left unchanged, and the lazy
            // capture keeps that whitespace out of the group.
            string pattern = @"\[\s*([^\]]*?)\s+(_)\s*\]";
            string replacement = "[$1]";
            xamlContent = Regex.Replace(xamlContent, pattern, replacement, RegexOptions.Singleline);
            return xamlContent;
        }
    }
}
