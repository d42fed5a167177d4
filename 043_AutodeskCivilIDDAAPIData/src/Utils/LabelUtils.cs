using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.API.Data.Utils
{
    public static class LabelUtils
    {
        /// <summary>
        /// The label with the lowest suffix " (n)", n from 1, that is not taken; the label is cut
        /// so that label and suffix fit in maxLength characters. For example "Storm" with "Storm"
        /// and "Storm (1)" taken gives "Storm (2)".
        /// </summary>
        public static string GetUniqueLabel(string label, ISet<string> takenLabels, int maxLength)
        {
            label ??= string.Empty;
            if (label.Length > maxLength)
            {
                label = label.Substring(0, maxLength);
            }
            if (!takenLabels.Contains(label))
            {
                return label;
            }
            for (int n = 1; ; n++)
            {
                var suffix = $" ({n})";
                var stem = label.Length + suffix.Length > maxLength ? label.Substring(0, maxLength - suffix.Length) : label;
                var candidate = stem + suffix;
                if (!takenLabels.Contains(candidate))
                {
                    return candidate;
                }
            }
        }
    }
}
