// Stand-in for the visual-programming host's geometry library: an axis-aligned bounding box.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class BoundingBox : DesignScriptEntity
    {
        internal BoundingBox(Point min, Point max)
        {
            MinPoint = min;
            MaxPoint = max;
        }

        public Point MinPoint { get; }
        public Point MaxPoint { get; }

        public static BoundingBox ByCorners(Point min, Point max)
            => new BoundingBox(
                Point.ByCoordinates(Math.Min(min.X, max.X), Math.Min(min.Y, max.Y), Math.Min(min.Z, max.Z)),
                Point.ByCoordinates(Math.Max(min.X, max.X), Math.Max(min.Y, max.Y), Math.Max(min.Z, max.Z)));

        public static BoundingBox ByGeometry(Geometry geom) => ByGeometry(new[] { geom });

        public static BoundingBox ByGeometry(IEnumerable<Geometry> geom)
        {
            // The box spans sample points of each geometry, so a curved shape may be slightly
            // larger than the box, unlike the library, which takes the box from the geometry
            // itself.
            var pts = geom.SelectMany(g => g.SamplePoints()).ToList();
            if (pts.Count == 0)
                return new BoundingBox(Point.Origin(), Point.Origin());
            return new BoundingBox(
                Point.ByCoordinates(pts.Min(p => p.X), pts.Min(p => p.Y), pts.Min(p => p.Z)),
                Point.ByCoordinates(pts.Max(p => p.X), pts.Max(p => p.Y), pts.Max(p => p.Z)));
        }

        public bool Contains(Point point)
            => point.X >= MinPoint.X && point.X <= MaxPoint.X && point.Y >= MinPoint.Y && point.Y <= MaxPoint.Y
               && point.Z >= MinPoint.Z && point.Z <= MaxPoint.Z;

        public bool Intersects(BoundingBox other)
            => MinPoint.X <= other.MaxPoint.X && MaxPoint.X >= other.MinPoint.X && MinPoint.Y <= other.MaxPoint.Y
               && MaxPoint.Y >= other.MinPoint.Y && MinPoint.Z <= other.MaxPoint.Z && MaxPoint.Z >= other.MinPoint.Z;

        public override string ToString() => "BoundingBox(MinPoint = " + MinPoint + ", MaxPoint = " + MaxPoint + ")";
    }
}
