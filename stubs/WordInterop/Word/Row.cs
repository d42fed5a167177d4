// Stand-in for the word processor's COM interop: a table row.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("95977A7D-7505-5D65-AAC1-EC0E5F60CFA3")]
    public interface Row
    {
        int HeadingFormat { get; set; }
        Borders Borders { get; }
    }
}
