// Stand-in for the host CAD program's COM interop: points as the COM interface passes them (arrays of doubles).
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.Interop.Common
{
    internal static class ComPoint
    {
        public static Point3d From(object point)
        {
            var a = (double[])point;
            return new Point3d(a[0], a[1], a.Length > 2 ? a[2] : 0);
        }

        public static double[] ToArray(Point3d p) => new[] { p.X, p.Y, p.Z };
    }
}
