// Stand-in for the visual-programming host's geometry library: a non-uniform rational B-spline curve.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class NurbsCurve : Curve
    {
        private readonly Point[] controlPoints;
        private readonly double[] weights;
        private readonly double[] knots;

        internal NurbsCurve(Point[] controlPoints, double[] weights, double[] knots, int degree)
        {
            this.controlPoints = controlPoints;
            this.weights = weights;
            this.knots = knots;
            Degree = degree;
        }

        public int Degree { get; }

        public bool IsRational => weights.Any(w => Math.Abs(w - weights[0]) > 1e-12);

        public Point[] ControlPoints() => controlPoints.ToArray();

        public double[] Weights() => weights.ToArray();

        public double[] Knots() => knots.ToArray();

        /// <summary>A clamped curve of the given degree (lowered to fit the count) over the control points; closed repeats the first ones.</summary>
        public static NurbsCurve ByControlPoints(IEnumerable<Point> points, int degree = 3, bool closeCurve = false)
        {
            var pts = points.ToList();
            if (closeCurve)
                pts.Add(pts[0]);
            int p = Math.Max(1, Math.Min(degree, pts.Count - 1));
            return new NurbsCurve(pts.ToArray(), pts.Select(_ => 1.0).ToArray(), ClampedKnots(pts.Count, p, null), p);
        }

        public static NurbsCurve ByControlPointsWeightsKnots(IEnumerable<Point> controlVertices, double[] weights, double[] knots, int degree = 3)
            => new NurbsCurve(controlVertices.ToArray(), weights, knots, degree);

        /// <summary>The curve of the given degree through every point (chord-length parameters, averaged knots).</summary>
        public static NurbsCurve ByPoints(IEnumerable<Point> points, int degree = 3)
        {
            var pts = points.ToList();
            int n = pts.Count;
            if (n < 2)
                throw new ArgumentException("A curve through points needs at least two points.");
            int p = Math.Max(1, Math.Min(degree, n - 1));
            var u = new double[n];
            double total = 0;
            for (int i = 1; i < n; i++)
                total += pts[i].DistanceTo(pts[i - 1]);
            for (int i = 1; i < n; i++)
                u[i] = total == 0 ? (double)i / (n - 1) : u[i - 1] + pts[i].DistanceTo(pts[i - 1]) / total;
            u[n - 1] = 1;
            var knots = ClampedKnots(n, p, u);
            // Solve N·P = Q for the control points, one basis row per parameter.
            var a = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    a[i, j] = Basis(j, p, u[i], knots, n);
            var xs = Solve(a, pts.Select(q => q.X).ToArray());
            var ys = Solve(a, pts.Select(q => q.Y).ToArray());
            var zs = Solve(a, pts.Select(q => q.Z).ToArray());
            var ctrl = Enumerable.Range(0, n).Select(i => Point.ByCoordinates(xs[i], ys[i], zs[i])).ToArray();
            return new NurbsCurve(ctrl, ctrl.Select(_ => 1.0).ToArray(), knots, p);
        }

        public static NurbsCurve ByPoints(IEnumerable<Point> points, bool closeCurve)
        {
            var pts = points.ToList();
            if (closeCurve)
                pts.Add(pts[0]);
            return ByPoints(pts, 3);
        }

        private static double[] ClampedKnots(int count, int p, double[] parameters)
        {
            var k = new double[count + p + 1];
            for (int i = 0; i <= p; i++)
            {
                k[i] = 0;
                k[k.Length - 1 - i] = 1;
            }
            for (int j = 1; j < count - p; j++)
            {
                if (parameters == null)
                    k[j + p] = (double)j / (count - p);
                else
                    k[j + p] = Enumerable.Range(j, p).Average(i => parameters[i]);
            }
            return k;
        }

        /// <summary>Cox–de Boor basis function N(i,p) at u; the last function is 1 at the end of a clamped range.</summary>
        private static double Basis(int i, int p, double u, double[] k, int count)
        {
            if (p == 0)
            {
                if (u >= k[i] && u < k[i + 1])
                    return 1;
                return u >= k[k.Length - 1] && i == count - 1 ? 1 : 0;
            }
            double left = k[i + p] - k[i] == 0 ? 0 : (u - k[i]) / (k[i + p] - k[i]) * Basis(i, p - 1, u, k, count);
            double right = k[i + p + 1] - k[i + 1] == 0 ? 0 : (k[i + p + 1] - u) / (k[i + p + 1] - k[i + 1]) * Basis(i + 1, p - 1, u, k, count);
            return left + right;
        }

        private static double[] Solve(double[,] m, double[] b)
        {
            int n = b.Length;
            var a = (double[,])m.Clone();
            var x = (double[])b.Clone();
            for (int c = 0; c < n; c++)
            {
                int piv = c;
                for (int r = c + 1; r < n; r++)
                    if (Math.Abs(a[r, c]) > Math.Abs(a[piv, c]))
                        piv = r;
                for (int j = 0; j < n; j++)
                {
                    var t = a[c, j];
                    a[c, j] = a[piv, j];
                    a[piv, j] = t;
                }
                var tb = x[c];
                x[c] = x[piv];
                x[piv] = tb;
                for (int r = c + 1; r < n; r++)
                {
                    double f = a[r, c] / a[c, c];
                    for (int j = c; j < n; j++)
                        a[r, j] -= f * a[c, j];
                    x[r] -= f * x[c];
                }
            }
            for (int r = n - 1; r >= 0; r--)
            {
                for (int j = r + 1; j < n; j++)
                    x[r] -= a[r, j] * x[j];
                x[r] /= a[r, r];
            }
            return x;
        }

        internal override Point Evaluate(double t)
        {
            double u = knots[Degree] + (knots[knots.Length - 1 - Degree] - knots[Degree]) * Math.Max(0, Math.Min(1, t));
            double x = 0, y = 0, z = 0, w = 0;
            for (int i = 0; i < controlPoints.Length; i++)
            {
                double b = Basis(i, Degree, u, knots, controlPoints.Length) * weights[i];
                x += b * controlPoints[i].X;
                y += b * controlPoints[i].Y;
                z += b * controlPoints[i].Z;
                w += b;
            }
            return w == 0 ? controlPoints[0] : Point.ByCoordinates(x / w, y / w, z / w);
        }

        internal override Geometry TransformedBy(CoordinateSystem cs)
            => new NurbsCurve(controlPoints.Select(cs.Apply).ToArray(), weights, knots, Degree);
    }
}
