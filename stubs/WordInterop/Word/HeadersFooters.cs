// Stand-in for the word processor's COM interop: the headers or footers of a section.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("31F7D217-BF64-5663-BA5B-F11CB4CAF502")]
    public interface HeadersFooters
    {
        HeaderFooter this[WdHeaderFooterIndex index] { get; }
    }
}
