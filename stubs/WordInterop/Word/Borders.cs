// Stand-in for the word processor's COM interop: borders of a cell range.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("9CD8CE1D-EB3C-5459-BA98-8299184E9DE3")]
    public interface Borders
    {
        Border this[WdBorderType index] { get; }
    }
}
