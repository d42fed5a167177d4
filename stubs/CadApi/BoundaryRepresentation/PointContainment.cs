// Stand-in for the host CAD program's API: where a point lies against a bounded body.
namespace Autodesk.AutoCAD.BoundaryRepresentation
{
    public enum PointContainment
    {
        Inside = 0,
        OnBoundary = 1,
        Outside = 2,
    }
}
