using System;
using System.Globalization;
using System.IO;
using System.Linq;
using AeccHydroFeaturesLib;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Xunit;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    /// <summary>The HEC-RAS geometry file of part 038 for a sample-line group made in a new drawing.</summary>
    public class HydroFeaturesLib038Tests
    {
        /// <summary>
        /// A valley surface z = 10 - 0.01x + 0.1|y| over x 0..100, y -20..20 (four triangles), the
        /// alignment "River" (0,0)-(100,0), sample lines across it at x = 25 and x = 75 (left end
        /// first), a left bank polyline (0,10)-(50,12)-(100,10) and a right bank y = -8.
        /// </summary>
        private static (ObjectId left, ObjectId right) MakeDrawing()
        {
            var doc = CoreApp.DocumentManager.Add(null);
            CoreApp.DocumentManager.MdiActiveDocument = doc;
            Database db = doc.Database;
            var civil = CivilDocument.GetCivilDocument(db);
            ObjectId surfaceId = TinSurface.Create(db, "EG038");
            ObjectId alignId = Alignment.Create(civil, "River038", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            ObjectId left, right;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var s = (Surface)tr.GetObject(surfaceId, OpenMode.ForWrite);
                Func<double, double, Point3d> p = (x, y) => new Point3d(x, y, 10 - 0.01 * x + 0.1 * Math.Abs(y));
                s.AddTriangle(p(0, -20), p(100, -20), p(100, 0));
                s.AddTriangle(p(0, -20), p(100, 0), p(0, 0));
                s.AddTriangle(p(0, 0), p(100, 0), p(100, 20));
                s.AddTriangle(p(0, 0), p(100, 20), p(0, 20));
                var a = (Alignment)tr.GetObject(alignId, OpenMode.ForWrite);
                a.Entities.AddFixedLine(new Point3d(0, 0, 0), new Point3d(100, 0, 0));
                var space = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                var lb = new Polyline();
                lb.AddVertexAt(0, new Point2d(0, 10), 0, 0, 0);
                lb.AddVertexAt(1, new Point2d(50, 12), 0, 0, 0);
                lb.AddVertexAt(2, new Point2d(100, 10), 0, 0, 0);
                left = space.AppendEntity(lb);
                tr.AddNewlyCreatedDBObject(lb, true);
                var rb = new Polyline();
                rb.AddVertexAt(0, new Point2d(0, -8), 0, 0, 0);
                rb.AddVertexAt(1, new Point2d(100, -8), 0, 0, 0);
                right = space.AppendEntity(rb);
                tr.AddNewlyCreatedDBObject(rb, true);
                tr.Commit();
            }
            ObjectId groupId = SampleLineGroup.Create("SLG038", alignId);
            // Made in reverse station order: the export sorts them.
            SampleLine.Create("SL75", groupId, new Point2dCollection(new[] { new Point2d(75, 20), new Point2d(75, -20) }));
            SampleLine.Create("SL25", groupId, new Point2dCollection(new[] { new Point2d(25, 20), new Point2d(25, -20) }));
            return (left, right);
        }

        [Fact]
        public void ExportHECRASInfo_WritesHeaderReachAndCrossSectionsWithBanks()
        {
            var (left, right) = MakeDrawing();
            string file = Path.Combine(Path.GetTempPath(), "t038_" + Guid.NewGuid().ToString("N") + ".geo");
            C3DFuncs.IsUsingBanks = true;
            C3DFuncs.BankIds[0] = left;
            C3DFuncs.BankIds[1] = right;
            try
            {
                Assert.True(C3DFuncs.ExportHECRASInfo(file, "Creek", "EG038", "River038", "", "SLG038"));
            }
            finally
            {
                C3DFuncs.IsUsingBanks = false;
                C3DFuncs.BankIds[0] = C3DFuncs.BankIds[1] = ObjectId.Null;
            }
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            string text = string.Join("\n", lines);

            Assert.Equal("Creek", lines[0]);
            Assert.Contains("NUMBER OF REACHES: 1\nNUMBER OF CROSS-SECTIONS: 2\nUNITS: METRIC", text);
            // Stream network: the alignment's two ends, with surface elevation and station.
            Assert.Contains("Endpoint: 0, 0, 10, 1\nEndpoint: 100, 0, 9, 2", text);
            Assert.Contains("STREAM ID: Creek\nREACH ID: River038\nFROM POINT: 1\nTO POINT: 2", text);
            Assert.Contains("CENTERLINE:\n0, 0, 10, 0\n100, 0, 9, 100\nEND:", text);

            // Cross sections in station order.
            int first = Array.IndexOf(lines, "STATION: 25");
            int second = Array.IndexOf(lines, "STATION: 75");
            Assert.True(first > 0 && second > first);
            // Left bank y = 11 at x = 25: (20 - 11) / 40 of the cut line; right bank y = -8: 28 / 40.
            Assert.Equal("BANK POSITIONS: 0.225, 0.7", lines[first + 1]);
            Assert.DoesNotContain("REACH LENGTHS", string.Join("\n", lines.Skip(first).Take(second - first)));
            // Reach lengths from the first section: left along the bent bank (one leg of
            // length sqrt(50^2 + 2^2)), channel and right 50.
            string[] lengths = lines[second + 2].Substring("REACH LENGTHS: ".Length).Split(',');
            Assert.Equal(Math.Sqrt(2504), double.Parse(lengths[0], CultureInfo.InvariantCulture), 6);
            Assert.Equal(50, double.Parse(lengths[1], CultureInfo.InvariantCulture), 6);
            Assert.Equal(50, double.Parse(lengths[2], CultureInfo.InvariantCulture), 6);

            // Cut line and the surface line at x = 25: the line's ends and its crossings of the
            // triangle edges (y = 5, 0, -15), left to right, with z = 9.75 + 0.1|y|.
            Assert.Equal("CUT LINE:", lines[first + 3]);
            Assert.Equal("25, 20", lines[first + 4]);
            Assert.Equal("25, -20", lines[first + 5]);
            int surface = Array.IndexOf(lines, "SURFACE LINE:", first);
            var points = lines.Skip(surface + 1).TakeWhile(l => l.Length > 0)
                .Select(l => l.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
            Assert.Equal(new[] { 20.0, 5, 0, -15, -20 }, points.Select(v => Math.Round(v[1], 6)));
            Assert.All(points, v => Assert.Equal(25, v[0], 6));
            Assert.All(points, v => Assert.Equal(9.75 + 0.1 * Math.Abs(v[1]), v[2], 6));
            Assert.Equal("END CROSS-SECTIONS:", lines.Last(l => l.Length > 0));
        }
    }
}
