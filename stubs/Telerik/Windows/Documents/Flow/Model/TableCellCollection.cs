// Stand-in for Telerik's flow documents: the cells of a table row.
namespace Telerik.Windows.Documents.Flow.Model
{
    public class TableCellCollection : DocumentElementCollection<TableCell>
    {
        private readonly RadFlowDocument document;

        internal TableCellCollection(RadFlowDocument document)
        {
            this.document = document;
        }

        public TableCell AddTableCell()
        {
            var cell = new TableCell(document);
            Add(cell);
            return cell;
        }
    }
}
