// Stand-in for the host CAD program's API: the base of 3D parametric curves.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public abstract class Curve3d : IDisposable
    {
        private const int Samples = 1024;

        public abstract double StartParameter { get; }
        public abstract double EndParameter { get; }
        public abstract Point3d EvaluatePoint(double parameter);

        public virtual Point3d StartPoint { get { return EvaluatePoint(StartParameter); } }
        public virtual Point3d EndPoint { get { return EvaluatePoint(EndParameter); } }
        public virtual bool HasStartPoint { get { return !double.IsInfinity(StartParameter); } }
        public virtual bool HasEndPoint { get { return !double.IsInfinity(EndParameter); } }

        public Interval GetInterval()
        {
            return new Interval(StartParameter, EndParameter, Tolerance.Global.EqualPoint);
        }

        /// <summary>Curve length between two parameters, by fine sampling unless a curve knows better.</summary>
        public virtual double GetLength(double fromParameter, double toParameter)
        {
            double len = 0;
            Point3d prev = EvaluatePoint(fromParameter);
            for (int i = 1; i <= Samples; i++)
            {
                Point3d p = EvaluatePoint(fromParameter + (toParameter - fromParameter) * i / Samples);
                len += prev.DistanceTo(p);
                prev = p;
            }
            return len;
        }

        /// <summary>
        /// This stub ignores the tolerance, while the host API uses it to set the length's
        /// accuracy.
        /// </summary>
        public double GetLength(double fromParameter, double toParameter, double tolerance)
        {
            return GetLength(fromParameter, toParameter);
        }

        /// <summary>Parameter of the curve point nearest the given point.</summary>
        public virtual double GetParameterOf(Point3d point)
        {
            double s = StartParameter, e = EndParameter, best = s, bestDist = double.MaxValue;
            for (int i = 0; i <= Samples; i++)
            {
                double t = s + (e - s) * i / Samples;
                double d = EvaluatePoint(t).DistanceTo(point);
                if (d < bestDist) { bestDist = d; best = t; }
            }
            double step = (e - s) / Samples;
            for (int k = 0; k < 60 && Math.Abs(step) > 1e-15; k++)
            {
                step /= 2;
                foreach (double t in new[] { best - step, best + step })
                {
                    if (t < Math.Min(s, e) || t > Math.Max(s, e)) continue;
                    double d = EvaluatePoint(t).DistanceTo(point);
                    if (d < bestDist) { bestDist = d; best = t; }
                }
            }
            return best;
        }

        public Point3d GetClosestPointTo(Point3d point)
        {
            return EvaluatePoint(GetParameterOf(point));
        }

        public bool IsOn(Point3d point)
        {
            return GetClosestPointTo(point).IsEqualTo(point);
        }

        /// <summary>
        /// Dispose does nothing in this stub, while the host API releases the wrapped native
        /// object.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
