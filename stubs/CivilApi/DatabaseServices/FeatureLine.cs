// Stand-in for the civil layer: a grading feature line of a site, a 3D polyline of PI points.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class FeatureLine : Entity
    {
        public FeatureLine() { }

        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        public string DisplayName => Name;

        public ObjectId SiteId { get; set; }

        /// <summary>The vertices, all PI points.</summary>
        public List<Point3d> Vertices { get; set; } = new List<Point3d>();

        public int PIPointsCount => Vertices.Count;

        public int ElevationPointsCount => 0;

        public double Length2D => Legs().Sum(l => Math.Sqrt(l.dx * l.dx + l.dy * l.dy));

        public double Length3D => Legs().Sum(l => Math.Sqrt(l.dx * l.dx + l.dy * l.dy + l.dz * l.dz));

        public double MaxElevation => Vertices.Count == 0 ? 0 : Vertices.Max(p => p.Z);

        public double MinElevation => Vertices.Count == 0 ? 0 : Vertices.Min(p => p.Z);

        public double MaxGrade => Grades().DefaultIfEmpty(0).Max();

        public double MinGrade => Grades().DefaultIfEmpty(0).Min();

        /// <summary>The extents of the vertices.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                if (Vertices.Count == 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.NullExtents);
                var extents = new Extents3d(Vertices[0], Vertices[0]);
                foreach (var p in Vertices)
                    extents.AddPoint(p);
                return extents;
            }
        }

        public Point3dCollection GetPoints(FeatureLinePointType type)
        {
            var points = new Point3dCollection();
            if (type != FeatureLinePointType.ElevationPoint)
                foreach (var p in Vertices)
                    points.Add(p);
            return points;
        }

        /// <summary>The line in plan: the flattened polyline at elevation 0.</summary>
        public Curve BaseCurve => GetFlattenCurve();

        /// <summary>Sets the elevation of the point at the index (of GetPoints(AllPoints)).</summary>
        public void SetPointElevation(int index, double elevation) => Vertices[index] = new Point3d(Vertices[index].X, Vertices[index].Y, elevation);

        /// <summary>Adds a PI point, at the point given, on the leg nearest it in plan.</summary>
        public void InsertPIPoint(Point3d point) => Vertices.Insert(Vertices.Count < 2 ? Vertices.Count : LegAt(point) + 1, point);

        /// <summary>Removes the PI point at the point's plan position.</summary>
        public void DeletePIPoint(Point3d point) => Vertices.RemoveAt(IndexOf(point));

        /// <summary>The legs between consecutive PI points, for snaps and intersections.</summary>
        protected override IEnumerable<LineSegment3d> IntersectionSegments()
        {
            for (int i = 1; i < Vertices.Count; i++)
                yield return new LineSegment3d(Vertices[i - 1], Vertices[i]);
        }

        private IEnumerable<(double dx, double dy, double dz)> Legs()
        {
            for (int i = 0; i + 1 < Vertices.Count; i++)
                yield return (Vertices[i + 1].X - Vertices[i].X, Vertices[i + 1].Y - Vertices[i].Y, Vertices[i + 1].Z - Vertices[i].Z);
        }

        private IEnumerable<double> Grades() => Legs().Where(l => l.dx != 0 || l.dy != 0).Select(l => l.dz / Math.Sqrt(l.dx * l.dx + l.dy * l.dy));

        /// <summary>One line a leg, between consecutive PI points, with this feature line's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            for (int i = 1; i < Vertices.Count; i++)
            {
                var line = new Line(Vertices[i - 1], Vertices[i]);
                line.SetPropertiesFrom(this);
                entitySet.Add(line);
            }
        }
    }
}
