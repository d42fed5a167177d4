// Stand-in for Telerik's flow documents: line style of a border.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public enum BorderStyle
    {
        None,
        Single,
        Dotted,
        Dashed,
        Double
    }
}
