// Stand-in for the host CAD program's API: a table style and its named cell styles.
using System.Collections.Specialized;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class TableStyle : DBObject
    {
        public TableStyle() { }

        public string Name { get; set; } = string.Empty;

        public StringCollection CellStyles { get; } = new StringCollection { "_TITLE", "_HEADER", "_DATA" };
    }
}
