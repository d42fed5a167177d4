// Stand-in for Telerik's flow documents: how a table sizes its columns.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public enum TableLayoutType
    {
        AutoFit,
        FixedWidth
    }
}
