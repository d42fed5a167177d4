using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Autodesk.SubassemblyComposer.API;
using Baseline = Autodesk.SubassemblyComposer.API.Baseline;
using SuperelevationCrossSegmentType = Autodesk.Civil.SuperelevationCrossSegmentType;
using Autodesk.SubassemblyComposer.CivilRuntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Xunit;

namespace Tests
{
    // The workflow runtime does not run here, so the runner's Draw is not run. These join the civil
    // runtime's corridor data to a running host as Draw does, and read it back through the script
    // API the workflow's expressions call (Baseline, Cant, SE).
    public class CivilRuntimeTests
    {
        // A straight 100 m alignment along X with a profile rising from 100 to 110, and the
        // corridor at station 50 of it.
        private static CorridorState CorridorOnNewDrawing(AlignmentType type, out ObjectId alignmentId)
        {
            // The runtime reads the active document's corridor state, so the drawing is opened as the active one.
            var db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Add(null).Database;
            HostApplicationServices.WorkingDatabase = db;
            var document = CivilDocument.GetCivilDocument(db);
            alignmentId = Alignment.Create(document, "CL", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            var profileId = Profile.CreateByLayout("FG", document, alignmentId, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var alignment = (Alignment)tr.GetObject(alignmentId, OpenMode.ForWrite);
                alignment.Entities.AddFixedLine(new Point3d(0, 0, 0), new Point3d(100, 0, 0));
                alignment.AlignmentType = type;
                var profile = (Profile)tr.GetObject(profileId, OpenMode.ForWrite);
                profile.AddVertex(0, 100);
                profile.AddVertex(100, 110);
                tr.Commit();
            }
            var state = document.CorridorState;
            state.CurrentAlignmentId = alignmentId;
            state.CurrentProfileId = profileId;
            state.CurrentStation = 50;
            state.CurrentRegionStartStation = 0;
            state.CurrentRegionEndStation = 100;
            return state;
        }

        [Fact]
        public void BaselineReadsTheCorridorProfileAtTheStation()
        {
            var state = CorridorOnNewDrawing(AlignmentType.Centerline, out _);
            using (HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
            {
                new WorkflowHost(new Geometry(), SASide.Right) { BaseLineInfo = new CivilBaselineInformation(state) };

                Assert.Equal(50, Baseline.Station);
                Assert.Equal(105, Baseline.Elevation, 9);
                Assert.Equal(0.1, Baseline.Grade, 9);
                Assert.Equal(100, Baseline.RegionEnd);
            }
        }

        // The civil layer's pivot sides map onto the engine's rails.
        [Fact]
        public void CantOfARailBaselineGivesItsPivotRailAndDifferences()
        {
            var state = CorridorOnNewDrawing(AlignmentType.Rail, out var alignmentId);
            using (var tr = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
            {
                var alignment = (Alignment)tr.GetObject(alignmentId, OpenMode.ForWrite);
                alignment.RailAlignmentInfo.TrackWidth = 1.435;
                alignment.RailAlignmentInfo.Cants.Add(new RailCANTInfo { Station = 20, Pivot = RailAlignmentPivotType.LeftSide, RightRailElevationDifference = 0.08 });
                new WorkflowHost(new Geometry(), SASide.Right) { CantInfo = new CivilCantInformation(state) };

                Assert.True(Cant.IsDefined);
                Assert.Equal((int)CantPivotType.LeftRail, Cant.PivotType);
                Assert.Equal(1.435, Cant.TrackWidth);
                Assert.Equal(0.08, Cant.RightRailDeltaElevation);
            }
        }

        [Fact]
        public void CantIsUndefinedOnARoadBaseline()
        {
            var state = CorridorOnNewDrawing(AlignmentType.Centerline, out _);
            using (HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
            {
                new WorkflowHost(new Geometry(), SASide.Right) { CantInfo = new CivilCantInformation(state) };

                Assert.False(Cant.IsDefined);
            }
        }

        // Loading the runtime (a runner) hands superelevation to the corridor's alignment: each
        // segment reads its own cross slope, interpolated between the stations that give it.
        [Fact]
        public void SuperelevationComesFromTheAlignmentSegmentBySegment()
        {
            CorridorOnNewDrawing(AlignmentType.Centerline, out var alignmentId);
            using (var tr = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
            {
                var alignment = (Alignment)tr.GetObject(alignmentId, OpenMode.ForWrite);
                alignment.SuperelevationCrossSlopes.Add(new SuperelevationCrossSlope { Station = 0, Segment = SuperelevationCrossSegmentType.RightInLaneCrossSlope, Slope = -0.02 });
                alignment.SuperelevationCrossSlopes.Add(new SuperelevationCrossSlope { Station = 100, Segment = SuperelevationCrossSegmentType.RightInLaneCrossSlope, Slope = -0.06 });
                new SubassemblyRunner(null, null);

                Assert.True(SE.HasRightLI);
                Assert.Equal(-0.04, SE.RightLI, 9);
                Assert.False(SE.HasRightLO);
                Assert.False(SE.HasLeftLI);
            }
        }

        [Fact]
        public void LineContinuationBeforeTheClosingBracketIsRemoved()
        {
            Assert.Equal("<A X=\"[P1.Offset + 2]\" />", FixupExpressions.FixupVBScriptsInXamlContent("<A X=\"[P1.Offset + 2 _ ]\" />"));
        }
    }
}
