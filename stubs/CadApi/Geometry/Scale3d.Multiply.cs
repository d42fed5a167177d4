// Stand-in for the host CAD program's API: a scale multiplied by a factor.
namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Scale3d
    {
        public Scale3d MultiplyBy(double factor) => this * factor;
    }
}
