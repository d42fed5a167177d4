// Stand-in for the word processor's COM interop: the document interface.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("F68D437B-5FBD-55FC-A403-E583A4933F16")]
    public interface _Document
    {
        void Close(object saveChanges = null, object originalFormat = null, object routeDocument = null);
    }
}
