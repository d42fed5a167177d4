// Stand-in for the host CAD program's API: builds a changed copy of a drawing's summary.
using System;
using System.Collections;
using System.Globalization;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class DatabaseSummaryInfoBuilder
    {
        public DatabaseSummaryInfoBuilder() : this(new DatabaseSummaryInfo()) { }

        public DatabaseSummaryInfoBuilder(DatabaseSummaryInfo info)
        {
            Title = info.Title;
            Subject = info.Subject;
            Author = info.Author;
            Keywords = info.Keywords;
            Comments = info.Comments;
            LastSavedBy = info.LastSavedBy;
            RevisionNumber = info.RevisionNumber;
            HyperlinkBase = info.HyperlinkBase;
            foreach (var kv in info.CustomPropertyTable)
                CustomPropertyTable.Add(kv.Key, kv.Value);
        }

        public string Title { get; set; }
        public string Subject { get; set; }
        public string Author { get; set; }
        public string Keywords { get; set; }
        public string Comments { get; set; }
        public string LastSavedBy { get; set; }
        public string RevisionNumber { get; set; }
        public string HyperlinkBase { get; set; }
        public IDictionary CustomPropertyTable { get; } = new Hashtable(StringComparer.OrdinalIgnoreCase);

        public DatabaseSummaryInfo ToDatabaseSummaryInfo()
        {
            var info = new DatabaseSummaryInfo
            {
                Title = Title ?? string.Empty,
                Subject = Subject ?? string.Empty,
                Author = Author ?? string.Empty,
                Keywords = Keywords ?? string.Empty,
                Comments = Comments ?? string.Empty,
                LastSavedBy = LastSavedBy ?? string.Empty,
                RevisionNumber = RevisionNumber ?? string.Empty,
                HyperlinkBase = HyperlinkBase ?? string.Empty,
            };
            foreach (DictionaryEntry kv in CustomPropertyTable)
                info.CustomPropertyTable[Convert.ToString(kv.Key, CultureInfo.InvariantCulture)] = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
            return info;
        }
    }
}
