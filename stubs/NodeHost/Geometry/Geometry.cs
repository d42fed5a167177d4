// Stand-in for the visual-programming host's geometry library: a geometry value (transforms, bounds, distance, SAT files).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public abstract class Geometry : DesignScriptEntity
    {
        /// <summary>A copy of this geometry with every point mapped through <paramref name="cs"/> (world to the system's frame).</summary>
        internal abstract Geometry TransformedBy(CoordinateSystem cs);

        /// <summary>Points that describe the geometry closely enough for bounds and distances.</summary>
        internal abstract IEnumerable<Point> SamplePoints();

        public BoundingBox BoundingBox => BoundingBox.ByGeometry(this);

        public CoordinateSystem ContextCoordinateSystem => CoordinateSystem.Identity();

        public Geometry Transform(CoordinateSystem cs) => TransformedBy(cs);

        public Geometry Transform(CoordinateSystem fromCoordinateSystem, CoordinateSystem contextCoordinateSystem)
        {
            return TransformedBy(fromCoordinateSystem.Inverse().PreMultiplyBy(contextCoordinateSystem));
        }

        public Geometry Translate(Vector direction) => TransformedBy(CoordinateSystem.ByOrigin(direction.X, direction.Y, direction.Z));

        public Geometry Translate(double xTranslation, double yTranslation, double zTranslation)
            => TransformedBy(CoordinateSystem.ByOrigin(xTranslation, yTranslation, zTranslation));

        public Geometry Translate(Vector direction, double distance) => Translate(direction.Normalized().Scale(distance));

        public Geometry Rotate(Point origin, Vector axis, double degrees)
            => TransformedBy(CoordinateSystem.ByRotation(origin, axis, degrees));

        public Geometry Rotate(Plane plane, double degrees) => Rotate(plane.Origin, plane.Normal, degrees);

        public Geometry Scale(double amount) => TransformedBy(CoordinateSystem.ByScale(amount, amount, amount));

        public Geometry Scale(double xamount, double yamount, double zamount) => TransformedBy(CoordinateSystem.ByScale(xamount, yamount, zamount));

        public Geometry Mirror(Plane mirrorPlane)
        {
            var n = mirrorPlane.Normal.Normalized();
            Vector Reflect(Vector v) => v.Subtract(n.Scale(2 * v.Dot(n)));
            var o = mirrorPlane.Origin;
            var shift = n.Scale(2 * o.AsVector().Dot(n));
            var cs = new CoordinateSystem(Point.ByCoordinates(shift.X, shift.Y, shift.Z),
                Reflect(Vector.XAxis()), Reflect(Vector.YAxis()), Reflect(Vector.ZAxis()));
            return TransformedBy(cs);
        }

        /// <summary>Shortest distance between the two geometries.</summary>
        public virtual double DistanceTo(Geometry other)
        {
            if (this is Point p && other is Point q)
                return p.DistanceTo(q);
            if (this is Point pt && other is Curve c)
                return pt.DistanceTo(c.ClosestPointTo(pt));
            if (this is Curve c2 && other is Point pt2)
                return pt2.DistanceTo(c2.ClosestPointTo(pt2));
            // For pairs other than a point with a point or a curve, this stub returns the least
            // distance between the two geometries' sample points (0 if either has none), unlike
            // the host library, which measures the exact shortest distance between the shapes.
            var mine = SamplePoints().ToList();
            var theirs = other.SamplePoints().ToList();
            return mine.SelectMany(a => theirs.Select(b => a.DistanceTo(b))).DefaultIfEmpty(0).Min();
        }

        /// <summary>The point of this geometry nearest the other (among the points describing this one).</summary>
        public virtual Point ClosestPointTo(Geometry other)
        {
            // This stub picks only among this geometry's sample points, unlike the host library,
            // which returns the exact nearest point on the geometry.
            var theirs = other.SamplePoints().ToList();
            return SamplePoints().OrderBy(p => theirs.Min(q => p.DistanceTo(q))).First();
        }

        public virtual Geometry[] Explode() => new[] { this };

        /// <summary>Reads the geometry of a file written by <see cref="ExportToSAT(IEnumerable{Geometry}, string)"/>; a scale factor of -1 keeps the units as written.</summary>
        public static Geometry[] ImportFromSAT(string filePath, double unitsMM)
        {
            double scale = unitsMM <= 0 ? 1.0 : unitsMM / 1000.0;
            var result = new List<Geometry>();
            List<Point> vertices = null;
            List<IndexGroup> faces = null;
            // This stub reads only its own plain-text "solid", "v", "f", "end" lines and skips any
            // other line, unlike the host library, which imports ACIS SAT files.
            foreach (var raw in File.ReadAllLines(filePath))
            {
                var parts = raw.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    continue;
                switch (parts[0])
                {
                    case "solid":
                        vertices = new List<Point>();
                        faces = new List<IndexGroup>();
                        break;
                    case "v":
                        vertices?.Add(Point.ByCoordinates(Num(parts[1]) * scale, Num(parts[2]) * scale, Num(parts[3]) * scale));
                        break;
                    case "f":
                        var idx = parts.Skip(1).Select(s => uint.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                        faces?.Add(idx.Length == 4 ? IndexGroup.ByIndices(idx[0], idx[1], idx[2], idx[3]) : IndexGroup.ByIndices(idx[0], idx[1], idx[2]));
                        break;
                    case "end":
                        if (vertices != null)
                            result.Add(new Solid(vertices, faces));
                        vertices = null;
                        faces = null;
                        break;
                }
            }
            return result.ToArray();
        }

        public static Geometry[] ImportFromSAT(string filePath) => ImportFromSAT(filePath, -1);

        /// <summary>Writes solids as lines: "solid", "v x y z" per vertex, "f i j k [l]" per face, "end".</summary>
        public static string ExportToSAT(IEnumerable<Geometry> geometry, string filePath)
        {
            using (var w = new StreamWriter(filePath))
            {
                // This stub skips any geometry that is not a Solid and writes each solid as mesh
                // vertices and faces, unlike the host library, which writes ACIS SAT data.
                foreach (var g in geometry)
                {
                    var solid = g as Solid;
                    if (solid == null)
                        continue;
                    w.WriteLine("solid");
                    foreach (var v in solid.MeshVertices)
                        w.WriteLine(string.Format(CultureInfo.InvariantCulture, "v {0:R} {1:R} {2:R}", v.X, v.Y, v.Z));
                    foreach (var f in solid.MeshFaces)
                        w.WriteLine("f " + string.Join(" ", f.Indices.Select(i => i.ToString(CultureInfo.InvariantCulture))));
                    w.WriteLine("end");
                }
            }
            return filePath;
        }

        public string ExportToSAT(string filePath) => ExportToSAT(new[] { this }, filePath);

        private static double Num(string s) => double.Parse(s, CultureInfo.InvariantCulture);
    }
}
