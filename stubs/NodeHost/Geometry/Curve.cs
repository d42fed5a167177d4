// Stand-in for the visual-programming host's geometry library: a curve, parameterised from 0 at its start to 1 at its end.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public abstract class Curve : Geometry
    {
        private const int Samples = 512;

        /// <summary>The point at a normalised parameter (0 = start, 1 = end).</summary>
        internal abstract Point Evaluate(double t);

        public virtual Point StartPoint => Evaluate(0);

        public virtual Point EndPoint => Evaluate(1);

        public virtual double Length => SegmentLengthBetween(0, 1);

        public virtual bool IsClosed => StartPoint.DistanceTo(EndPoint) < 1e-9;

        /// <summary>True when every sample lies in one plane.</summary>
        public virtual bool IsPlanar
        {
            get
            {
                var n = Normal;
                if (n.Length < 1e-12)
                    return true;
                var s = StartPoint;
                return SamplePoints().All(p => Math.Abs(Vector.ByTwoPoints(s, p).Dot(n)) < 1e-6);
            }
        }

        /// <summary>Normal of the curve's plane (Newell's method over samples; zero for a straight curve).</summary>
        public virtual Vector Normal
        {
            get
            {
                var pts = SamplePoints().ToList();
                double x = 0, y = 0, z = 0;
                for (int i = 0; i < pts.Count; i++)
                {
                    var a = pts[i];
                    var b = pts[(i + 1) % pts.Count];
                    x += (a.Y - b.Y) * (a.Z + b.Z);
                    y += (a.Z - b.Z) * (a.X + b.X);
                    z += (a.X - b.X) * (a.Y + b.Y);
                }
                var v = Vector.ByCoordinates(x, y, z);
                return v.Length < 1e-12 ? v : v.Normalized();
            }
        }

        public Point PointAtParameter(double param) => Evaluate(param);

        public Vector TangentAtParameter(double param)
        {
            const double h = 1e-6;
            double a = Math.Max(0, param - h), b = Math.Min(1, param + h);
            return Vector.ByTwoPoints(Evaluate(a), Evaluate(b)).Normalized();
        }

        public Vector NormalAtParameter(double param) => CoordinateSystemAtParameter(param).XAxis;

        /// <summary>Frame at a parameter: Y along the tangent, Z the curve's normal (world Z for a straight curve), X completing it.</summary>
        public CoordinateSystem CoordinateSystemAtParameter(double param)
        {
            var y = TangentAtParameter(param);
            var z = Normal;
            if (z.Length < 1e-9 || Math.Abs(z.Dot(y)) > 1 - 1e-9)
            {
                z = Math.Abs(y.Z) > 0.999 ? Vector.XAxis() : Vector.ZAxis();
                z = z.Subtract(y.Scale(z.Dot(y))).Normalized();
            }
            var x = y.Cross(z).Normalized();
            return CoordinateSystem.ByOriginVectors(Evaluate(param), x, y, x.Cross(y));
        }

        public Plane PlaneAtParameter(double param)
        {
            var cs = CoordinateSystemAtParameter(param);
            return Plane.ByOriginNormal(cs.Origin, cs.YAxis);
        }

        public double SegmentLengthAtParameter(double parameter) => SegmentLengthBetween(0, parameter);

        public virtual double SegmentLengthBetween(double startParam, double endParam)
        {
            // The length is summed over straight chords, up to 512 for the whole curve, so on a
            // curved span it comes out a little under the exact length the library gives.
            int n = Math.Max(1, (int)Math.Ceiling(Samples * Math.Abs(endParam - startParam)));
            double len = 0;
            var prev = Evaluate(startParam);
            for (int i = 1; i <= n; i++)
            {
                var p = Evaluate(startParam + (endParam - startParam) * i / n);
                len += prev.DistanceTo(p);
                prev = p;
            }
            return len;
        }

        public double ParameterAtSegmentLength(double segmentLength)
        {
            double lo = 0, hi = 1;
            for (int i = 0; i < 60; i++)
            {
                double mid = (lo + hi) / 2;
                if (SegmentLengthBetween(0, mid) < segmentLength)
                    lo = mid;
                else
                    hi = mid;
            }
            return (lo + hi) / 2;
        }

        public Point PointAtSegmentLength(double segmentLength) => Evaluate(ParameterAtSegmentLength(segmentLength));

        /// <summary>
        /// This stub measures the distance along the curve, unlike the library, where a chord
        /// length is the straight-line distance from the start point.
        /// </summary>
        public Point PointAtChordLength(double chordLength) => PointAtSegmentLength(chordLength);

        /// <summary>Parameter of the curve point closest to the given point.</summary>
        public double ParameterAtPoint(Point point)
        {
            double best = 0, bestDist = double.MaxValue;
            for (int i = 0; i <= Samples; i++)
            {
                double t = (double)i / Samples;
                double d = Evaluate(t).DistanceTo(point);
                if (d < bestDist)
                {
                    bestDist = d;
                    best = t;
                }
            }
            double step = 1.0 / Samples;
            for (int k = 0; k < 40; k++)
            {
                step /= 2;
                foreach (var t in new[] { best - step, best + step })
                {
                    if (t < 0 || t > 1)
                        continue;
                    double d = Evaluate(t).DistanceTo(point);
                    if (d < bestDist)
                    {
                        bestDist = d;
                        best = t;
                    }
                }
            }
            return best;
        }

        public override Point ClosestPointTo(Geometry other)
        {
            if (other is Point p)
                return Evaluate(ParameterAtPoint(p));
            var pts = other.SamplePoints().ToList();
            return pts.Select(q => Evaluate(ParameterAtPoint(q))).OrderBy(c => pts.Min(q => q.DistanceTo(c))).First();
        }

        /// <summary>
        /// This base version returns a sampled curve, as Offset, SplitByParameter and TransformedBy
        /// below also do, whereas the library keeps the kind of curve (a reversed line stays a
        /// line).
        /// </summary>
        public virtual Curve Reverse() => new SampledCurve(t => Evaluate(1 - t));

        /// <summary>The curve as lines and arcs: straight and circular curves as themselves, others as short lines.</summary>
        public virtual Curve[] ApproximateWithArcAndLineSegments()
        {
            const int n = 64;
            var result = new List<Curve>();
            for (int i = 0; i < n; i++)
                result.Add(Line.ByStartPointEndPoint(Evaluate((double)i / n), Evaluate((double)(i + 1) / n)));
            return result.ToArray();
        }

        public virtual Curve Offset(double distance)
        {
            return new SampledCurve(t =>
            {
                var cs = CoordinateSystemAtParameter(t);
                return cs.Origin.Add(cs.XAxis.Scale(distance));
            });
        }

        public Curve[] SplitByParameter(double parameter)
        {
            return new Curve[]
            {
                new SampledCurve(t => Evaluate(t * parameter)),
                new SampledCurve(t => Evaluate(parameter + t * (1 - parameter))),
            };
        }

        public Curve[] Split(double parameter) => SplitByParameter(parameter);

        public PolyCurve Join(IEnumerable<Curve> curves) => PolyCurve.ByJoinedCurves(new[] { this }.Concat(curves));

        public NurbsCurve ToNurbsCurve()
        {
            const int n = 32;
            // The curve is built from 33 evenly spaced points, whereas the library converts the
            // curve itself to its NURBS form.
            return NurbsCurve.ByPoints(Enumerable.Range(0, n + 1).Select(i => Evaluate((double)i / n)));
        }

        internal override Geometry TransformedBy(CoordinateSystem cs) => new SampledCurve(t => cs.Apply(Evaluate(t)));

        internal override IEnumerable<Point> SamplePoints()
        {
            const int n = 64;
            for (int i = 0; i <= n; i++)
                yield return Evaluate((double)i / n);
        }
    }
}
