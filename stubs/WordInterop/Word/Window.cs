// Stand-in for the word processor's COM interop: a document window.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("11481415-38B6-5017-A25D-55ACB0B4F469")]
    public interface Window
    {
        View View { get; }
    }
}
