// Stand-in for the host CAD program's API: solid exchange files ("solid", "v x y z" per vertex, "f i j k [l]" per face, "end" per body).
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Body : Entity
    {
        public Body() { }

        /// <summary>
        /// Writes this stub's own text format of vertices and triangles for each solid and skips
        /// any entity that is not a Solid3d, while the host writes an ACIS SAT file and also
        /// exports regions and bodies.
        /// </summary>
        public static void AcisOut(string fileName, DBObjectCollection entities)
        {
            using (var w = new StreamWriter(fileName))
            {
                foreach (var s in entities.OfType<Solid3d>())
                {
                    w.WriteLine("solid");
                    foreach (var v in s.BoundaryVertices)
                        w.WriteLine(string.Format(CultureInfo.InvariantCulture, "v {0:R} {1:R} {2:R}", v.X, v.Y, v.Z));
                    var t = s.BoundaryTriangles;
                    for (int i = 0; i + 2 < t.Count; i += 3)
                        w.WriteLine(string.Format(CultureInfo.InvariantCulture, "f {0} {1} {2}", t[i], t[i + 1], t[i + 2]));
                    w.WriteLine("end");
                }
            }
        }

        /// <summary>
        /// Reads only that text format, not the host's ACIS SAT files.
        /// </summary>
        public static DBObjectCollection AcisIn(string fileName)
        {
            var result = new DBObjectCollection();
            System.Collections.Generic.List<Point3d> pts = null;
            System.Collections.Generic.List<int[]> faces = null;
            foreach (var line in File.ReadAllLines(fileName))
            {
                var parts = line.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    continue;
                switch (parts[0])
                {
                    case "solid":
                        pts = new System.Collections.Generic.List<Point3d>();
                        faces = new System.Collections.Generic.List<int[]>();
                        break;
                    case "v":
                        pts?.Add(new Point3d(double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[2], CultureInfo.InvariantCulture), double.Parse(parts[3], CultureInfo.InvariantCulture)));
                        break;
                    case "f":
                        faces?.Add(parts.Skip(1).Select(p => int.Parse(p, CultureInfo.InvariantCulture)).ToArray());
                        break;
                    case "end":
                        if (pts != null)
                        {
                            var solid = new Solid3d();
                            solid.SetBoundary(pts, faces);
                            result.Add(solid);
                        }
                        pts = null;
                        break;
                }
            }
            return result;
        }
    }
}
