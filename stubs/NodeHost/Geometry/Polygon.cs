// Stand-in for the visual-programming host's geometry library: a closed chain of lines.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class Polygon : PolyCurve
    {
        internal Polygon(IList<Point> points)
            : base(Edges(points))
        {
            Points = points.ToArray();
        }

        public Point[] Points { get; }

        public Point[] Corners() => Points.ToArray();

        public Point Center() => Point.ByCoordinates(Points.Average(p => p.X), Points.Average(p => p.Y), Points.Average(p => p.Z));

        public static Polygon ByPoints(IEnumerable<Point> points) => new Polygon(points.ToList());

        private static IEnumerable<Curve> Edges(IList<Point> pts)
        {
            for (int i = 0; i < pts.Count; i++)
            {
                var a = pts[i];
                var b = pts[(i + 1) % pts.Count];
                if (a.DistanceTo(b) > 1e-9)
                    yield return new Line(a, b);
            }
        }

        internal override Geometry TransformedBy(CoordinateSystem cs) => new Polygon(Points.Select(cs.Apply).ToList());
    }
}
