// Stand-in for Telerik's document processing: page orientation.
namespace Telerik.Windows.Documents.Model
{
    public enum PageOrientation
    {
        Portrait,
        Landscape,
        Rotate180,
        Rotate270
    }
}
