// Stand-in for Telerik's flow documents: a table row.
namespace Telerik.Windows.Documents.Flow.Model
{
    public class TableRow : DocumentElementBase
    {
        public TableRow(RadFlowDocument document)
            : base(document)
        {
            Cells = new TableCellCollection(document);
        }

        public TableCellCollection Cells { get; }

        public Table Table { get; internal set; }

        /// <summary>Repeats the row at the top of every page the table runs onto.</summary>
        public bool RepeatOnEveryPage { get; set; }

        public bool CanSplit { get; set; } = true;
    }
}
