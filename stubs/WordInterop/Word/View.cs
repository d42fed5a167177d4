// Stand-in for the word processor's COM interop: a window view.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("9AB68468-0CFE-563C-BED7-DBF8054F753B")]
    public interface View
    {
        WdViewType Type { get; set; }
    }
}
