// Stand-in for the civil layer: a sample line, a cut across an alignment at one station.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class SampleLine : Entity
    {
        [DrawingField]
        private List<Point2d> vertices = new List<Point2d>();

        public SampleLine() { }

        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        public string DisplayName => Name;

        public ObjectId GroupId { get; set; }

        /// <summary>The station where the line crosses its group's alignment.</summary>
        public double Station { get; set; }

        /// <summary>The plan vertices of the line, left end first.</summary>
        public SampleLineVertexCollection Vertices
        {
            get
            {
                var result = new SampleLineVertexCollection();
                for (int i = 0; i < vertices.Count; i++)
                {
                    int index = i;
                    var side = i == 0 ? SampleLineVertexSideType.Left : i == vertices.Count - 1 ? SampleLineVertexSideType.Right : SampleLineVertexSideType.Center;
                    result.Add(new SampleLineVertex(new Point3d(vertices[i].X, vertices[i].Y, 0), side, p => vertices[index] = new Point2d(p.X, p.Y)));
                }
                return result;
            }
        }

        /// <summary>A polyline through the vertices, with this sample line's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            var polyline = new Polyline();
            for (int i = 0; i < vertices.Count; i++)
                polyline.AddVertexAt(i, vertices[i], 0, 0, 0);
            polyline.SetPropertiesFrom(this);
            entitySet.Add(polyline);
        }

        /// <summary>
        /// Creates a sample line through the points in the group; its station is where it
        /// crosses the group's alignment.
        /// </summary>
        public static ObjectId Create(string sampleLineName, ObjectId groupId, Point2dCollection points)
        {
            Database db = groupId.Database;
            var line = new SampleLine { Name = sampleLineName, GroupId = groupId };
            foreach (Point2d p in points)
                line.vertices.Add(p);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var group = (SampleLineGroup)tr.GetObject(groupId, OpenMode.ForRead);
                var alignment = (Alignment)tr.GetObject(group.ParentAlignmentId, OpenMode.ForRead);
                line.Station = line.CrossingStation(alignment);
                line.Number = group.GetSampleLineIds().Count + 1;
                line.SetDatabaseDefaults(db);
                var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = modelSpace.AppendEntity(line);
                tr.AddNewlyCreatedDBObject(line, true);
                tr.Commit();
                return id;
            }
        }

        /// <summary>The station of the leg where the offset from the alignment changes sign.</summary>
        private double CrossingStation(Alignment alignment)
        {
            double station = 0, offset = 0, prevStation = 0, prevOffset = 0;
            for (int i = 0; i < vertices.Count; i++)
            {
                alignment.StationOffset(vertices[i].X, vertices[i].Y, ref station, ref offset);
                if (Math.Abs(offset) < 1e-9)
                    return station;
                if (i > 0 && Math.Sign(offset) != Math.Sign(prevOffset))
                {
                    double t = prevOffset / (prevOffset - offset);
                    Point2d p = vertices[i - 1] + (vertices[i] - vertices[i - 1]) * t;
                    alignment.StationOffset(p.X, p.Y, ref station, ref offset);
                    return station;
                }
                prevStation = station;
                prevOffset = offset;
            }
            throw new Autodesk.Civil.PointNotOnEntityException("The sample line does not cross its alignment.");
        }

        /// <summary>
        /// The section of a surface under the line: a point at each end and wherever the line
        /// crosses a triangle edge, with its offset from the alignment and the surface elevation.
        /// </summary>
        public Section GetSection(ObjectId surfaceId)
        {
            var surface = (Surface)surfaceId.GetObject(OpenMode.ForRead);
            var group = (SampleLineGroup)GroupId.GetObject(OpenMode.ForRead);
            var alignment = (Alignment)group.ParentAlignmentId.GetObject(OpenMode.ForRead);
            var cuts = new List<Point2d>();
            var corners = surface.TriangleCorners;
            for (int i = 0; i + 1 < vertices.Count; i++)
            {
                Point2d a = vertices[i], b = vertices[i + 1];
                var along = new List<double> { 0, 1 };
                for (int t = 0; t + 2 < corners.Count; t += 3)
                {
                    for (int e = 0; e < 3; e++)
                    {
                        Point3d p = corners[t + e], q = corners[t + (e + 1) % 3];
                        if (SegmentCross(a, b, new Point2d(p.X, p.Y), new Point2d(q.X, q.Y), out double u))
                            along.Add(u);
                    }
                }
                along.Sort();
                foreach (double u in along)
                {
                    Point2d c = a + (b - a) * u;
                    if (cuts.Count == 0 || cuts[cuts.Count - 1].GetDistanceTo(c) > 1e-6)
                        cuts.Add(c);
                }
            }
            var section = new Section();
            foreach (Point2d c in cuts)
            {
                double elevation;
                try { elevation = surface.FindElevationAtXY(c.X, c.Y); }
                catch (Autodesk.Civil.PointNotOnEntityException) { continue; }
                double station = 0, offset = 0;
                alignment.StationOffset(c.X, c.Y, ref station, ref offset);
                section.SectionPoints.Add(new SectionPoint(offset, elevation));
            }
            return section;
        }

        /// <summary>True where segment a-b crosses segment p-q; u is the fraction along a-b.</summary>
        internal static bool SegmentCross(Point2d a, Point2d b, Point2d p, Point2d q, out double u)
        {
            u = 0;
            Vector2d r = b - a, s = q - p;
            double den = r.X * s.Y - r.Y * s.X;
            if (Math.Abs(den) < 1e-12)
                return false;
            Vector2d ap = p - a;
            u = (ap.X * s.Y - ap.Y * s.X) / den;
            double v = (ap.X * r.Y - ap.Y * r.X) / den;
            return u >= -1e-9 && u <= 1 + 1e-9 && v >= -1e-9 && v <= 1 + 1e-9;
        }
    }
}
