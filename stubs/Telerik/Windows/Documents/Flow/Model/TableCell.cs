// Stand-in for Telerik's flow documents: a table cell holding blocks.
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace Telerik.Windows.Documents.Flow.Model
{
    public class TableCell : DocumentElementBase
    {
        private int rowSpan = 1;
        private int columnSpan = 1;

        public TableCell(RadFlowDocument document)
            : base(document)
        {
            Blocks = new BlockCollection(document);
        }

        public BlockCollection Blocks { get; }

        public TableCellProperties Properties { get; } = new TableCellProperties();

        public int RowSpan
        {
            get => rowSpan;
            set => rowSpan = value < 1 ? 1 : value;
        }

        public int ColumnSpan
        {
            get => columnSpan;
            set => columnSpan = value < 1 ? 1 : value;
        }

        public TableWidthUnit PreferredWidth { get; set; }
    }
}
