using System;
using System.Text; 
using System.Text.RegularExpressions;


public static class FixupXamlContentForDotNetCore
{
    // ------------------- Public API --------------------
    public static string DoAllFixups(string xamlContent)
    {
        // Invisible characters are stripped first so the namespace and expression patterns that
        // follow match text that would otherwise be split by zero-width or non-breaking
        // characters.
        xamlContent = FixupInvisibleCharacters(xamlContent);
        // Each declaration is removed as a whole attribute; prefixes that used it elsewhere are
        // left as they are.
        xamlContent = FixupNamespaces(xamlContent);
        // VB expression fixes run last, after the markup has been cleaned of hidden characters.
        xamlContent = FixupVBScripts(xamlContent);
        return xamlContent;
    }

    private static string FixupInvisibleCharacters(string xamlContent)
    {
        // Remove unwanted invisible characters
        string pattern = @"[\u200B\u200C\u200D\u2060\uFEFF\u00A0]";
        return Regex.Replace(xamlContent, pattern, string.Empty);
    }

    public static string FixupNamespaces(string xamlContent)
    {
        // Remove the namespace declarations
        xamlContent = Regex.Replace(
            xamlContent,
            @"xmlns:\w+=""clr-namespace:System;assembly=System.ServiceModel""",
            string.Empty);

        xamlContent = Regex.Replace(
            xamlContent,
            @"xmlns:\w+=""clr-namespace:System;assembly=System.Runtime.WindowsRuntime""",
            string.Empty);

        xamlContent = Regex.Replace(
            xamlContent,
            @"xmlns:\w+=""clr-namespace:System;assembly=System.AddIn""",
            string.Empty);

        return xamlContent;
    }

    public static string FixupVBScripts(string xamlContent)
    {
        xamlContent = FixupEndingUnderscoreInVBScript(xamlContent);
        xamlContent = FixupConcatenationOperatorSpacing(xamlContent);
        return xamlContent;
    }

    /// <summary>
    /// Removes a trailing underscore (and its spacing) when it appears
    /// immediately before the closing square bracket of a VBScript expression.
    ///
    /// Example:
    /// nText = [ImportPaletteDataFile("C:/... /pipeNetworkPartsList.xml") _ ]
    /// becomes:
    /// nText = [ImportPaletteDataFile("C:/... /pipeNetworkPartsList.xml") ]
    /// </summary>
    private static string FixupEndingUnderscoreInVBScript(string xamlContent)
    {
        // Matches: [ something followed by space/_ before the ]
        string pattern = @"\[\s*([^\]]*?)\s+(_)\s*\]";
        // Only the captured expression is kept, so leading spaces after the opening bracket are
        // dropped as well as the trailing underscore.
        string replacement = "[$1]";
        return Regex.Replace(
            xamlContent,
            pattern,
            replacement,
            RegexOptions.Singleline);
    }

    /// <summary>
    /// Ensures spaces around &amp; within square-bracket expressions,
    /// but ignores those inside quotes (e.g. URLs or strings).
    ///
    /// Example:
    /// [Prop&amp;Data] > [Prop &amp; Data]
    /// ["https&amp;host"] stays unchanged.
    /// </summary>
    private static string FixupConcatenationOperatorSpacing(string xamlContent)
    {
        // Matches each bracketed run up to the first closing bracket, so nested brackets end the
        // match early.
        string pattern = @"\[([^\]]+)\]";

        return Regex.Replace(xamlContent, pattern, match =>
        {
            var inner = match.Groups[1].Value;
            var builder = new StringBuilder();

            bool insideQuote = false;

            for (int i = 0; i < inner.Length; i++)
            {
                char c = inner[i];

                if (c == '"')
                {
                    // Quote state resets per bracket match, so an unbalanced quote only affects
                    // the rest of that expression.
                    insideQuote = !insideQuote;
                    builder.Append(c);
                    continue;
                }

                // Fix & only when not inside a quoted string
                if (!insideQuote &&
                    i + 4 < inner.Length &&
                    inner.Substring(i, 5) == "&amp;")
                {
                    bool needsSpaceBefore = i > 0 && inner[i - 1] != ' ';
                    // No space is added at either edge of the brackets, so "[&amp;x]" becomes
                    // "[&amp; x]".
                    bool needsSpaceAfter = i + 5 < inner.Length && inner[i + 5] != ' ';

                    if (needsSpaceBefore)
                        builder.Append(' ');

                    builder.Append("&amp;");

                    if (needsSpaceAfter)
                        builder.Append(' ');

                    // Advances four here plus one from the loop, stepping over all five characters
                    // of the entity.
                    i += 4; // skip the rest of "&amp;"
                }
                else
                {
                    builder.Append(c);
                }
            }

            return "[" + builder.ToString() + "]";
        });
    }

}
