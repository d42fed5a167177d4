// Stand-in for the word processor's COM interop: a border.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("E35378B5-39CD-5530-813C-EE2D050335B5")]
    public interface Border
    {
        bool Visible { get; set; }
    }
}
