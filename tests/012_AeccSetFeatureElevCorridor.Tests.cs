using System.Linq;
using AeccSetFeatureElevCorridor.Domain;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Xunit;
using Assembly = Autodesk.Civil.DatabaseServices.Assembly;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    /// <summary>Feature-line points set from a corridor's elevations (part 012's domain classes, which no command starts).</summary>
    public class SetFeatureElevCorridor012Tests
    {
        /// <summary>
        /// Corridor "Road" along CL (0,0)-(100,0), its profile rising from 10 to 12, its crown
        /// point on the centreline every 25; feature line FL from (0,0,5) through (50,0,5) to (100,0,5).
        /// </summary>
        private static (Database db, ObjectId corridorId, ObjectId featureLineId) MakeDrawing()
        {
            var db = CoreApp.DocumentManager.Add(null).Database;
            var civil = CivilDocument.GetCivilDocument(db);
            ObjectId cl = Alignment.Create(civil, "CL", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            ObjectId fg = Profile.CreateByLayout("FG", civil, cl, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            ObjectId assemblyId = Assembly.Create(civil, "Lane");
            ObjectId laneId = Subassembly.Create(civil, "LaneRight");
            ObjectId featureLineId;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                ((Alignment)tr.GetObject(cl, OpenMode.ForWrite)).Entities.AddFixedLine(new Point3d(0, 0, 0), new Point3d(100, 0, 0));
                var profile = (Profile)tr.GetObject(fg, OpenMode.ForWrite);
                profile.AddVertex(0, 10);
                profile.AddVertex(100, 12);
                var lane = (Subassembly)tr.GetObject(laneId, OpenMode.ForWrite);
                lane.Points.Add(new Autodesk.Civil.DatabaseServices.Point { Index = 0, CodeNames = { "Crown" } });
                ((Assembly)tr.GetObject(assemblyId, OpenMode.ForWrite)).AddSubassembly(lane);
                var polyline = new Polyline3d();
                var space = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId polylineId = space.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);
                foreach (double x in new[] { 0.0, 50.0, 100.0 })
                    polyline.AppendVertex(new PolylineVertex3d(new Point3d(x, 0, 5)));
                tr.Commit();
                featureLineId = FeatureLine.Create("FL", polylineId);
            }
            ObjectId corridorId = Corridor.Create(civil, "Road");
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var corridor = (Corridor)tr.GetObject(corridorId, OpenMode.ForWrite);
                corridor.AddBaseline(cl, fg).AddRegion(assemblyId, 0, 100, 25);
                corridor.Rebuild();
                tr.Commit();
            }
            return (db, corridorId, featureLineId);
        }

        [Fact]
        public void FeatureLinePointTakesTheCorridorFeatureLineElevation()
        {
            var (db, corridorId, featureLineId) = MakeDrawing();
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var corridor = (Corridor)tr.GetObject(corridorId, OpenMode.ForRead);
                var crown = corridor.Baselines[0].MainBaselineFeatureLines.FeatureLineCollectionMap.Single(c => c.FeatureLineCodeInfo.CodeName == "Crown").Single();
                var featureLine = (FeatureLine)tr.GetObject(featureLineId, OpenMode.ForRead);
                var item = new FeatureLineItem(featureLine, db)
                {
                    pCorridorItem = new CorridorItem(corridor, db),
                    pCorridorFeatureLineItem = new CorridorFeatureLineItem(crown, crown.CodeName),
                };
                tr.Commit();

                double target = item.GetElevationOnCorridorFeatureLine(new Point3d(50, 0, 0));
                Assert.Equal(11.0, target, 6);

                Point3d vertex = new Point3d(50, 0, 5);
                Assert.True(item.UpdateFeatureLinePoint(vertex, target - vertex.Z));
                Assert.Equal(new[] { 5.0, 11.0, 5.0 }, featureLine.GetPoints(FeatureLinePointType.AllPoints).Cast<Point3d>().Select(p => System.Math.Round(p.Z, 6)));
                Assert.Equal(new Point3d(50, 0, 11), item.pBasePoint);
            }
        }
    }
}
