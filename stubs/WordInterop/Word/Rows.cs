// Stand-in for the word processor's COM interop: rows of a table.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("48784782-E0E5-5F58-BE84-74507BDD5AD9")]
    public interface Rows
    {
        Row this[int index] { get; }
    }
}
