// Stand-in for the word processor's COM interop: the sections of a document.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("AB3E0FE0-B6CD-5643-B01C-FEEA23E6B27D")]
    public interface Sections : System.Collections.IEnumerable
    {
        Section this[int index] { get; }
    }
}
