// Stand-in for the host CAD program's API: the point of a curve closest to a given point when looking along a direction.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class Curve
    {
        // Samples taken along the curve before refining the best one.
        private const int ClosestSamples = 200;

        /// <summary>
        /// The point of the curve nearest the line through the point along the direction (the
        /// closest point once both are projected square to the direction). The curve is not
        /// extended past its ends.
        /// </summary>
        public Point3d GetClosestPointTo(Point3d givenPoint, Vector3d direction, bool extend)
        {
            var d = direction.Length < 1e-12 ? Vector3d.ZAxis : direction.GetNormal();
            double Off(double t)
            {
                var v = GetPointAtParameter(t) - givenPoint;
                return (v - d * v.DotProduct(d)).Length;
            }
            double a = StartParam, b = EndParam, best = a, bestOff = Off(a);
            for (int i = 1; i <= ClosestSamples; i++)
            {
                double t = a + (b - a) * i / ClosestSamples;
                double o = Off(t);
                if (o < bestOff) { best = t; bestOff = o; }
            }
            // Golden-section refinement in the sample interval around the best sample.
            double step = (b - a) / ClosestSamples, lo = System.Math.Max(a, best - step), hi = System.Math.Min(b, best + step);
            const double g = 0.6180339887498949;
            for (int k = 0; k < 60; k++)
            {
                double x1 = hi - g * (hi - lo), x2 = lo + g * (hi - lo);
                if (Off(x1) < Off(x2)) hi = x2; else lo = x1;
            }
            return GetPointAtParameter((lo + hi) / 2);
        }
    }
}
