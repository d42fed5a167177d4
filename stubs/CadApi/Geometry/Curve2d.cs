// Stand-in for the host CAD program's API: the base of 2D parametric curves.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public abstract class Curve2d : IDisposable
    {
        private const int Samples = 1024;

        public abstract double StartParameter { get; }
        public abstract double EndParameter { get; }
        public abstract Point2d EvaluatePoint(double parameter);

        public virtual Point2d StartPoint { get { return EvaluatePoint(StartParameter); } }
        public virtual Point2d EndPoint { get { return EvaluatePoint(EndParameter); } }

        public Interval GetInterval()
        {
            return new Interval(StartParameter, EndParameter, Tolerance.Global.EqualPoint);
        }

        /// <summary>Curve length between two parameters, by fine sampling unless a curve knows better.</summary>
        public virtual double GetLength(double fromParameter, double toParameter)
        {
            double len = 0;
            Point2d prev = EvaluatePoint(fromParameter);
            for (int i = 1; i <= Samples; i++)
            {
                Point2d p = EvaluatePoint(fromParameter + (toParameter - fromParameter) * i / Samples);
                len += prev.GetDistanceTo(p);
                prev = p;
            }
            return len;
        }

        /// <summary>
        /// This stub ignores the tolerance and always measures with the fixed 1024-chord sampling,
        /// while the host API uses the tolerance to set the length's accuracy.
        /// </summary>
        public double GetLength(double fromParameter, double toParameter, double tolerance)
        {
            return GetLength(fromParameter, toParameter);
        }

        public double GetArea(double startParameter, double endParameter)
        {
            return GetArea(startParameter, endParameter, Tolerance.Global);
        }

        /// <summary>
        /// Signed area enclosed by the curve between the parameters and the chord closing it:
        /// positive when the loop runs counterclockwise.
        /// </summary>
        public virtual double GetArea(double startParameter, double endParameter, Tolerance tolerance)
        {
            // The tolerance is ignored here: the area always comes from 1024 samples.
            double sum = 0;
            Point2d first = EvaluatePoint(startParameter), prev = first;
            for (int i = 1; i <= Samples; i++)
            {
                Point2d p = EvaluatePoint(startParameter + (endParameter - startParameter) * i / Samples);
                sum += prev.X * p.Y - p.X * prev.Y;
                prev = p;
            }
            sum += prev.X * first.Y - first.X * prev.Y;
            return sum / 2;
        }

        /// <summary>Parameter of the curve point nearest the given point.</summary>
        public virtual double GetParameterOf(Point2d point)
        {
            double s = StartParameter, e = EndParameter, best = s, bestDist = double.MaxValue;
            for (int i = 0; i <= Samples; i++)
            {
                double t = s + (e - s) * i / Samples;
                double d = EvaluatePoint(t).GetDistanceTo(point);
                if (d < bestDist) { bestDist = d; best = t; }
            }
            double step = (e - s) / Samples;
            for (int k = 0; k < 60 && step > 1e-15; k++)
            {
                step /= 2;
                foreach (double t in new[] { best - step, best + step })
                {
                    if (t < Math.Min(s, e) || t > Math.Max(s, e)) continue;
                    double d = EvaluatePoint(t).GetDistanceTo(point);
                    if (d < bestDist) { bestDist = d; best = t; }
                }
            }
            return best;
        }

        public Point2d GetClosestPointTo(Point2d point)
        {
            return EvaluatePoint(GetParameterOf(point));
        }

        public virtual bool HasStartPoint { get { return !double.IsInfinity(StartParameter); } }
        public virtual bool HasEndPoint { get { return !double.IsInfinity(EndParameter); } }

        /// <summary>
        /// Dispose does nothing in this stub, while the host API's geometry objects wrap native
        /// objects that Dispose releases.
        /// </summary>
        public void Dispose()
        {
        }

        public bool IsOn(Point2d point)
        {
            return GetClosestPointTo(point).IsEqualTo(point);
        }
    }
}
