// Stand-in for the IFC interop framework: the spatial element (site, facility) exported objects are placed in.
namespace Autodesk.Aec.Ifc.Interop
{
    public abstract class OpSpatialContainerBase
    {
    }
}
