// Stand-in for the host CAD program's API: B-spline and interpolating-spline evaluation shared by the spline geometry kinds.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    internal static class SplineMath
    {
        /// <summary>Clamped uniform B-spline of the given degree (lowered to fit) over control values, at t in [0,1].</summary>
        internal static double[] BSpline(IList<double[]> ctrl, int degree, double t)
        {
            int n = ctrl.Count;
            int dim = ctrl[0].Length;
            int p = Math.Max(1, Math.Min(degree, n - 1));
            var knots = new double[n + p + 1];
            for (int i = 0; i < knots.Length; i++)
                knots[i] = i <= p ? 0 : i >= n ? 1 : (double)(i - p) / (n - p);
            t = Math.Max(0, Math.Min(1, t));
            int span = p;
            while (span < n - 1 && t >= knots[span + 1])
                span++;
            // de Boor's algorithm.
            var d = new double[p + 1][];
            for (int j = 0; j <= p; j++)
                d[j] = (double[])ctrl[j + span - p].Clone();
            for (int r = 1; r <= p; r++)
            {
                for (int j = p; j >= r; j--)
                {
                    double denom = knots[j + 1 + span - r] - knots[j + span - p];
                    double a = denom == 0 ? 0 : (t - knots[j + span - p]) / denom;
                    for (int k = 0; k < dim; k++)
                        d[j][k] = (1 - a) * d[j - 1][k] + a * d[j][k];
                }
            }
            return d[p];
        }

        /// <summary>Catmull–Rom curve through the fit values at t in [0,1] (uniform over the spans).</summary>
        internal static double[] ThroughPoints(IList<double[]> fit, double t)
        {
            int n = fit.Count;
            if (n == 1)
                return fit[0];
            t = Math.Max(0, Math.Min(1, t)) * (n - 1);
            int i = Math.Min((int)Math.Floor(t), n - 2);
            double u = t - i;
            var p0 = fit[Math.Max(0, i - 1)];
            var p1 = fit[i];
            var p2 = fit[i + 1];
            var p3 = fit[Math.Min(n - 1, i + 2)];
            var r = new double[p1.Length];
            for (int k = 0; k < r.Length; k++)
            {
                r[k] = 0.5 * (2 * p1[k] + (-p0[k] + p2[k]) * u + (2 * p0[k] - 5 * p1[k] + 4 * p2[k] - p3[k]) * u * u
                    + (-p0[k] + 3 * p1[k] - 3 * p2[k] + p3[k]) * u * u * u);
            }
            return r;
        }
    }
}
