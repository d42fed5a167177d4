// Stand-in for the word processor's COM interop: page settings.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("8CA9685E-EDAC-52D5-9389-33F432DD2BAF")]
    public interface PageSetup
    {
        WdOrientation Orientation { get; set; }
        float TopMargin { get; set; }
        float BottomMargin { get; set; }
        float LeftMargin { get; set; }
        float RightMargin { get; set; }
        float HeaderDistance { get; set; }
        float FooterDistance { get; set; }
    }
}
