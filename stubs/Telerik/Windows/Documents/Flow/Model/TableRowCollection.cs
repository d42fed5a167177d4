// Stand-in for Telerik's flow documents: the rows of a table.
namespace Telerik.Windows.Documents.Flow.Model
{
    public class TableRowCollection : DocumentElementCollection<TableRow>
    {
        private readonly Table table;

        internal TableRowCollection(Table table)
        {
            this.table = table;
        }

        public TableRow AddTableRow()
        {
            var row = new TableRow(table.Document);
            Add(row);
            return row;
        }

        public override void Add(TableRow item)
        {
            item.Table = table;
            base.Add(item);
        }

        public override void Insert(int index, TableRow item)
        {
            item.Table = table;
            base.Insert(index, item);
        }
    }
}
