// Stand-in for the host CAD program's API: a drawing's summary (title, author, custom properties).
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class DatabaseSummaryInfo
    {
        public DatabaseSummaryInfo() { }

        /// <summary>
        /// Settable here; the host's class is changed only through DatabaseSummaryInfoBuilder.
        /// </summary>
        public string Title { get; set; } = string.Empty;
        public string Subject { get; set; } = string.Empty;
        public string Author { get; set; } = string.Empty;
        public string Keywords { get; set; } = string.Empty;
        public string Comments { get; set; } = string.Empty;
        public string LastSavedBy { get; set; } = string.Empty;
        public string RevisionNumber { get; set; } = string.Empty;
        public string HyperlinkBase { get; set; } = string.Empty;

        /// <summary>Custom properties by name (kept in the drawing file).</summary>
        public Dictionary<string, string> CustomPropertyTable { get; set; } = new Dictionary<string, string>();

        public IDictionaryEnumerator CustomProperties => new Hashtable(CustomPropertyTable).GetEnumerator();

        internal DatabaseSummaryInfo Copy()
        {
            var copy = (DatabaseSummaryInfo)MemberwiseClone();
            copy.CustomPropertyTable = new Dictionary<string, string>(CustomPropertyTable);
            return copy;
        }
    }
}
