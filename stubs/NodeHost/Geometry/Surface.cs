// Stand-in for the visual-programming host's geometry library: a surface, evaluated over (u, v) in [0,1]².
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public abstract class Surface : Geometry
    {
        internal abstract Point Evaluate(double u, double v);

        public Point PointAtParameter(double u, double v) => Evaluate(u, v);

        /// <summary>Area from a grid of small quads (two triangles each).</summary>
        public virtual double Area
        {
            get
            {
                const int n = 64;
                double area = 0;
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                    {
                        var a = Evaluate((double)i / n, (double)j / n);
                        var b = Evaluate((double)(i + 1) / n, (double)j / n);
                        var c = Evaluate((double)(i + 1) / n, (double)(j + 1) / n);
                        var d = Evaluate((double)i / n, (double)(j + 1) / n);
                        area += Vector.ByTwoPoints(a, b).Cross(Vector.ByTwoPoints(a, c)).Length / 2;
                        area += Vector.ByTwoPoints(a, c).Cross(Vector.ByTwoPoints(a, d)).Length / 2;
                    }
                }
                return area;
            }
        }

        /// <summary>The surface's one face, its corners at the parameter-space corners.</summary>
        public virtual Face[] Faces => new[] { new Face(this, new[] { Evaluate(0, 0), Evaluate(1, 0), Evaluate(1, 1), Evaluate(0, 1) }) };

        public virtual Curve[] PerimeterCurves()
        {
            return new Curve[]
            {
                new SampledCurve(t => Evaluate(t, 0)), new SampledCurve(t => Evaluate(1, t)),
                new SampledCurve(t => Evaluate(1 - t, 1)), new SampledCurve(t => Evaluate(0, 1 - t)),
            };
        }

        /// <summary>A flat surface bounded by the closed polygon through the points.</summary>
        public static Surface ByPerimeterPoints(IEnumerable<Point> points) => new PlanarSurface(points.ToList());

        internal override IEnumerable<Point> SamplePoints()
        {
            const int n = 16;
            for (int i = 0; i <= n; i++)
                for (int j = 0; j <= n; j++)
                    yield return Evaluate((double)i / n, (double)j / n);
        }
    }
}
