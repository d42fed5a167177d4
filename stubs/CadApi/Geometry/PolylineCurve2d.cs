// Stand-in for the host CAD program's API: a 2D polyline curve through fit points.
using System;
using System.Linq;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Parameter i is at vertex i; between vertices the parameter runs linearly.</summary>
    public class PolylineCurve2d : Curve2d
    {
        private readonly Point2d[] _points;

        public PolylineCurve2d(Point2dCollection fitPoints)
        {
            if (fitPoints == null || fitPoints.Count < 2)
                throw new ArgumentException("A polyline needs at least two points.", nameof(fitPoints));
            _points = fitPoints.ToArray();
        }

        public override double StartParameter { get { return 0; } }
        public override double EndParameter { get { return _points.Length - 1; } }

        public override Point2d EvaluatePoint(double parameter)
        {
            int last = _points.Length - 1;
            int i = (int)Math.Floor(parameter);
            if (i < 0) i = 0;
            if (i >= last) i = last - 1;
            double t = parameter - i;
            return _points[i] + (_points[i + 1] - _points[i]) * t;
        }

        public override double GetLength(double fromParameter, double toParameter)
        {
            double a = Math.Min(fromParameter, toParameter), b = Math.Max(fromParameter, toParameter);
            double len = 0;
            Point2d prev = EvaluatePoint(a);
            for (int i = (int)Math.Floor(a) + 1; i < b; i++)
            {
                len += prev.GetDistanceTo(_points[i]);
                prev = _points[i];
            }
            return len + prev.GetDistanceTo(EvaluatePoint(b));
        }

        /// <summary>Shoelace area of the vertices between the parameters, closed by the chord.</summary>
        public override double GetArea(double startParameter, double endParameter, Tolerance tolerance)
        {
            var pts = new System.Collections.Generic.List<Point2d> { EvaluatePoint(startParameter) };
            double a = Math.Min(startParameter, endParameter), b = Math.Max(startParameter, endParameter);
            for (int i = (int)Math.Floor(a) + 1; i < b; i++) pts.Add(_points[i]);
            pts.Add(EvaluatePoint(b));
            if (startParameter > endParameter) pts.Reverse();
            double sum = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                Point2d p = pts[i], q = pts[(i + 1) % pts.Count];
                sum += p.X * q.Y - q.X * p.Y;
            }
            return sum / 2;
        }
    }
}
