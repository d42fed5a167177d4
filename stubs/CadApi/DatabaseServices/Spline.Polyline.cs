// Stand-in for the host CAD program's API: a spline turned into a polyline through points along it.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Spline
    {
        // Points taken along the spline for each control point.
        private const int SamplesPerControlPoint = 8;

        /// <summary>A polyline (straight segments) through points along the spline; the arcs option is not used here.</summary>
        public Curve ToPolyline(bool convertAsArcs, bool tolerance)
        {
            var polyline = new Polyline();
            int n = System.Math.Max(2, NumControlPoints * SamplesPerControlPoint);
            for (int i = 0; i <= n; i++)
            {
                var p = GetPointAtParameter(StartParam + (EndParam - StartParam) * i / n);
                polyline.AddVertexAt(i, new Point2d(p.X, p.Y), 0.0, 0.0, 0.0);
            }
            polyline.Elevation = GetPointAtParameter(StartParam).Z;
            polyline.SetPropertiesFrom(this);
            return polyline;
        }
    }
}
