// Stand-in for the host CAD program's API: a hatch entity (pattern, boundary loops, area).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Hatch : Entity
    {
        [DrawingField]
        private List<HatchLoop> loops = new List<HatchLoop>();

        public Hatch() { }

        public HatchPatternType PatternType { get; set; } = HatchPatternType.PreDefined;
        public string PatternName { get; set; } = "SOLID";
        public double PatternScale { get; set; } = 1;
        public double PatternAngle { get; set; }
        public double PatternSpace { get; set; } = 1;
        public bool PatternDouble { get; set; }
        public bool Associative { get; set; }
        public double Elevation { get; set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public Point2d Origin { get; set; }
        public Color BackgroundColor { get; set; } = Color.FromColorIndex(ColorMethod.None, 257);

        public int NumberOfLoops => loops.Count;

        public void SetHatchPattern(HatchPatternType patType, string patName)
        {
            PatternType = patType;
            PatternName = patName;
        }

        public void AppendLoop(HatchLoopTypes loopType, Curve2dCollection edgePtrs, IntegerCollection edgeTypes)
        {
            var loop = new HatchLoop(loopType);
            foreach (Curve2d c in edgePtrs)
                loop.Curves.Add(c);
            loops.Add(loop);
        }

        public void AppendLoop(HatchLoopTypes loopType, Point2dCollection vertices, DoubleCollection bulges)
        {
            var loop = new HatchLoop(loopType | HatchLoopTypes.Polyline);
            for (int i = 0; i < vertices.Count; i++)
                loop.Polyline.Add(new BulgeVertex(vertices[i], bulges != null && i < bulges.Count ? bulges[i] : 0));
            loops.Add(loop);
        }

        public void AppendLoop(HatchLoop hatchLoop) => loops.Add(hatchLoop);

        public void RemoveLoopAt(int loopIndex) => loops.RemoveAt(loopIndex);

        public HatchLoop GetLoopAt(int loopIndex)
        {
            if (loopIndex < 0 || loopIndex >= loops.Count)
                throw new Exception(ErrorStatus.InvalidIndex);
            return loops[loopIndex];
        }

        public HatchLoopTypes LoopTypeAt(int loopIndex) => GetLoopAt(loopIndex).LoopType;

        /// <summary>
        /// Does nothing in this stub; AutoCAD works out the pattern lines or fill of the hatch from
        /// its loops here.
        /// </summary>
        public void EvaluateHatch(bool underEstimateNumLines) { }

        /// <summary>
        /// Does nothing in this stub, unlike AutoCAD, which redraws the entity.
        /// </summary>
        public void Draw() { }

        /// <summary>
        /// Does nothing in this stub; AutoCAD records here that the entity's graphics have changed.
        /// </summary>
        public void RecordGraphicsModified(bool setModified) { }

        /// <summary>Area of the outer loops less the inner ones; each loop is sampled round its edges.</summary>
        public double Area
        {
            get
            {
                // Unlike AutoCAD, which measures the true boundary, this stub samples each loop
                // (32 points per polyline segment, 64 per edge curve), so curved edges are only
                // approximated, and HatchStyle plays no part.
                double total = 0;
                foreach (var loop in loops)
                {
                    var pts = LoopPoints(loop);
                    double a = 0;
                    for (int i = 0; i < pts.Count; i++)
                    {
                        var p = pts[i];
                        var q = pts[(i + 1) % pts.Count];
                        a += p.X * q.Y - q.X * p.Y;
                    }
                    a = Math.Abs(a) / 2;
                    total += (loop.LoopType & (HatchLoopTypes.External | HatchLoopTypes.Outermost)) != 0 || loops.Count == 1 ? a : -a;
                }
                return Math.Abs(total);
            }
        }

        private static List<Point2d> LoopPoints(HatchLoop loop)
        {
            var pts = new List<Point2d>();
            if (loop.IsPolyline)
            {
                var v = loop.Polyline;
                for (int i = 0; i < v.Count; i++)
                {
                    var a = new Point3d(v[i].Vertex.X, v[i].Vertex.Y, 0);
                    var b = new Point3d(v[(i + 1) % v.Count].Vertex.X, v[(i + 1) % v.Count].Vertex.Y, 0);
                    for (int k = 0; k < 32; k++)
                    {
                        var p = PolylineSegments.PointAt(new[] { a, b }, new[] { v[i].Bulge }, false, k / 32.0);
                        pts.Add(new Point2d(p.X, p.Y));
                    }
                }
                return pts;
            }
            foreach (Curve2d c in loop.Curves)
            {
                for (int k = 0; k < 64; k++)
                    pts.Add(c.EvaluatePoint(c.StartParameter + (c.EndParameter - c.StartParameter) * k / 64.0));
            }
            return pts;
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                // Loop points are used as world X and Y at Elevation, with Normal ignored, whereas
                // AutoCAD places the loops in the hatch's own plane.
                var pts = loops.SelectMany(LoopPoints).ToList();
                if (pts.Count == 0)
                    throw new Exception(ErrorStatus.NullExtents);
                var ext = new Extents3d(new Point3d(pts[0].X, pts[0].Y, Elevation), new Point3d(pts[0].X, pts[0].Y, Elevation));
                foreach (var p in pts)
                    ext.AddPoint(new Point3d(p.X, p.Y, Elevation));
                return ext;
            }
        }

        /// <summary>Moves the boundary in plan; edge-curve loops are carried as polyline loops through their points.</summary>
        public override void TransformBy(Matrix3d transform)
        {
            bool mirror = TransformMath.Mirrors(transform);
            var moved = new List<HatchLoop>();
            foreach (var loop in loops)
            {
                var copy = new HatchLoop(loop.LoopType | HatchLoopTypes.Polyline);
                if (loop.IsPolyline)
                {
                    foreach (var v in loop.Polyline)
                    {
                        var p = new Point3d(v.Vertex.X, v.Vertex.Y, Elevation).TransformBy(transform);
                        copy.Polyline.Add(new BulgeVertex(new Point2d(p.X, p.Y), mirror ? -v.Bulge : v.Bulge));
                    }
                }
                else
                {
                    foreach (var q in LoopPoints(loop))
                    {
                        var p = new Point3d(q.X, q.Y, Elevation).TransformBy(transform);
                        copy.Polyline.Add(new BulgeVertex(new Point2d(p.X, p.Y), 0));
                    }
                }
                moved.Add(copy);
            }
            loops = moved;
            Elevation = new Point3d(0, 0, Elevation).TransformBy(transform).Z;
            Normal = (transform * Normal).GetNormal();
        }

        protected override void AfterClone()
        {
            loops = new List<HatchLoop>(loops);
        }
    }
}
