// Stand-in for Telerik's flow documents: the properties of a table cell or a table style's cells.
using Telerik.Documents.Common.Model;

namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public class TableCellProperties
    {
        public StyleProperty<ThemableColor> BackgroundColor { get; } = new StyleProperty<ThemableColor>();
        public StyleProperty<VerticalAlignment> VerticalAlignment { get; } = new StyleProperty<VerticalAlignment>();
    }
}
