using System;
using SCM;

namespace Autodesk.SubassemblyComposer.GeomMath
{
    /// <summary>
    /// A line through two points; used both as the infinite line and as the segment between them.
    /// </summary>
    public class GeomLine
    {
        private const double SegmentTolerance = 1e-6;

        public GeomPoint StartPoint { get; private set; }
        public GeomPoint EndPoint { get; private set; }

        public GeomLine(GeomPoint startPoint, GeomPoint endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public GeomLine(double x1, double y1, double x2, double y2)
            : this(new GeomPoint(x1, y1), new GeomPoint(x2, y2))
        {
        }

        public GeomPoint MidPoint
        {
            get { return new GeomPoint((StartPoint.X + EndPoint.X) / 2, (StartPoint.Y + EndPoint.Y) / 2); }
        }

        /// <summary>
        /// The perpendicular bisector: through the mid point, at right angles to this line.
        /// </summary>
        public GeomLine GetMidperpendicular()
        {
            GeomPoint mid = MidPoint;
            double dx = EndPoint.X - StartPoint.X;
            double dy = EndPoint.Y - StartPoint.Y;
            return new GeomLine(mid, new GeomPoint(mid.X - dy, mid.Y + dx));
        }

        /// <summary>
        /// Crossing of the two infinite lines; GeomPoint.Empty when they are parallel.
        /// </summary>
        public GeomPoint IntersectionWithLine(GeomLine other)
        {
            double x1 = StartPoint.X, y1 = StartPoint.Y, x2 = EndPoint.X, y2 = EndPoint.Y;
            double x3 = other.StartPoint.X, y3 = other.StartPoint.Y, x4 = other.EndPoint.X, y4 = other.EndPoint.Y;
            double denominator = (x1 - x2) * (y3 - y4) - (y1 - y2) * (x3 - x4);
            if (Math.Abs(denominator) < 1e-12)
                return GeomPoint.Empty;
            double a = x1 * y2 - y1 * x2;
            double b = x3 * y4 - y3 * x4;
            double x = (a * (x3 - x4) - (x1 - x2) * b) / denominator;
            double y = (a * (y3 - y4) - (y1 - y2) * b) / denominator;
            return new GeomPoint(x, y);
        }

        /// <summary>
        /// Whether a point on this line lies between its two ends (ends included).
        /// </summary>
        public bool IsPointInSegment(GeomPoint point)
        {
            if (point == null || point == GeomPoint.Empty)
                return false;
            double minX = Math.Min(StartPoint.X, EndPoint.X) - SegmentTolerance;
            double maxX = Math.Max(StartPoint.X, EndPoint.X) + SegmentTolerance;
            double minY = Math.Min(StartPoint.Y, EndPoint.Y) - SegmentTolerance;
            double maxY = Math.Max(StartPoint.Y, EndPoint.Y) + SegmentTolerance;
            return point.X >= minX && point.X <= maxX && point.Y >= minY && point.Y <= maxY;
        }

        /// <summary>
        /// Y of the line at the given X; for a vertical line the start point's Y.
        /// </summary>
        public double GetY(double x)
        {
            double dx = EndPoint.X - StartPoint.X;
            if (dx.EqualsWithPrecision(0))
                return StartPoint.Y;
            return StartPoint.Y + (x - StartPoint.X) * (EndPoint.Y - StartPoint.Y) / dx;
        }

        /// <summary>
        /// X of the line at the given Y; for a horizontal line the start point's X.
        /// </summary>
        public double GetX(double y)
        {
            double dy = EndPoint.Y - StartPoint.Y;
            if (dy.EqualsWithPrecision(0))
                return StartPoint.X;
            return StartPoint.X + (y - StartPoint.Y) * (EndPoint.X - StartPoint.X) / dy;
        }

        /// <summary>
        /// Foot of the perpendicular from the point onto the infinite line.
        /// </summary>
        public GeomPoint ProjectionPoint(GeomPoint point)
        {
            double dx = EndPoint.X - StartPoint.X;
            double dy = EndPoint.Y - StartPoint.Y;
            double lengthSquared = dx * dx + dy * dy;
            if (lengthSquared == 0)
                return new GeomPoint(StartPoint.X, StartPoint.Y);
            double t = ((point.X - StartPoint.X) * dx + (point.Y - StartPoint.Y) * dy) / lengthSquared;
            return new GeomPoint(StartPoint.X + t * dx, StartPoint.Y + t * dy);
        }
    }
}
