// Stand-in for Telerik's flow documents: the table-wide properties of a table style.
using Telerik.Documents.Common.Model;
using Telerik.Windows.Documents.Primitives;

namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public class TableProperties
    {
        public StyleProperty<Alignment> Alignment { get; } = new StyleProperty<Alignment>();
        public StyleProperty<ThemableColor> BackgroundColor { get; } = new StyleProperty<ThemableColor>();
        public StyleProperty<TableBorders> Borders { get; } = new StyleProperty<TableBorders>();
        public StyleProperty<Padding> TableCellPadding { get; } = new StyleProperty<Padding>();
        public StyleProperty<int?> RowBanding { get; } = new StyleProperty<int?>();
    }
}
