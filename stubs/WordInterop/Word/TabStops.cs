// Stand-in for the word processor's COM interop: tab stops.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("982C8C6A-ABC7-5864-86E4-72727072FDA5")]
    public interface TabStops
    {
        void ClearAll();
        object Add(float position, object alignment = null, object leader = null);
    }
}
