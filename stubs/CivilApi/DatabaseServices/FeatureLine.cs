// Stand-in for the civil layer: a grading feature line of a site, a 3D polyline of PI points.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class FeatureLine : Entity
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

        public Point3dCollection GetPoints(FeatureLinePointType type)
        {
            var points = new Point3dCollection();
            if (type != FeatureLinePointType.ElevationPoint)
                foreach (var p in Vertices)
                    points.Add(p);
            return points;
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
