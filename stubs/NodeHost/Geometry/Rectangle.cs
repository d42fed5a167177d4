// Stand-in for the visual-programming host's geometry library: a rectangle.
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class Rectangle : Polygon
    {
        internal Rectangle(Point[] corners)
            : base(corners)
        {
        }

        public double Width => Points[0].DistanceTo(Points[1]);

        public double Height => Points[1].DistanceTo(Points[2]);

        public static Rectangle ByCornerPoints(Point p1, Point p2, Point p3, Point p4) => new Rectangle(new[] { p1, p2, p3, p4 });

        public static Rectangle ByCornerPoints(System.Collections.Generic.IEnumerable<Point> points) => new Rectangle(points.Take(4).ToArray());

        public static Rectangle ByWidthLength(CoordinateSystem cs, double width, double length)
        {
            double w = width / 2, l = length / 2;
            return new Rectangle(new[]
            {
                Point.ByCartesianCoordinates(cs, -w, -l, 0), Point.ByCartesianCoordinates(cs, w, -l, 0),
                Point.ByCartesianCoordinates(cs, w, l, 0), Point.ByCartesianCoordinates(cs, -w, l, 0),
            });
        }

        internal override Geometry TransformedBy(CoordinateSystem cs) => new Rectangle(Points.Select(cs.Apply).ToArray());
    }
}
