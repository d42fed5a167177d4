// Stand-in for the host CAD program's API: how a 3D polyline runs through its vertices.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum Poly3dType
    {
        SimplePoly = 0,
        QuadSplinePoly = 1,
        CubicSplinePoly = 2,
    }
}
