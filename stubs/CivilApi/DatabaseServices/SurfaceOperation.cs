// Stand-in for the civil layer: one step of a TIN surface's definition.
namespace Autodesk.Civil.DatabaseServices
{
    public abstract class SurfaceOperation
    {
        internal SurfaceOperation() { }
    }
}
