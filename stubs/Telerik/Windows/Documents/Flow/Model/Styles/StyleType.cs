// Stand-in for Telerik's flow documents: what a style applies to.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public enum StyleType
    {
        Paragraph,
        Character,
        Table,
        Numbering
    }
}
