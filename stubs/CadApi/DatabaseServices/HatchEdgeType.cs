// Stand-in for the host CAD program's API: the kinds of edge of a hatch loop.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum HatchEdgeType
    {
        Line = 1,
        CircularArc = 2,
        EllipticalArc = 3,
        Spline = 4,
    }
}
