// Stand-in for the civil layer: the kinds of surface slope label.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SurfaceSlopeLabelType
    {
        OnePoint,
        TwoPoint,
    }
}
