// Stand-in for Telerik's flow documents: a table of rows and cells.
using System;
using System.Linq;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace Telerik.Windows.Documents.Flow.Model
{
    public class Table : BlockBase
    {
        public Table(RadFlowDocument document)
            : base(document)
        {
            Rows = new TableRowCollection(this);
        }

        public TableRowCollection Rows { get; }

        public TableLayoutType LayoutType { get; set; } = TableLayoutType.AutoFit;

        public TableWidthUnit PreferredWidth { get; set; }

        public string StyleId { get; set; }

        public TableLooks Looks { get; set; }

        /// <summary>The number of grid columns: the widest row, counting column spans and cells spanned from rows above.</summary>
        public int GridColumnsCount => Rows.Count == 0 ? 0 : TableGrid.Build(this).Max(TableGrid.Width);
    }
}
