// Stand-in for Telerik's flow documents: the view a document opens in.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public enum DocumentViewType
    {
        PrintLayout,
        Normal
    }
}
