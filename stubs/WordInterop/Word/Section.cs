// Stand-in for the word processor's COM interop: a section.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("14E6BDE5-2169-550E-A887-93B4EDDD6BC0")]
    public interface Section
    {
        PageSetup PageSetup { get; }
        HeadersFooters Headers { get; }
        HeadersFooters Footers { get; }
    }
}
