// Stand-in for the visual-programming host's geometry library: curves joined end to end, parameterised by length.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class PolyCurve : Curve
    {
        private readonly List<Curve> curves;

        internal PolyCurve(IEnumerable<Curve> curves)
        {
            this.curves = curves.ToList();
            if (this.curves.Count == 0)
                throw new ArgumentException("A polycurve needs at least one curve.");
        }

        public int NumberOfCurves => curves.Count;

        public Curve[] Curves() => curves.ToArray();

        public Curve CurveAtIndex(int index, bool endOrStart = false) => endOrStart ? curves[curves.Count - 1 - index] : curves[index];

        public override double Length => curves.Sum(c => c.Length);

        /// <summary>The start point of each curve, then the end of the last.</summary>
        public Point[] Points => curves.Select(c => c.StartPoint).Concat(new[] { EndPoint }).ToArray();

        public override Point StartPoint => curves[0].StartPoint;

        public override Point EndPoint => curves[curves.Count - 1].EndPoint;

        public static PolyCurve ByPoints(IEnumerable<Point> points, bool connectLastToFirst = false)
        {
            var pts = points.ToList();
            if (connectLastToFirst && pts.Count > 2 && !pts[0].IsAlmostEqualTo(pts[pts.Count - 1]))
                pts.Add(pts[0]);
            var lines = new List<Curve>();
            for (int i = 0; i + 1 < pts.Count; i++)
            {
                if (pts[i].DistanceTo(pts[i + 1]) > 1e-9)
                    lines.Add(new Line(pts[i], pts[i + 1]));
            }
            return new PolyCurve(lines);
        }

        /// <summary>Chains the curves end to end, reversing any that meet the chain backwards; curves that touch nothing are an error.</summary>
        public static PolyCurve ByJoinedCurves(IEnumerable<Curve> curves, double joinTolerance = 1e-3)
        {
            var rest = curves.Where(c => c != null).SelectMany(c => c is PolyCurve pc ? pc.curves : new List<Curve> { c }).ToList();
            if (rest.Count == 0)
                throw new ArgumentException("No curves to join.");
            var chain = new LinkedList<Curve>();
            chain.AddFirst(rest[0]);
            rest.RemoveAt(0);
            while (rest.Count > 0)
            {
                bool found = false;
                for (int i = 0; i < rest.Count && !found; i++)
                {
                    var c = rest[i];
                    var end = chain.Last.Value.EndPoint;
                    var start = chain.First.Value.StartPoint;
                    if (c.StartPoint.DistanceTo(end) <= joinTolerance) chain.AddLast(c);
                    else if (c.EndPoint.DistanceTo(end) <= joinTolerance) chain.AddLast(c.Reverse());
                    else if (c.EndPoint.DistanceTo(start) <= joinTolerance) chain.AddFirst(c);
                    else if (c.StartPoint.DistanceTo(start) <= joinTolerance) chain.AddFirst(c.Reverse());
                    else continue;
                    rest.RemoveAt(i);
                    found = true;
                }
                if (!found)
                    throw new ArgumentException("The curves do not join into one chain.");
            }
            return new PolyCurve(chain);
        }

        /// <summary>
        /// This stub ignores trimCurves and trimLength and only joins, whereas the library can trim
        /// overlapping curves when trimCurves is set.
        /// </summary>
        public static PolyCurve ByJoinedCurves(IEnumerable<Curve> curves, double joinTolerance, bool trimCurves)
            => ByJoinedCurves(curves, joinTolerance);

        public static PolyCurve ByJoinedCurves(IEnumerable<Curve> curves, double joinTolerance, bool trimCurves, double trimLength)
            => ByJoinedCurves(curves, joinTolerance);

        internal override Point Evaluate(double t)
        {
            double total = Length;
            double target = Math.Max(0, Math.Min(1, t)) * total;
            foreach (var c in curves)
            {
                double len = c.Length;
                if (target <= len || c == curves[curves.Count - 1])
                    return c.Evaluate(len == 0 ? 0 : Math.Min(1, target / len));
                target -= len;
            }
            return EndPoint;
        }

        public override double SegmentLengthBetween(double startParam, double endParam) => Math.Abs(endParam - startParam) * Length;

        /// <summary>The polycurve with a line from its end back to its start.</summary>
        /// <summary>The plane the curve lies in, through its start point.</summary>
        public Plane BasePlane() => Plane.ByOriginNormal(StartPoint, Normal);

        public PolyCurve CloseWithLine() => new PolyCurve(curves.Concat(new Curve[] { Line.ByStartPointEndPoint(EndPoint, StartPoint) }));

        public override Curve Reverse() => new PolyCurve(curves.AsEnumerable().Reverse().Select(c => c.Reverse()));

        public override Curve[] ApproximateWithArcAndLineSegments() => curves.SelectMany(c => c.ApproximateWithArcAndLineSegments()).ToArray();

        public override Geometry[] Explode() => curves.Cast<Geometry>().ToArray();

        internal override Geometry TransformedBy(CoordinateSystem cs) => new PolyCurve(curves.Select(c => (Curve)c.TransformedBy(cs)));

        internal override IEnumerable<Point> SamplePoints()
        {
            foreach (var c in curves)
            {
                if (c is Line)
                {
                    yield return c.StartPoint;
                    yield return c.EndPoint;
                }
                else
                {
                    foreach (var p in c.SamplePoints())
                        yield return p;
                }
            }
        }

        public override string ToString() => "PolyCurve(NumberOfCurves = " + NumberOfCurves + ")";
    }
}
