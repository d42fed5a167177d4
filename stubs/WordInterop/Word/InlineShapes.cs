// Stand-in for the word processor's COM interop: inline shapes of a document.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("FCA17071-A1EA-5EF8-BF39-849E22A42C44")]
    public interface InlineShapes : System.Collections.IEnumerable
    {
        int Count { get; }
    }
}
