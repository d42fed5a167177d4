// Stand-in for the civil layer: the standard query of a point group (which point numbers it includes).
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.Civil.DatabaseServices
{
    public class StandardPointGroupQuery
    {
        public StandardPointGroupQuery() { }

        /// <summary>Point numbers and ranges the group includes, e.g. "1,3,7-9".</summary>
        public string IncludeNumbers { get; set; } = string.Empty;

        /// <summary>The query as text.</summary>
        public string QueryString => "IncludeNumbers = " + IncludeNumbers;

        /// <summary>The numbers IncludeNumbers names, ranges spelled out; text that is no number or range is skipped.</summary>
        internal IEnumerable<uint> IncludedNumbers()
        {
            foreach (var part in (IncludeNumbers ?? string.Empty).Split(','))
            {
                var item = part.Trim();
                int dash = item.IndexOf('-');
                if (dash > 0
                    && uint.TryParse(item.Substring(0, dash).Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out uint from)
                    && uint.TryParse(item.Substring(dash + 1).Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out uint to))
                {
                    for (uint n = from; n <= to && n >= from; n++)
                        yield return n;
                }
                else if (uint.TryParse(item, NumberStyles.None, CultureInfo.InvariantCulture, out uint single))
                    yield return single;
            }
        }
    }
}
