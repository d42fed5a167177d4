// Stand-in for the civil layer's COM interop: a civil object as the COM interface sees it.

namespace Autodesk.AECC.Interop.Land
{
    public interface IAeccEntity
    {
        string Handle { get; }
        long ObjectID { get; }
        string Name { get; set; }
    }
}
