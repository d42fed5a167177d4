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

        /// <summary>The points where edges that are not neighbours cross, in plan.</summary>
        public Point[] SelfIntersections()
        {
            var result = new System.Collections.Generic.List<Point>();
            int n = Points.Length;
            // A closing point repeating the first is the same corner, not another edge.
            if (n > 3 && Points[0].DistanceTo(Points[n - 1]) < 1e-9)
                n--;
            for (int i = 0; i < n; i++)
                for (int j = i + 2; j < n; j++)
                {
                    if (i == 0 && j == n - 1)
                        continue;
                    Point a = Points[i], b = Points[(i + 1) % n], c = Points[j], d = Points[(j + 1) % n];
                    double den = (b.X - a.X) * (d.Y - c.Y) - (b.Y - a.Y) * (d.X - c.X);
                    if (System.Math.Abs(den) < 1e-12)
                        continue;
                    double t = ((c.X - a.X) * (d.Y - c.Y) - (c.Y - a.Y) * (d.X - c.X)) / den;
                    double u = ((c.X - a.X) * (b.Y - a.Y) - (c.Y - a.Y) * (b.X - a.X)) / den;
                    if (t >= 0 && t <= 1 && u >= 0 && u <= 1)
                        result.Add(Point.ByCoordinates(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, a.Z + (b.Z - a.Z) * t));
                }
            return result.ToArray();
        }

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
