using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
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
        /// 0.04 below FG at the crown and falls 3 % either side out to groundHalfWidth, so it crosses
        /// the datum 1 either side of the crown; with datumSplitAtGround each lane's datum is two
        /// links that meet there. With overlayShape an "Overlay" shape is bounded by the overlay and
        /// datum links and vertical links at the edges.
        /// </summary>
        private static (string Drawing, string Corridor) MakeDrawing(bool datumSplitAtGround = false, bool overlayShape = false, double groundHalfWidth = 10.0)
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
                foreach (double y in new[] { -groundHalfWidth, groundHalfWidth })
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
                if (overlayShape)
                {
                    var leftEnd = new Link { Index = 4, Points = { leftDatum, left } };
                    var rightEnd = new Link { Index = 5, Points = { right, rightDatum } };
                    sub.Links.AddRange(new[] { leftEnd, rightEnd });
                    sub.Shapes.Add(new Shape { Index = 0, Links = { sub.Links[0], sub.Links[1], rightEnd, sub.Links[3], sub.Links[2], leftEnd }, CodeNames = { "Overlay" } });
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

        /// <summary>Runs AeccRehabReports on the corridor's region R1 from the start, reads the page it shows and closes its palette.</summary>
        private static T ReadReports<T>((string Drawing, string Corridor) made, Func<AeccRehabReportUI, T> read)
        {
            Host.Program.Run(new[] { made.Drawing, "--parts", "Autodesk.Civil.BrileTra" }, new StringReader("AeccRehabReports\n" + made.Corridor + "\nBL\nR1\n"), new StringWriter());
            var palette = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Rehab Reports");
            try
            {
                return read((AeccRehabReportUI)palette.Controls[0].Controls[0].Controls[0]);
            }
            finally
            {
                palette.Dispose();
            }
        }

        [Fact]
        public void RehabReportsCommandShowsBothReportsOfTheRegion()
        {
            var (crossSlope, millLevel) = ReadReports(MakeDrawing(), page => (Row(page.CrossSlopeGrid, 1), Row(page.MillLevelGrid, 1)));
            Assert.Equal(CrossSlopeRowAt50, crossSlope);
            // Mill depth is datum less EG, both from FG: at the edges -0.17 - (-0.04 - 0.18) = 0.05, at
            // offsets -5 and 5 -0.15 - (-0.19) = 0.04, at the crown -0.05 - (-0.04) = -0.01; "*" marks a
            // level depth (overlay above datum) there too. The samples at -10 and 10 lie off the lanes.
            Assert.Equal("0+050.00 | -6.000 | *0.050 | 0.000 | *-0.010 |  |  |  | *0.040 | *-0.010 | *0.040 |  |  |  | 0.000 | *-0.010 | 6.000 | *0.050",
                millLevel);
        }

        /// <summary>
        /// EG covers only 5.5 either side of the centreline, so the lane edges at -6 and 6 lie off
        /// the ground: they get no depth, rather than one measured to the baseline elevation, while
        /// the samples at -5, 0 and 5 keep theirs and the report is still shown.
        /// </summary>
        [Fact]
        public void RehabReportsCommandGivesNoDepthWhereTheLaneLiesOffTheGround()
        {
            var (crossSlope, millLevel) = ReadReports(MakeDrawing(groundHalfWidth: 5.5), page => (Row(page.CrossSlopeGrid, 1), Row(page.MillLevelGrid, 1)));
            Assert.Equal(CrossSlopeRowAt50, crossSlope);
            Assert.Equal("0+050.00 |  |  | 0.000 | *-0.010 |  |  |  | *0.040 | *-0.010 | *0.040 |  |  |  | 0.000 | *-0.010 |  | ", millLevel);
        }

        [Fact]
        public void RehabReportsCommandShowsTheCrossSlopeReportOfALaneWhoseDatumTheGroundSplits()
        {
            var (crossSlope, millLevelRows) = ReadReports(MakeDrawing(datumSplitAtGround: true), page => (Row(page.CrossSlopeGrid, 1), page.MillLevelGrid.Rows.Count));
            Assert.Equal(CrossSlopeRowAt50, crossSlope);
            // Two datum links a lane give no one datum to measure to: no depths, so no mill-and-level rows.
            Assert.Equal(0, millLevelRows);
        }

        [Fact]
        public void RehabReportsCommandDrawsTheGroundAndTheOverlayShapeOfTheFirstStation()
        {
            var (crossSlope, shown, sizes) = ReadReports(MakeDrawing(overlayShape: true), page =>
            {
                RehabInfoAtStation first = RehabManager.Instance.CurrentRegionHasRehab.RegionReportCrossSlopeCorrection.RehabInfoAtStationList[0];
                Control canvas = page.Controls.Find("AeccRehabCSVCanvas", true).Single();
                var fitted = first.m_geom_model.Items.OfType<BackgroudGridCanvasItem>().Single();
                return (Row(page.CrossSlopeGrid, 1), first, (canvas.Width, canvas.Height, fitted.PixelWidth, fitted.PixelHeight));
            });
            // The canvas is fitted to the size it is shown at.
            Assert.Equal((sizes.Width, sizes.Height), (sizes.PixelWidth, sizes.PixelHeight));
            Assert.Equal(CrossSlopeRowAt50, crossSlope);
            Assert.Equal(0, shown.AeccStationdata.Station);
            Func<PointF, string> at = p => string.Format(CultureInfo.InvariantCulture, "{0:0.000},{1:0.000}", p.X + 0f, p.Y + 0f);
            var items = shown.m_geom_model.Items;
            // Station 0, FG 10. Ground is sampled over the points' offsets -6 to 6 widened by 20 % of
            // 12 (2.4) each side, -8.4 to 8.4, at both ends and where the line crosses triangle edges
            // (the crown); EG = 9.96 - 0.03 * |offset| there: 9.708, 9.96, 9.708.
            var ground = ((AeccCanvasModel)items[0]).Items.Cast<LineCanvasItem>().ToList();
            Assert.Equal(new[] { "-8.400,9.708 0.000,9.960", "0.000,9.960 8.400,9.708" }, ground.Select(l => at(l.Start) + " " + at(l.End)));
            Assert.All(ground, l => Assert.Equal(Color.Green, l.Icolor));
            // The shape's corners: overlay edges -0.12 and crown 0, datum edges -0.17 and crown
            // -0.05, each + 10: (-6, 9.88), (0, 10), (6, 9.88), (6, 9.83), (0, 9.95), (-6, 9.83).
            // Each lane draws the subassembly's shape, with its cross-slope label above it.
            var overlays = items.Where(i => i.GetType() == typeof(PolyCanvasItem)).Cast<PolyCanvasItem>().ToList();
            Assert.Equal(2, overlays.Count);
            Assert.All(overlays, o => Assert.Equal(new[] { "-6.000,9.830", "-6.000,9.880", "0.000,10.000", "0.000,9.950", "6.000,9.830", "6.000,9.880" },
                o.Points.Select(at).Distinct().OrderBy(p => p, StringComparer.Ordinal)));
            Assert.Equal(2, items.OfType<TextCanvasItem>().Count(t => t.Text == "-2.00%"));
        }

        [Fact]
        public void RehabReportsReadAgainKeepOneEntryAStation()
        {
            var (before, after, found) = ReadReports(MakeDrawing(), page =>
            {
                var report = RehabManager.Instance.CurrentRegionHasRehab.RegionReportCrossSlopeCorrection;
                int count = report.RehabInfoAtStationList.Count;
                typeof(RegionReportCrossSlopeCorrection).GetMethod("ForceReadRows", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(report, null);
                return (count, report.RehabInfoAtStationList.Count, report.GetRehabInfoAtStation(50) == report.RehabInfoAtStationList[1]);
            });
            // Stations 0, 50 and 100, read twice: the second read replaces the first.
            Assert.Equal(3, before);
            Assert.Equal(3, after);
            Assert.True(found);
        }

        /// <summary>Sets, as the grid's edit does, the accepted slope of the left lane (lane 0) at station 50, then reads that lane's ideal slope in the corridor there.</summary>
        private static double EditLeftAcceptedSlopeAt50(params double[] slopes)
        {
            var report = RehabManager.Instance.CurrentRegionHasRehab.RegionReportCrossSlopeCorrection;
            var edit = typeof(RegionReportCrossSlopeCorrection).GetMethod("ValidateAndSetAcceptedSlope", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, new[] { typeof(double), typeof(int), typeof(double?), typeof(AcceptedCrossSlopeChangeRelatedCells) }, null);
            foreach (double slope in slopes)
                edit.Invoke(report, new object[] { 50.0, 0, slope, new AcceptedCrossSlopeChangeRelatedCells() });
            ObjectId corridorId = RehabManager.Instance.CurrentCorridor.CorridorId;
            using (var tr = corridorId.Database.TransactionManager.StartTransaction())
            {
                var corridor = (Corridor)tr.GetObject(corridorId, OpenMode.ForRead);
                var applied = corridor.Baselines["BL"].BaselineRegions["R1"].AppliedAssemblies.GetItemAt(50).GetAppliedSubassemblies()[0];
                return applied.GetParameter<double>("LeftDefaultSlope").Value;
            }
        }

        // The crown subassembly keeps each side's ideal slope under its own key.
        [Fact]
        public void RehabReportsAcceptedSlopeOfACrownLaneOverridesThatSidesIdealSlope()
        {
            Assert.Equal(-0.025, ReadReports(MakeDrawing(), _ => EditLeftAcceptedSlopeAt50(-0.025)), 10);
        }

        // Edited to -2.5 %, then back to its ideal -2 %: the corridor holds -2 % again.
        [Fact]
        public void RehabReportsAcceptedSlopeEditedBackToTheIdealSlopeLeavesNoEarlierOverride()
        {
            Assert.Equal(-0.02, ReadReports(MakeDrawing(), _ => EditLeftAcceptedSlopeAt50(-0.025, -0.02)), 10);
        }

        // The assembly loses its subassembly after the read: rebuilding station 50 skips the lane.
        [Fact]
        public void RehabReportsStationRebuiltWithoutTheLanesSubassemblySkipsTheLane()
        {
            var rebuilt = ReadReports(MakeDrawing(), _ =>
            {
                ObjectId corridorId = RehabManager.Instance.CurrentCorridor.CorridorId;
                using (var tr = corridorId.Database.TransactionManager.StartTransaction())
                {
                    var corridor = (Corridor)tr.GetObject(corridorId, OpenMode.ForRead);
                    ObjectId assemblyId = corridor.Baselines["BL"].BaselineRegions["R1"].AppliedAssemblies.GetItemAt(50).AssemblyId;
                    ((Assembly)tr.GetObject(assemblyId, OpenMode.ForWrite)).SubassemblyIds.Clear();
                    tr.Commit();
                }
                var report = RehabManager.Instance.CurrentRegionHasRehab.RegionReportCrossSlopeCorrection;
                return (RehabInfoAtStation)typeof(RegionReportCrossSlopeCorrection).GetMethod("NewRehabInfoAtStation", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(report, new object[] { 50.0 });
            });
            Assert.Equal(50, rebuilt.AeccStationdata.Station);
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
