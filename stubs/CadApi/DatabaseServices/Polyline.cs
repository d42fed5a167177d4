// Stand-in for the host CAD program's API: a lightweight polyline with arc segments (bulges).
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Polyline : Curve
    {
        [DrawingField]
        private List<Point2d> points = new List<Point2d>();
        [DrawingField]
        private List<double> bulges = new List<double>();
        [DrawingField]
        private List<double> startWidths = new List<double>();
        [DrawingField]
        private List<double> endWidths = new List<double>();

        public Polyline() { }

        /// <summary>An empty polyline with room for the number of vertices given.</summary>
        public Polyline(int vertices)
        {
            points.Capacity = vertices;
            bulges.Capacity = vertices;
        }

        public new bool Closed { get; set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public double Thickness { get; set; }
        public double Elevation { get; set; }
        public bool Plinegen { get; set; }

        public bool HasWidth => startWidths.Exists(w => w != 0) || endWidths.Exists(w => w != 0);

        public double Length => GetDistanceAtParameter(EndParam);

        public double GetStartWidthAt(int index) => startWidths[index];

        public double GetEndWidthAt(int index) => endWidths[index];

        public void SetStartWidthAt(int index, double startWidth) => startWidths[index] = startWidth;

        public void SetEndWidthAt(int index, double endWidth) => endWidths[index] = endWidth;

        /// <summary>Moves every vertex (at the elevation); a mirroring transform turns the arcs the other way.</summary>
        public override void TransformBy(Matrix3d transform)
        {
            bool mirror = TransformMath.Mirrors(transform);
            double z = Elevation;
            for (int i = 0; i < points.Count; i++)
            {
                var p = new Point3d(points[i].X, points[i].Y, Elevation).TransformBy(transform);
                points[i] = new Point2d(p.X, p.Y);
                z = p.Z;
                if (mirror)
                    bulges[i] = -bulges[i];
            }
            Elevation = z;
            Normal = (transform * Normal).GetNormal();
        }

        public LineSegment3d GetLineSegmentAt(int index)
            => new LineSegment3d(GetPoint3dAt(index), GetPoint3dAt((index + 1) % points.Count));

        public CircularArc3d GetArcSegmentAt(int index)
            => new CircularArc3d(GetPoint3dAt(index), GetPointAtParameter(index + 0.5), GetPoint3dAt((index + 1) % points.Count));

        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
        {
            points.Insert(index, pt);
            bulges.Insert(index, bulge);
            startWidths.Insert(index, startWidth);
            endWidths.Insert(index, endWidth);
        }

        /// <summary>
        /// Area enclosed by the polyline, taken as closed from its last vertex back to its first:
        /// the polygon through the vertices plus, for each arc segment, the circular segment its
        /// bulge adds (positive bulge, counterclockwise arc) or cuts away.
        /// </summary>
        public double Area
        {
            get
            {
                int count = points.Count;
                if (count < 2)
                    return 0.0;
                double twiceArea = 0.0;
                double arcs = 0.0;
                for (int i = 0; i < count; i++)
                {
                    Point2d p = points[i];
                    Point2d q = points[(i + 1) % count];
                    twiceArea += p.X * q.Y - q.X * p.Y;
                    double bulge = (i == count - 1 && !Closed) ? 0.0 : bulges[i];
                    if (bulge != 0.0)
                    {
                        double chord = p.GetDistanceTo(q);
                        double included = 4.0 * Math.Atan(Math.Abs(bulge));
                        double radius = chord / (2.0 * Math.Sin(included / 2.0));
                        double segment = radius * radius * (included - Math.Sin(included)) / 2.0;
                        arcs += Math.Sign(bulge) * segment;
                    }
                }
                return Math.Abs(twiceArea / 2.0 + arcs);
            }
        }

        public int NumberOfVertices => points.Count;

        /// <summary>Width of every segment; setting it sets all start and end widths.</summary>
        public double ConstantWidth
        {
            get => startWidths.Count == 0 ? 0.0 : startWidths[0];
            set
            {
                for (int i = 0; i < points.Count; i++)
                {
                    startWidths[i] = value;
                    endWidths[i] = value;
                }
            }
        }

        public override Point3d StartPoint => points.Count == 0 ? Point3d.Origin : new Point3d(points[0].X, points[0].Y, 0);

        public override Point3d EndPoint
        {
            get
            {
                if (points.Count == 0)
                    return Point3d.Origin;
                var last = Closed ? points[0] : points[points.Count - 1];
                return new Point3d(last.X, last.Y, 0);
            }
        }

        public Point2d GetPoint2dAt(int index) => points[index];

        /// <summary>Parameter i is vertex i; segments between vertices are straight or arcs by their bulge.</summary>
        public override double EndParam => points.Count == 0 ? 0 : (Closed ? points.Count : points.Count - 1);

        public override Point3d GetPointAtParameter(double value)
            => PolylineSegments.PointAt(points.ConvertAll(p => new Point3d(p.X, p.Y, 0)), bulges, Closed, value);

        public Point3d GetPoint3dAt(int index) => new Point3d(points[index].X, points[index].Y, 0);

        public void SetPointAt(int index, Point2d point) => points[index] = point;

        public double GetBulgeAt(int index) => bulges[index];

        /// <summary>One line for each straight segment and one arc for each bulged one, with this polyline's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            int count = Closed ? points.Count : points.Count - 1;
            for (int i = 0; i < count; i++)
            {
                Point3d a = GetPoint3dAt(i), b = GetPoint3dAt((i + 1) % points.Count);
                Curve piece;
                if (Math.Abs(bulges[i]) < 1e-12)
                    piece = new Line(a, b);
                else
                {
                    Point3d center = GetArcSegmentAt(i).Center;
                    double sa = Math.Atan2(a.Y - center.Y, a.X - center.X), sb = Math.Atan2(b.Y - center.Y, b.X - center.X);
                    piece = bulges[i] > 0 ? new Arc(center, center.DistanceTo(a), sa, sb) : new Arc(center, center.DistanceTo(a), sb, sa);
                }
                piece.SetPropertiesFrom(this);
                entitySet.Add(piece);
            }
        }

        public void SetBulgeAt(int index, double bulge) => bulges[index] = bulge;

        public void RemoveVertexAt(int index)
        {
            points.RemoveAt(index);
            bulges.RemoveAt(index);
            startWidths.RemoveAt(index);
            endWidths.RemoveAt(index);
        }

        /// <summary>The straight segment from vertex index to the next (the first, past the last).</summary>
        public LineSegment2d GetLineSegment2dAt(int index) => new LineSegment2d(points[index], points[(index + 1) % points.Count]);

        /// <summary>The arc segment from vertex index to the next, by its bulge.</summary>
        public CircularArc2d GetArcSegment2dAt(int index) => new CircularArc2d(points[index], points[(index + 1) % points.Count], bulges[index], false);

        /// <summary>Takes the vertices, bulges and closure of a 2D polyline.</summary>
        public void ConvertFrom(Entity entity, bool transferId)
        {
            if (!(entity is Polyline2d source))
                throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable);
            points.Clear();
            bulges.Clear();
            startWidths.Clear();
            endWidths.Clear();
            for (int i = 0; i < source.Vertices.Count; i++)
                AddVertexAt(i, new Point2d(source.Vertices[i].X, source.Vertices[i].Y), source.Bulges[i], 0.0, 0.0);
            Closed = source.Closed;
            SetPropertiesFrom(source);
        }

        protected override void AfterClone()
        {
            points = new List<Point2d>(points);
            bulges = new List<double>(bulges);
            startWidths = new List<double>(startWidths);
            endWidths = new List<double>(endWidths);
        }
    }
}
