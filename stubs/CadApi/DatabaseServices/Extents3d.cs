// Stand-in for the host CAD program's API: an axis-aligned 3D box.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct Extents3d
    {
        private readonly bool _set;

        public Extents3d(Point3d min, Point3d max)
        {
            if (min.X > max.X || min.Y > max.Y || min.Z > max.Z)
                throw new ArgumentException("The minimum point is not below the maximum point.");
            MinPoint = min;
            MaxPoint = max;
            _set = true;
        }

        public Point3d MinPoint { get; private set; }
        public Point3d MaxPoint { get; private set; }

        public void AddPoint(Point3d point)
        {
            if (!_set)
            {
                this = new Extents3d(point, point);
                return;
            }
            MinPoint = new Point3d(Math.Min(MinPoint.X, point.X), Math.Min(MinPoint.Y, point.Y), Math.Min(MinPoint.Z, point.Z));
            MaxPoint = new Point3d(Math.Max(MaxPoint.X, point.X), Math.Max(MaxPoint.Y, point.Y), Math.Max(MaxPoint.Z, point.Z));
        }

        public void AddExtents(Extents3d extents)
        {
            if (!extents._set) return;
            AddPoint(extents.MinPoint);
            AddPoint(extents.MaxPoint);
        }

        /// <summary>Adds the boxes of every entity in the block.</summary>
        public void AddBlockExtents(BlockTableRecord btr)
        {
            foreach (var e in btr.Entities())
            {
                var b = e.Bounds;
                if (b.HasValue)
                    AddExtents(b.Value);
            }
        }

        /// <summary>Transforms the eight corners and keeps the box around them.</summary>
        public void TransformBy(Matrix3d matrix)
        {
            if (!_set) return;
            Point3d a = MinPoint, b = MaxPoint;
            var result = new Extents3d();
            foreach (double x in new[] { a.X, b.X })
                foreach (double y in new[] { a.Y, b.Y })
                    foreach (double z in new[] { a.Z, b.Z })
                        result.AddPoint(new Point3d(x, y, z).TransformBy(matrix));
            this = result;
        }

        public override string ToString()
        {
            return "(" + MinPoint + "," + MaxPoint + ")";
        }
    }
}
