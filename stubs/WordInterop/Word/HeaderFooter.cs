// Stand-in for the word processor's COM interop: a header or footer.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("5D3E44A6-5E5C-5E8B-98F4-6C5C373CCB60")]
    public interface HeaderFooter
    {
        Range Range { get; }
    }
}
