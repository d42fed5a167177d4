// Stand-in for the civil layer: how the corridor engine is running a subassembly.
namespace Autodesk.Civil.Runtime
{
    public enum CorridorMode
    {
        Layout,
        Design,
        FromLandXML,
    }
}
