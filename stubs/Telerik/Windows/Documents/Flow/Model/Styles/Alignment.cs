// Stand-in for Telerik's flow documents: horizontal alignment of a paragraph or table.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public enum Alignment
    {
        Left,
        Center,
        Right,
        Justified
    }
}
