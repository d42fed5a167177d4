// Stand-in for the visual-programming host's geometry library: a straight line segment.
using System;
using System.Globalization;

namespace Autodesk.DesignScript.Geometry
{
    public class Line : Curve
    {
        private readonly Point start;
        private readonly Point end;

        internal Line(Point start, Point end)
        {
            this.start = start;
            this.end = end;
        }

        public static Line ByStartPointEndPoint(Point startPoint, Point endPoint)
        {
            if (startPoint.DistanceTo(endPoint) < 1e-9)
                throw new ArgumentException("The start and end points of a line are the same.");
            return new Line(startPoint, endPoint);
        }

        public static Line ByStartPointDirectionLength(Point startPoint, Vector direction, double length)
            => ByStartPointEndPoint(startPoint, startPoint.Add(direction.Normalized().Scale(length)));

        public override Point StartPoint => start;
        public override Point EndPoint => end;

        /// <summary>The vector from the start to the end point.</summary>
        public Vector Direction => Vector.ByTwoPoints(start, end);

        public override double Length => start.DistanceTo(end);

        public override bool IsClosed => false;

        public override bool IsPlanar => true;

        public override Vector Normal => Vector.ByCoordinates(0, 0, 0);

        internal override Point Evaluate(double t)
            => Point.ByCoordinates(start.X + (end.X - start.X) * t, start.Y + (end.Y - start.Y) * t, start.Z + (end.Z - start.Z) * t);

        public override double SegmentLengthBetween(double startParam, double endParam) => Math.Abs(endParam - startParam) * Length;

        public override Curve Reverse() => new Line(end, start);

        public override Curve[] ApproximateWithArcAndLineSegments() => new Curve[] { this };

        internal override Geometry TransformedBy(CoordinateSystem cs) => new Line(cs.Apply(start), cs.Apply(end));

        public override string ToString()
            => string.Format(CultureInfo.InvariantCulture, "Line(StartPoint = {0}, EndPoint = {1}, Direction = {2})", start, end, Direction);
    }
}
