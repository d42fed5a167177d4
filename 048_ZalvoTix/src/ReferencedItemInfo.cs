/*
 * Turns an SDK reference into plain values: a hexadecimal reference id, the suggested workspace
 * path of the referenced item, and whether it needs fixing.
 */
using Autodesk.DesktopConnector.API;

namespace ZalvoTix
{
    public class ReferencedItemInfo
    {
        public string ReferenceId { get; private set; }
        public string SuggestedPath { get; private set; }

        public bool NeedsFixing { get; private set; }

        /// <summary>
        /// Example: "255" becomes "FF"; text that does not parse as a long is returned unchanged.
        /// </summary>
        private static string FromDecimalToHex(string value)
        {
            long number;
            if (!long.TryParse(value, out number))
            {
                return value;
            }
            return number.ToString("X");
        }

        public ReferencedItemInfo(ReferencedItem referencedItem)
        {
            this.ReferenceId = FromDecimalToHex(referencedItem.ReferenceId);
            // A reference with no resolved item gets an empty suggested path.
            this.SuggestedPath = referencedItem.Item != null ? referencedItem.Item.WorkspacePath : string.Empty;
            this.NeedsFixing = referencedItem.NeedsFixing;
        }

        /// <summary>
        /// Takes an id that is already hexadecimal, so no conversion is done.
        /// </summary>
        public ReferencedItemInfo(string hexId, string suggestedPath, bool needsFixing)
        {
            this.ReferenceId = hexId;
            this.SuggestedPath = suggestedPath;
            this.NeedsFixing = needsFixing;
        }
    }
}
