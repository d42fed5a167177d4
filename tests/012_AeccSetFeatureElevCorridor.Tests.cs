/*
 * Tests for setting feature-line elevations from a corridor. MakeDrawing builds a drawing in
 * memory: centreline, rising profile, a lane subassembly with a Crown point, a three-vertex
 * feature line at Z 5, and a rebuilt corridor. The first test ties a FeatureLineItem to that
 * corridor and its Crown feature line, reads the elevation at station 50 and raises the middle
 * vertex to it. The second runs the part's drawing lookups and checks after each that the database
 * is still open. The third runs the command end to end on a drawing written as JSON lines, feeding
 * scripted picks and keywords, then reads the saved file back.
 */
using System.IO;
using System.Linq;
using AeccSetFeatureElevCorridor.Domain;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Newtonsoft.Json.Linq;
using Xunit;
using Assembly = Autodesk.Civil.DatabaseServices.Assembly;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    /// <summary>Feature-line points set from a corridor's elevations (part 012).</summary>
    public class SetFeatureElevCorridor012Tests
    {
        /// <summary>
        /// Corridor "Road" along CL (0,0)-(100,0), its profile rising from 10 to 12, its crown
        /// point on the centreline every 25; feature line FL from (0,0,5) through (50,0,5) to (100,0,5).
        /// </summary>
        private static (Database db, ObjectId corridorId, ObjectId featureLineId) MakeDrawing()
        {
            // This document's database is also the active document's, which the lookup test
            // asserts.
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
                // Vertices (0,10) and (100,12) give a grade of 0.02, so station 50 lies at 10 +
                // 0.02 * 50 = 11, the value both elevation asserts expect.
                profile.AddVertex(0, 10);
                profile.AddVertex(100, 12);
                var lane = (Subassembly)tr.GetObject(laneId, OpenMode.ForWrite);
                // No offset is set, so the Crown point sits on the baseline and its corridor
                // feature line follows the profile.
                lane.Points.Add(new Autodesk.Civil.DatabaseServices.Point { Index = 0, CodeNames = { "Crown" } });
                ((Assembly)tr.GetObject(assemblyId, OpenMode.ForWrite)).AddSubassembly(lane);
                var polyline = new Polyline3d();
                var space = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                // The polyline is appended to model space and registered with the transaction
                // before any vertex is added, because AppendVertex works on a polyline that is
                // already in the database.
                ObjectId polylineId = space.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);
                foreach (double x in new[] { 0.0, 50.0, 100.0 })
                    polyline.AppendVertex(new PolylineVertex3d(new Point3d(x, 0, 5)));
                // The commit comes before FeatureLine.Create, so the polyline it converts is
                // already committed.
                tr.Commit();
                featureLineId = FeatureLine.Create("FL", polylineId);
            }
            ObjectId corridorId = Corridor.Create(civil, "Road");
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var corridor = (Corridor)tr.GetObject(corridorId, OpenMode.ForWrite);
                // A region from 0 to 100 every 25 gives stations 0, 25, 50, 75 and 100. Rebuild
                // then builds the corridor feature lines the tests look up.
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
                // Both Single() calls require exactly one Crown entry in the map and one feature
                // line under it.
                var crown = corridor.Baselines[0].MainBaselineFeatureLines.FeatureLineCollectionMap.Single(c => c.FeatureLineCodeInfo.CodeName == "Crown").Single();
                var featureLine = (FeatureLine)tr.GetObject(featureLineId, OpenMode.ForRead);
                // Both corridor properties are set here, before any elevation query uses them.
                var item = new FeatureLineItem(featureLine, db)
                {
                    pCorridorItem = new CorridorItem(corridor, db),
                    pCorridorFeatureLineItem = new CorridorFeatureLineItem(crown, crown.CodeName),
                };
                tr.Commit();

                // The query at X 50 gives the crown elevation there, 11.
                double target = item.GetElevationOnCorridorFeatureLine(new Point3d(50, 0, 0));
                Assert.Equal(11.0, target, 6);

                Point3d vertex = new Point3d(50, 0, 5);
                // The change is passed as a delta, 11 - 5 = 6. Only the vertex at X 50 moves, and
                // pBasePoint becomes the moved point.
                Assert.True(item.UpdateFeatureLinePoint(vertex, target - vertex.Z));
                Assert.Equal(new[] { 5.0, 11.0, 5.0 }, featureLine.GetPoints(FeatureLinePointType.AllPoints).Cast<Point3d>().Select(p => System.Math.Round(p.Z, 6)));
                Assert.Equal(new Point3d(50, 0, 11), item.pBasePoint);
            }
        }

        /// <summary>
        /// The lookups the part makes on the open drawing (entity and layout by id, view to an entity, marker
        /// glyph, corridor surfaces, corridor elevation) each leave that drawing's database open.
        /// </summary>
        [Fact]
        public void LookupsOnTheOpenDrawingLeaveItsDatabaseOpen()
        {
            var (db, corridorId, featureLineId) = MakeDrawing();
            // The lookups below act on the active drawing, so this check makes them act on the
            // database the test watches.
            Assert.Same(db, CoreApp.DocumentManager.MdiActiveDocument.Database);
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

                Autodesk.AutoCAD.DatabaseServices.Entity entity = null;
                // The entity is filled through the ref argument and reused by the view and
                // graphics calls.
                Assert.True(Autodesk.CS.AutoCAD.Services.AcDbService.GetEntityFromObjectId(featureLineId, ref entity));
                Assert.False(db.IsDisposed, "GetEntityFromObjectId");
                Autodesk.CS.AutoCAD.Services.AcDbService.GetLayoutName(featureLineId);
                Assert.False(db.IsDisposed, "GetLayoutName");
                AcAcad.Managers.AcMgrEditor.SetTopViewToEntity(entity);
                Assert.False(db.IsDisposed, "SetTopViewToEntity");
                Autodesk.CS.AutoCAD.Graphics.TransientGraphics.Draw(entity, System.Drawing.Color.Red, LineWeight.LineWeight030);
                // Clear follows Draw so no transient graphics remain after the check.
                Autodesk.CS.AutoCAD.Graphics.TransientGraphics.Clear();
                Assert.False(db.IsDisposed, "TransientGraphics.Draw");
                item.pCorridorItem.GetSurfacesFromCorridor();
                Assert.False(db.IsDisposed, "GetSurfacesFromCorridor");
                // The elevation is still 11 after every lookup, so the corridor data is still
                // readable.
                Assert.Equal(11.0, item.GetElevationOnCorridorFeatureLine(new Point3d(50, 0, 0)), 6);
                Assert.False(db.IsDisposed, "GetElevationOnCorridorFeatureLine");
            }
        }

        /// <summary>
        /// From the start: corridor Road follows feature line Road (10 rising to 20 over 100), its lane edge
        /// ETW 4 to the right and 0.08 below; feature line Edge lies flat at 0 under that edge. The command
        /// finds the corridor by itself: the vertex at station 40 takes 14 - 0.08, the point inserted at 70, 17 - 0.08.
        /// After Insert, a pick on the vertex at 40 sets that vertex again and inserts nothing.
        /// </summary>
        [Fact]
        public void CommandSetsAVertexAndInsertsAPointAtTheCorridorElevation()
        {
            // Road rises 10 over 100, a grade of 0.1. ETW lies 4 off and 0.08 below, so Edge (Y
            // -4) takes 10 + 0.1 * 40 - 0.08 = 13.92 at 40 and 16.92 at 70. Edge already has a
            // vertex at X 40 but none at 70.
            string drawing = HostHarness.TempDrawing(
                "{\"Type\":\"FeatureLine\",\"Handle\":\"30\",\"Data\":{\"Name\":\"Road\",\"Vertices\":[[0,0,10],[100,0,20]]}}",
                "{\"Type\":\"FeatureLine\",\"Handle\":\"31\",\"Data\":{\"Name\":\"Edge\",\"Vertices\":[[0,-4,0],[40,-4,0],[100,-4,0]]}}",
                "{\"Type\":\"Subassembly\",\"Handle\":\"41\",\"Data\":{\"Name\":\"Lane\",\"AssemblyId\":\"40\",\"Points\":[{\"Index\":0,\"CodeNames\":[\"Crown\"]},{\"Index\":1,\"Offset\":4,\"Elevation\":-0.08,\"CodeNames\":[\"ETW\"]}]}}",
                "{\"Type\":\"Assembly\",\"Handle\":\"40\",\"Data\":{\"Name\":\"Lane\",\"SubassemblyIds\":[\"41\"]}}",
                "{\"Type\":\"Corridor\",\"Handle\":\"50\",\"Data\":{\"Name\":\"Road\",\"baselines\":[{\"Name\":\"Road\",\"FeatureLineId\":\"30\",\"BaselineRegions\":[{\"AssemblyId\":\"40\",\"StartStation\":0,\"EndStation\":100,\"Frequency\":25,\"BuiltStations\":[0,25,50,75,100]}]}]}}");
            string saved = Path.Combine(Path.GetDirectoryName(drawing), "saved.dwg");
            // The prompts are answered in order: the feature line by handle 31, a pick at the
            // existing vertex, then Insert and a pick at 70, then Insert and a pick at 40 again,
            // then Exit. SAVEAS writes the result.
            var run = HostHarness.Run(new[] { "AeccSetFeatureElevCorridor", "31", "40,-4", "Insert", "70,-4", "Insert", "40,-4", "Exit", "SAVEAS", saved }, drawing, "--parts", "AeccSetFeatureElevCorridor");
            Assert.True(File.Exists(saved), run.ToString());
            // The command prints three decimals. The last pick, at an existing vertex, prints
            // "Point Elevation" rather than "Inserted".
            Assert.Equal(new[] { "Point Elevation: 13.920", "Inserted: 16.920", "Point Elevation: 13.920" }, run.Output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("Point Elevation:") || l.StartsWith("Inserted:")));
            // Only lines starting with "{" are JSON entity records. The record with handle 31 is
            // Edge.
            var edge = File.ReadAllLines(saved).Where(l => l.StartsWith("{")).Select(JObject.Parse).Single(o => (string)o["Handle"] == "31");
            // Four vertices means a single insert. The end vertices stay at 0 because they were
            // never picked.
            Assert.Equal(new[] { (0.0, 0.0), (40.0, 13.92), (70.0, 16.92), (100.0, 0.0) }, edge["Data"]["Vertices"].Select(v => ((double)v[0], System.Math.Round((double)v[2], 6))));
        }
    }
}
