// Stand-in for the civil layer's COM interop: the open drawings as the civil COM interface sees them.
using System.Collections;

namespace Autodesk.AECC.Interop.UiLand
{
    public interface IAeccDocuments : IEnumerable
    {
        int Count { get; }
        AeccDocument Item(object index);
    }
}
