// Stand-in for the civil layer: the surface styles of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class SurfaceStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(SurfaceStyle);
    }
}
