using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.BrileTra;
using Autodesk.Civil.BrileTra.ViewModel;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Xunit;
using CivilPoint = Autodesk.Civil.DatabaseServices.Point;

namespace Tests
{
    public class Part040Tests
    {
        /// <summary>
        /// Corridor "Road" along alignment "CL" ((0,0)-(100,0); profile "FG" 10 at 0 to 12 at 100):
        /// baseline "BL", region "R1" applying every 50 an assembly of one Overlay_Mill_Level_Crown
        /// subassembly that targets TIN surface "EG". The overlay top falls 2 % from the crown to
        /// edges 6 either side, its datum 0.05 below it; the existing slope is 3 %, and EG lies
        /// 0.04 below FG at the crown and falls 3 % either side, so it crosses the datum 1 either side
        /// of the crown; with datumSplitAtGround each lane's datum is two links that meet there.
        /// </summary>
        private static (string Drawing, string Corridor) MakeDrawing(bool datumSplitAtGround = false)
        {
            var db = new Database(true, true);
            var civil = CivilDocument.GetCivilDocument(db);
            ObjectId cl = Alignment.Create(civil, "CL", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            ObjectId fg = Profile.CreateByLayout("FG", civil, cl, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            ObjectId eg = TinSurface.Create(db, "EG");
            ObjectId assemblyId = Assembly.Create(civil, "Overlay");
            ObjectId subId = Subassembly.Create(civil, "MillLevelCrown");
            ObjectId corridorId = Corridor.Create(civil, "Road");
            using (var tr = db.TransactionManager.StartTransaction())
            {
                ((Alignment)tr.GetObject(cl, OpenMode.ForWrite)).Entities.AddFixedLine(new Point3d(0, 0, 0), new Point3d(100, 0, 0));
                var profile = (Profile)tr.GetObject(fg, OpenMode.ForWrite);
                profile.AddVertex(0, 10);
                profile.AddVertex(100, 12);
                // Offsets run right of the direction of travel (+x): offset o lies at y = -o.
                Func<double, double, Point3d> ground = (x, y) => new Point3d(x, y, 9.96 + 0.02 * x - 0.03 * Math.Abs(y));
                var surface = (TinSurface)tr.GetObject(eg, OpenMode.ForWrite);
                foreach (double y in new[] { -10.0, 10.0 })
                {
                    surface.AddTriangle(ground(0, 0), ground(100, 0), ground(100, y));
                    surface.AddTriangle(ground(0, 0), ground(100, y), ground(0, y));
                }
                var sub = (Subassembly)tr.GetObject(subId, OpenMode.ForWrite);
                sub.GeometryGenerator = new SubassemblyGenerator { MacroOrClassName = "Subassembly.Overlay_Mill_Level_Crown", ProjectOrAssemblyName = "C3DStockSubassemblies.dll" };
                CivilPoint P(int index, double offset, double elevation, params string[] codes) => new CivilPoint { Index = index, Offset = offset, Elevation = elevation, CodeNames = codes.ToList() };
                var crown = P(0, 0, 0, "Crown", "Crown_Overlay");
                var left = P(1, -6, -0.12, "EOV", "EOV_Overlay");
                var right = P(2, 6, -0.12, "EOV", "EOV_Overlay");
                var crownDatum = P(3, 0, -0.05);
                var leftDatum = P(4, -6, -0.17);
                var rightDatum = P(5, 6, -0.17);
                sub.Points.AddRange(new[] { crown, left, right, crownDatum, leftDatum, rightDatum });
                Link L(int index, CivilPoint a, CivilPoint b, string code) => new Link { Index = index, Points = { a, b }, CodeNames = { code } };
                sub.Links.AddRange(new[] { L(0, left, crown, "Overlay"), L(1, crown, right, "Overlay"), L(2, leftDatum, crownDatum, "Datum"), L(3, crownDatum, rightDatum, "Datum") });
                if (datumSplitAtGround)
                {
                    var leftCross = P(6, -1, -0.07);
                    var rightCross = P(7, 1, -0.07);
                    sub.Points.AddRange(new[] { leftCross, rightCross });
                    sub.Links.RemoveRange(2, 2);
                    sub.Links.AddRange(new[] { L(2, leftDatum, leftCross, "Datum"), L(3, leftCross, crownDatum, "Datum"), L(4, crownDatum, rightCross, "Datum"), L(5, rightCross, rightDatum, "Datum") });
                }
                foreach (var side in new[] { "Left", "Right" })
                {
                    foreach (var (key, value) in new[] { ("DefaultSlope", -0.02), (" EG Slope", -0.03), (" Corrected Cross Slope", -0.02), ("LaneWidth", 6.0), ("SlopeTolerance", 0.005) })
                        sub.ParamsDouble.Add(new ParamDouble { Key = side + key, Value = value });
                    sub.ParamsLong.Add(new ParamLong { Key = side + "OverlaySlopeOptions", Value = 0 });
                }
                ((Assembly)tr.GetObject(assemblyId, OpenMode.ForWrite)).AddSubassembly(sub);
                var corridor = (Corridor)tr.GetObject(corridorId, OpenMode.ForWrite);
                var baseline = corridor.AddBaseline(cl, fg);
                baseline.Name = "BL";
                var region = baseline.AddRegion(assemblyId, 0, 100, 50);
                region.Name = "R1";
                region.Targets.Add(new SubassemblyTargetInfo { TargetType = SubassemblyLogicalNameType.Surface, TargetIds = new ObjectIdCollection { eg } });
                corridor.Rebuild();
                tr.Commit();
            }
            string path = Path.Combine(Path.GetTempPath(), "rehab040_" + Guid.NewGuid().ToString("N") + ".dwg");
            db.SaveAs(path, DwgVersion.Current);
            return (path, corridorId.Handle.ToString());
        }

        // Each lane: existing -3 %, ideal and corrected -2 %, difference 1 %; crown break |-2 % + -2 %| = 4 %.
        private const string CrossSlopeRowAt50 = "0+050.00 | -3.00% | -2.00% | 0.50% | 1.00% | -2.00% | 0.000% | -2.00% | 0.000% | 4.00% | -2.00% | 0.000% | 4.00% | -2.00% | 0.000% | -3.00% | -2.00% | 0.50% | 1.00% | -2.00% | 0.000% | -2.00% | 0.000%";

        private static string Row(DataGridView grid, int index) => string.Join(" | ", grid.Rows[index].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

        [Fact]
        public void RehabReportsCommandShowsBothReportsOfTheRegion()
        {
            var (drawing, corridor) = MakeDrawing();
            var output = new StringWriter();
            Host.Program.Run(new[] { drawing, "--parts", "Autodesk.Civil.BrileTra" }, new StringReader("AeccRehabReports\n" + corridor + "\nBL\nR1\n"), output);

            var palette = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Rehab Reports");
            var page = (AeccRehabReportUI)palette.Controls[0].Controls[0].Controls[0];
            string crossSlope = Row(page.CrossSlopeGrid, 1), millLevel = Row(page.MillLevelGrid, 1);
            palette.Dispose();
            Assert.Equal(CrossSlopeRowAt50, crossSlope);
            // Mill depth is datum less EG, both from FG: at the edges -0.17 - (-0.04 - 0.18) = 0.05, at
            // offsets -5 and 5 -0.15 - (-0.19) = 0.04, at the crown -0.05 - (-0.04) = -0.01; "*" marks a
            // level depth (overlay above datum) there too. The samples at -10 and 10 lie off the lanes.
            Assert.Equal("0+050.00 | -6.000 | *0.050 | 0.000 | *-0.010 |  |  |  | *0.040 | *-0.010 | *0.040 |  |  |  | 0.000 | *-0.010 | 6.000 | *0.050",
                millLevel);
        }

        [Fact]
        public void RehabReportsCommandShowsTheCrossSlopeReportOfALaneWhoseDatumTheGroundSplits()
        {
            var (drawing, corridor) = MakeDrawing(datumSplitAtGround: true);
            Host.Program.Run(new[] { drawing, "--parts", "Autodesk.Civil.BrileTra" }, new StringReader("AeccRehabReports\n" + corridor + "\nBL\nR1\n"), new StringWriter());

            var palette = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Rehab Reports");
            var page = (AeccRehabReportUI)palette.Controls[0].Controls[0].Controls[0];
            string crossSlope = Row(page.CrossSlopeGrid, 1);
            int millLevelRows = page.MillLevelGrid.Rows.Count;
            palette.Dispose();
            Assert.Equal(CrossSlopeRowAt50, crossSlope);
            // Two datum links a lane give no one datum to measure to: no depths, so no mill-and-level rows.
            Assert.Equal(0, millLevelRows);
        }

        [Fact]
        public void CrossSlopeCorrection_BreaksAndDifferencesMatchHandValues()
        {
            // Two left lanes (outer, then inner) and one right lane, slopes as fractions.
            var leftOuter = new Lane { LaneSide = LaneSideType.LeftSide, LaneIndex = 1, AcceptedCrossSlope = -0.02, IdealSlope = -0.02, ExSlope = -0.035 };
            var leftInner = new Lane { LaneSide = LaneSideType.LeftSide, LaneIndex = 0, AcceptedCrossSlope = -0.03 };
            var right = new Lane
            {
                LaneSide = LaneSideType.RightSide, LaneIndex = 0, AcceptedCrossSlope = -0.025, IdealSlope = -0.02, ExSlope = -0.035,
                OverlaySlopeOption = OverlaySlopeOptionType.InsideLaneSuperelevation, AlignmentSuperelevation = -0.04,
            };

            var leftBreak = new LaneBreakSlope(leftOuter, leftInner);
            var crown = new LaneBreakSlope(leftInner, right);

            // Left to left: next - previous = -0.03 - (-0.02) = -0.01.
            Assert.Equal(-0.01, leftBreak.LaneBreakSlopeValue, 10);
            Assert.False(leftBreak.IsCrown);
            // Crown: |-0.03 + -0.025| = 0.055.
            Assert.Equal(0.055, crown.LaneBreakSlopeValue, 10);
            Assert.True(crown.IsCrown);
            // Difference = ideal - existing: -0.02 - (-0.035) = 0.015; with the inside-lane
            // superelevation the alignment's -0.04 is the ideal: -0.04 - (-0.035) = -0.005.
            Assert.Equal(0.015, leftOuter.Difference, 10);
            Assert.Equal(-0.005, right.Difference, 10);
        }
    }
}
