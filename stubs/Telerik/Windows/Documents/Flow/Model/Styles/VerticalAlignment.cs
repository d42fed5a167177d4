// Stand-in for Telerik's flow documents: vertical alignment of a table cell's content.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom
    }
}
