/*
 * Checks that an alignment survives a round trip through the IFC object factory. The test builds
 * an alignment of two straight segments and one plain line in the drawing, then checks the
 * factory's object types, its sort order, which entities it accepts and the exported segments. The
 * export uses a displacement of (500, 200), so every expected coordinate is the drawing coordinate
 * shifted by that amount. The exported object is then imported again, and the new alignment's
 * length, end station and one point on it are checked against the same shifted geometry.
 */
using System;
using System.Linq;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.Aec.Ifc.Interop;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Xunit;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    public class AutodeskIfcInteropTests
    {
        [Fact]
        public void FactoryMakesTheIfcAlignmentOfAnAlignmentInTheDrawing()
        {
            // Reuses the open drawing if there is one, and otherwise adds a new document, so the
            // test runs either way.
            var doc = CoreApp.DocumentManager.MdiActiveDocument ?? CoreApp.DocumentManager.Add(null);
            var db = doc.Database;
            ObjectId alignmentId = Alignment.Create(CivilDocument.GetCivilDocument(db), "Main", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            ObjectId lineId;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var a = (Alignment)tr.GetObject(alignmentId, OpenMode.ForWrite);
                // The alignment starts at station 1000. The first segment runs 50 units along
                // direction (3, 4), from (0, 0) to (30, 40). The second runs 60 units due north,
                // to (30, 100), so the full length is 50 + 60 = 110.
                a.StartingStation = 1000;
                a.Entities.AddFixedLine(new Point3d(0, 0, 0), new Point3d(30, 40, 0));
                a.Entities.AddFixedLine(new Point3d(30, 40, 0), new Point3d(30, 100, 0));
                var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForWrite);
                // A plain line gives the factory an entity that is not an alignment. The Sort
                // check and the null result from CreateObject below both use it.
                var line = new Line(new Point3d(0, 0, 0), new Point3d(1, 1, 0));
                lineId = space.AppendEntity(line);
                tr.AddNewlyCreatedDBObject(line, true);
                tr.Commit();
            }

            var factory = OpC3DObjectFactory.GetInstance();
            Assert.Equal("AeccDbAlignment", factory.ObjectTypes.Single().RXClass.Name);
            Assert.Contains("AeccDbAlignmentStationLabeling", factory.FilteredObjectTypes);
            var type = factory.ObjectTypes[0];
            Assert.Equal("AECC_IFC_ALIGNMENT", type.GetDisplayName(type.RXClass));
            Assert.Equal(16, type.GetIcon(type.RXClass).Width);

            var ids = new ObjectIdCollection(new[] { alignmentId, lineId });
            factory.Sort(ref ids, db.TransactionManager);
            // The line, given second, comes first after Sort.
            Assert.Equal(new[] { lineId, alignmentId }, ids.Cast<ObjectId>());

            // Each exported coordinate is the drawing coordinate plus (500, 200). The first
            // segment starts at (0 + 500, 0 + 200) and the second at x = 30 + 500 = 530.
            var shift = Matrix3d.Displacement(new Vector3d(500, 200, 0));
            Assert.Null(factory.CreateObject(lineId, shift, db.TransactionManager, null));
            FwAlignment fw;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var op = factory.CreateObject(alignmentId, shift, db.TransactionManager, null);
                Assert.IsType<OpAlignment>(op);
                fw = (FwAlignment)op.Export(db.TransactionManager);
                tr.Commit();
            }
            Assert.Equal("Main", fw.Name);
            Assert.Equal(1000, fw.StartDistAlong);
            Assert.Equal(2, fw.HorizontalSegments.Count);
            var first = fw.HorizontalSegments[0];
            var second = fw.HorizontalSegments[1];
            Assert.Equal(FwAlignmentHorizontalSegmentType.LINE, first.PredefinedType);
            Assert.Equal(500, first.StartPointX, 9);
            Assert.Equal(200, first.StartPointY, 9);
            Assert.Equal(50, first.SegmentLength, 9);
            Assert.Equal(Math.Atan2(4, 3), first.StartDirection, 9);
            Assert.Equal(530, second.StartPointX, 9);
            Assert.Equal(Math.PI / 2, second.StartDirection, 9);
            Assert.Equal(60, second.SegmentLength, 9);

            // Back from the IFC objects: the alignment is made again in the drawing.
            ObjectId importedId = factory.CreateObject(fw).Import(db);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var imported = (Alignment)tr.GetObject(importedId, OpenMode.ForRead);
                // The end station is 1000 + 110 = 1110. Station 1050 is 50 units in, which is the
                // end of the first segment. That point is (30, 40) + (500, 200) = (530, 240), so
                // the imported alignment keeps the shifted coordinates.
                Assert.Equal(110, imported.Length, 9);
                Assert.Equal(1110, imported.EndingStation, 9);
                double e = 0, n = 0;
                imported.PointLocation(1050, 0, ref e, ref n);
                Assert.Equal(530, e, 9);
                Assert.Equal(240, n, 9);
            }
        }
    }
}
