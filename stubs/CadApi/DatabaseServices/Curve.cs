// Stand-in for the host CAD program's API: the base of curve entities (parameter, distance and point along the curve).
using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class Curve : Entity
    {
        private const int Samples = 1024;

        protected Curve() { }

        public virtual double StartParam => 0;

        public virtual double EndParam => 1;

        public virtual Point3d StartPoint
        {
            get => GetPointAtParameter(StartParam);
            set => throw new Exception(ErrorStatus.NotApplicable);
        }

        public virtual Point3d EndPoint
        {
            get => GetPointAtParameter(EndParam);
            set => throw new Exception(ErrorStatus.NotApplicable);
        }

        /// <summary>Whether the curve ends where it starts; kinds that can be opened and closed give their own setter.</summary>
        public virtual bool Closed => StartPoint.IsEqualTo(EndPoint);

        public virtual bool IsPeriodic => false;

        /// <summary>Area enclosed when the curve is taken as closed (shoelace over samples, in the XY plane).</summary>
        public virtual double Area
        {
            get
            {
                double a = 0;
                Point3d prev = GetPointAtParameter(StartParam);
                for (int i = 1; i <= Samples; i++)
                {
                    Point3d p = GetPointAtParameter(StartParam + (EndParam - StartParam) * i / Samples);
                    a += prev.X * p.Y - p.X * prev.Y;
                    prev = p;
                }
                Point3d first = GetPointAtParameter(StartParam);
                a += prev.X * first.Y - first.X * prev.Y;
                return Math.Abs(a) / 2;
            }
        }

        public abstract Point3d GetPointAtParameter(double value);

        /// <summary>The curve's geometry; kinds without their own give a sampled curve over the same parameters.</summary>
        public virtual Curve3d GetGeCurve() => new EntityCurve3d(this);

        /// <summary>
        /// Sums the chords between sample points in this stub, so on curved kinds the length comes
        /// out a little short of the host's exact arc length.
        /// </summary>
        public virtual double GetDistanceAtParameter(double value)
        {
            double len = 0;
            Point3d prev = GetPointAtParameter(StartParam);
            int n = Math.Max(1, (int)(Samples * Math.Abs(value - StartParam) / Math.Max(1e-12, Math.Abs(EndParam - StartParam))));
            for (int i = 1; i <= n; i++)
            {
                Point3d p = GetPointAtParameter(StartParam + (value - StartParam) * i / n);
                len += prev.DistanceTo(p);
                prev = p;
            }
            return len;
        }

        public virtual double GetParameterAtDistance(double dist)
        {
            double lo = StartParam, hi = EndParam;
            for (int i = 0; i < 60; i++)
            {
                double mid = (lo + hi) / 2;
                if (GetDistanceAtParameter(mid) < dist) lo = mid; else hi = mid;
            }
            return (lo + hi) / 2;
        }

        public Point3d GetPointAtDist(double value) => GetPointAtParameter(GetParameterAtDistance(value));

        /// <summary>
        /// Gives the parameter of the nearest sampled point in this stub, even for a point that is
        /// off the curve, where the host throws instead.
        /// </summary>
        public virtual double GetParameterAtPoint(Point3d point)
        {
            double s = StartParam, e = EndParam, best = s, bestDist = double.MaxValue;
            for (int i = 0; i <= Samples; i++)
            {
                double t = s + (e - s) * i / Samples;
                double d = GetPointAtParameter(t).DistanceTo(point);
                if (d < bestDist) { bestDist = d; best = t; }
            }
            double step = (e - s) / Samples;
            for (int k = 0; k < 50; k++)
            {
                step /= 2;
                foreach (double t in new[] { best - step, best + step })
                {
                    if (t < s || t > e) continue;
                    double d = GetPointAtParameter(t).DistanceTo(point);
                    if (d < bestDist) { bestDist = d; best = t; }
                }
            }
            return best;
        }

        public double GetDistAtPoint(Point3d point) => GetDistanceAtParameter(GetParameterAtPoint(point));

        /// <summary>
        /// The extend flag is ignored in this stub, while the host measures to the curve extended
        /// past its ends when the flag is true.
        /// </summary>
        public Point3d GetClosestPointTo(Point3d givenPoint, bool extend) => GetPointAtParameter(GetParameterAtPoint(givenPoint));

        public Vector3d GetFirstDerivative(double value)
        {
            const double h = 1e-6;
            double a = Math.Max(StartParam, value - h), b = Math.Min(EndParam, value + h);
            return (GetPointAtParameter(b) - GetPointAtParameter(a)) / (b - a);
        }

        public Vector3d GetFirstDerivative(Point3d point) => GetFirstDerivative(GetParameterAtPoint(point));

        public virtual void ReverseCurve() => throw new Exception(ErrorStatus.NotApplicable);

        public override Extents3d GeometricExtents
        {
            get
            {
                var ext = new Extents3d(StartPoint, StartPoint);
                for (int i = 0; i <= 64; i++)
                    ext.AddPoint(GetPointAtParameter(StartParam + (EndParam - StartParam) * i / 64));
                return ext;
            }
        }
    }
}
