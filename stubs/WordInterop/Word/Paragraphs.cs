// Stand-in for the word processor's COM interop: paragraphs of a range.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("B57B9DF7-DBCE-5CC4-A3B9-0585052648AA")]
    public interface Paragraphs
    {
        TabStops TabStops { get; set; }
    }
}
