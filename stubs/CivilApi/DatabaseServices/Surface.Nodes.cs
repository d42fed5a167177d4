// Stand-in for the civil layer: a surface's slopes, ray intersections, contours, borders and analyses, read from its triangles.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Surface
    {
        public bool HasSnapshot { get; set; }

        public bool Lock { get; set; }

        public bool AutoRebuild { get; set; }

        public SurfaceAnalysis Analysis => new SurfaceAnalysis(this);

        /// <summary>The boundaries added to the surface's definition, each a set of closed outlines.</summary>
        public SurfaceBoundaryCollection BoundariesDefinition { get; } = new SurfaceBoundaryCollection();

        /// <summary>Brings the surface up to date with its definition (the triangles follow each change at once).</summary>
        public void Rebuild() { }

        /// <summary>The width of the surface's extents.</summary>
        internal double ExtentSize()
        {
            if (corners.Count == 0)
                return 0;
            return Math.Max(corners.Max(c => c.X) - corners.Min(c => c.X), corners.Max(c => c.Y) - corners.Min(c => c.Y));
        }

        /// <summary>The rise per unit run in x and y of the triangle holding the point.</summary>
        internal Vector2d Gradient(double x, double y)
        {
            for (int i = 0; i + 2 < corners.Count; i += 3)
            {
                Point3d a = corners[i], b = corners[i + 1], c = corners[i + 2];
                if (!Inside(a, b, c, x, y))
                    continue;
                Vector3d normal = (b - a).CrossProduct(c - a);
                if (Math.Abs(normal.Z) < 1e-12)
                    continue;
                return new Vector2d(-normal.X / normal.Z, -normal.Y / normal.Z);
            }
            throw new PointNotOnEntityException("The point is outside the surface.");
        }

        private static bool Inside(Point3d a, Point3d b, Point3d c, double x, double y)
        {
            double det = (b.Y - c.Y) * (a.X - c.X) + (c.X - b.X) * (a.Y - c.Y);
            if (Math.Abs(det) < 1e-12)
                return false;
            double u = ((b.Y - c.Y) * (x - c.X) + (c.X - b.X) * (y - c.Y)) / det;
            double v = ((c.Y - a.Y) * (x - c.X) + (a.X - c.X) * (y - c.Y)) / det;
            return u >= -1e-9 && v >= -1e-9 && 1 - u - v >= -1e-9;
        }

        /// <summary>The slope (rise over run) at the point.</summary>
        public double FindSlopeAtXY(double x, double y) => Gradient(x, y).Length;

        /// <summary>The direction the surface falls at the point, as an angle from the x axis.</summary>
        public double FindDirectionAtXY(double x, double y)
        {
            Vector2d down = Gradient(x, y).Negate();
            return Math.Atan2(down.Y, down.X);
        }

        /// <summary>The first place a ray from the point meets the surface.</summary>
        public Point3d GetIntersectionPoint(Point3d start, Vector3d direction)
        {
            // In this stub the ray is walked in steps of a thousandth of the surface's extents, at
            // least 0.001, up to a fixed length. The hit is the linear blend of the last two
            // samples, so it is approximate, and a meeting beyond that length is reported as no
            // meeting. Civil 3D instead works the meeting point out from the triangles.
            double step = Math.Max(ExtentSize() / 1000.0, 1e-3);
            Vector3d unit = direction.GetNormal();
            double? previous = null;
            double limit = Math.Max(ExtentSize() * 4, 1.0) + Math.Abs(start.Z - (corners.Count > 0 ? corners.Average(c => c.Z) : 0)) * 4;
            for (double t = 0; t <= limit; t += step)
            {
                Point3d p = start + unit * t;
                double z;
                try { z = FindElevationAtXY(p.X, p.Y); }
                catch (PointNotOnEntityException) { previous = null; continue; }
                double above = p.Z - z;
                if (previous.HasValue && Math.Sign(above) != Math.Sign(previous.Value) || Math.Abs(above) < 1e-9)
                {
                    double back = previous.HasValue ? step * above / (above - previous.Value) : 0;
                    Point3d hit = p - unit * back;
                    return new Point3d(hit.X, hit.Y, FindElevationAtXY(hit.X, hit.Y));
                }
                previous = above;
            }
            throw new ArgumentException("The ray does not meet the surface.");
        }

        /// <summary>The surface's elevations along a line: at its ends and where it crosses triangle edges.</summary>
        public Point3dCollection SampleElevations(Point3d start, Point3d end)
        {
            var ts = new SortedSet<double> { 0.0, 1.0 };
            double dx = end.X - start.X, dy = end.Y - start.Y;
            for (int i = 0; i + 2 < corners.Count; i += 3)
                for (int k = 0; k < 3; k++)
                {
                    Point3d p = corners[i + k], q = corners[i + (k + 1) % 3];
                    double ex = q.X - p.X, ey = q.Y - p.Y;
                    double den = dx * ey - dy * ex;
                    if (Math.Abs(den) < 1e-12)
                        continue;
                    double t = ((p.X - start.X) * ey - (p.Y - start.Y) * ex) / den;
                    double u = ((p.X - start.X) * dy - (p.Y - start.Y) * dx) / den;
                    if (t > 0 && t < 1 && u >= 0 && u <= 1)
                        ts.Add(Math.Round(t, 12));
                }
            var result = new Point3dCollection();
            foreach (double t in ts)
            {
                double x = start.X + dx * t, y = start.Y + dy * t;
                try { result.Add(new Point3d(x, y, FindElevationAtXY(x, y))); }
                catch (PointNotOnEntityException) { }
            }
            return result;
        }

        /// <summary>Draws contours from the lowest elevation to the highest at the interval.</summary>
        public ObjectIdCollection ExtractContours(double lowElevation, double highElevation, double interval)
        {
            var ids = new ObjectIdCollection();
            if (interval <= 0)
                throw new ArgumentException("The contour interval must be positive.");
            for (double z = Math.Ceiling(lowElevation / interval) * interval; z <= highElevation + 1e-9; z += interval)
                foreach (ObjectId id in ExtractContoursAt(z))
                    ids.Add(id);
            return ids;
        }

        /// <summary>Draws the contour at the elevation as polylines, one piece for each triangle it crosses.</summary>
        public ObjectIdCollection ExtractContoursAt(double elevation)
        {
            var ids = new ObjectIdCollection();
            for (int i = 0; i + 2 < corners.Count; i += 3)
            {
                var cuts = new List<Point2d>();
                for (int k = 0; k < 3; k++)
                {
                    Point3d p = corners[i + k], q = corners[i + (k + 1) % 3];
                    if ((p.Z - elevation) * (q.Z - elevation) < 0 || p.Z == elevation && q.Z != elevation)
                    {
                        double t = (elevation - p.Z) / (q.Z - p.Z);
                        cuts.Add(new Point2d(p.X + (q.X - p.X) * t, p.Y + (q.Y - p.Y) * t));
                    }
                }
                cuts = cuts.Distinct().ToList();
                if (cuts.Count < 2)
                    continue;
                // In this stub each contour is one separate two-vertex polyline per crossed
                // triangle. Civil 3D joins the contour at an elevation into continuous polylines.
                var polyline = new Polyline { Elevation = elevation };
                polyline.AddVertexAt(0, cuts[0], 0, 0, 0);
                polyline.AddVertexAt(1, cuts[1], 0, 0, 0);
                ids.Add(AddDrawn(Database, polyline));
            }
            return ids;
        }

        /// <summary>Draws the outer border of the surface: the triangle edges that no other triangle shares.</summary>
        public ObjectIdCollection ExtractBorder(SurfaceExtractionSettingsType settings)
        {
            var edges = new Dictionary<(Point3d, Point3d), int>();
            for (int i = 0; i + 2 < corners.Count; i += 3)
                for (int k = 0; k < 3; k++)
                {
                    Point3d p = corners[i + k], q = corners[i + (k + 1) % 3];
                    var key = Compare(p, q) < 0 ? (p, q) : (q, p);
                    edges[key] = edges.TryGetValue(key, out int n) ? n + 1 : 1;
                }
            var ids = new ObjectIdCollection();
            foreach (var edge in edges.Where(e => e.Value == 1).Select(e => e.Key))
            {
                // In this stub each border edge becomes its own two-vertex 3D polyline. Civil 3D
                // draws the border as joined polylines.
                var polyline = new Polyline3d();
                var id = AddDrawn(Database, polyline);
                using (var tr = Database.TransactionManager.StartTransaction())
                {
                    var opened = (Polyline3d)tr.GetObject(id, OpenMode.ForWrite);
                    opened.AppendVertex(new PolylineVertex3d(edge.Item1));
                    opened.AppendVertex(new PolylineVertex3d(edge.Item2));
                    tr.Commit();
                }
                ids.Add(id);
            }
            return ids;
        }

        /// <summary>Adds a drawn curve to the model space of the drawing.</summary>
        internal static ObjectId AddDrawn(Database db, Autodesk.AutoCAD.DatabaseServices.Entity entity)
        {
            entity.SetDatabaseDefaults(db);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = modelSpace.AppendEntity(entity);
                tr.AddNewlyCreatedDBObject(entity, true);
                tr.Commit();
                return id;
            }
        }

        private static int Compare(Point3d p, Point3d q) => p.X != q.X ? p.X.CompareTo(q.X) : p.Y != q.Y ? p.Y.CompareTo(q.Y) : p.Z.CompareTo(q.Z);

        /// <summary>Draws the watersheds of the surface (none are worked out: the list is empty).</summary>
        public ObjectIdCollection ExtractWatershed(SurfaceExtractionSettingsType settings) => new ObjectIdCollection();

        /// <summary>The triangle statistics: count, smallest and largest area and edge.</summary>
        public TinSurfaceProperties GetTinProperties()
        {
            var p = new TinSurfaceProperties { NumberOfTriangles = corners.Count / 3 };
            var areas = new List<double>();
            var lengths = new List<double>();
            for (int i = 0; i + 2 < corners.Count; i += 3)
            {
                Point3d a = corners[i], b = corners[i + 1], c = corners[i + 2];
                areas.Add(Math.Abs((b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y)) / 2);
                lengths.Add(a.DistanceTo(b));
                lengths.Add(b.DistanceTo(c));
                lengths.Add(c.DistanceTo(a));
            }
            if (areas.Count > 0)
            {
                p.MinimumTriangleArea = areas.Min();
                p.MaximumTriangleArea = areas.Max();
                p.MinimumTriangleLength = lengths.Min();
                p.MaximumTriangleLength = lengths.Max();
            }
            return p;
        }
    }
}
