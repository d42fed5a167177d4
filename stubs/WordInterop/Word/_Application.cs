// Stand-in for the word processor's COM interop: the application interface.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("1A60FC39-707B-5D95-94E5-A96A178F76EE")]
    public interface _Application
    {
        void Quit(object saveChanges = null, object originalFormat = null, object routeDocument = null);
    }
}
