/*
 * Checks user-entered code names for forbidden characters. ParseCodes splits a string of several
 * codes on commas and spaces, treating a double-quoted run as one code.
 * ScanInvalidCharsForMultiCodes runs ScanInvalidChars on each piece and joins the hits.
 */
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public static class CodeValidator
    {
        /// <summary>
        /// Returns each forbidden character present in code once, in INVALID_CHARS order; for
        /// example "a!b!(" gives ['!', '('].
        /// </summary>
        public static char[] ScanInvalidChars(string code)
        {
            return INVALID_CHARS.Where(c => code.Contains(c)).ToArray();
        }

        public static char[] ScanInvalidCharsForMultiCodes(string codes)
        {
            // Hits from different codes are simply concatenated, so "a! b!" yields ['!', '!'].
            var ret = new char[0];
            foreach (var code in ParseCodes(codes))
            {
                var chars = ScanInvalidChars(code);
                if (chars.Length > 0)
                    ret = ret.Concat(chars).ToArray();
            }
            return ret;
        }

        public static List<string> ParseCodes(string codes)
        {
            var result = new List<string>();
            var begin = 0;
            var inQuote = false;
            for (int i = 0, length = codes.Length; i != length; i++)
            {
                var quote = codes[i] == DOUBLE_QUOTE;
                var delim = DELIMITERS.Contains(codes[i]);
                if (quote || delim)
                {
                    if (quote)
                        inQuote = !inQuote;
                    // A quote always ends the current token, while a delimiter ends it only
                    // outside quotes, so a,"b c",d splits into a, b c and d with the quotes
                    // dropped; zero-length pieces are skipped.
                    if (!delim || !inQuote)
                    {
                        var end = i - begin;
                        if (end > 0)
                            result.Add(codes.Substring(begin, end));
                        begin = i + 1;
                    }
                }
            }
            if (begin < codes.Length)
                result.Add(codes.Substring(begin, codes.Length - begin));
            return result;
        }

        private static readonly char DOUBLE_QUOTE = '"';

        private static readonly char[] DELIMITERS = new[] { ',', ' ' };

        private static readonly char[] INVALID_CHARS = new[] { '`', '~', '!', '@', '#',
            '$', '%', '^', '&', '*', '(', ')', '=', '[', ']', '{', '}', '\\',
            '|', ':', ';', '\'', ',', '<', '>', '/', '?', '\t' };
    }
}
