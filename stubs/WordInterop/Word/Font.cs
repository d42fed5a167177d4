// Stand-in for the word processor's COM interop: a font.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("BED72C65-9435-513B-A844-335F8F95BBDB")]
    public interface Font
    {
        float Size { get; set; }
    }
}
