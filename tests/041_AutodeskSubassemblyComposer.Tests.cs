/*
 * Exercises the subassembly composer's package files, workflow upgrade, geometry helpers, preview
 * ground, proxy loading and code CSV export. Packages are built on disk in a new working folder
 * per test, then reopened or upgraded through MigrationManager, and the rewritten workflow text is
 * checked with substring asserts. The geometry tests build points and links directly and check
 * computed values against hand-worked numbers. Point.SetOrigin changes shared static state, so the
 * test that sets it restores (0, 0) in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Autodesk.SubassemblyComposer.FileAccess;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.WorkflowEngine.Migration;
using Xunit;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;
using Version = Autodesk.SubassemblyComposer.WorkflowEngine.Version;

namespace Tests
{
    public class SubassemblyEngineTests
    {
        /// <summary>
        /// Tags the point with a GeometryId so the shape tests can compare the order of points by
        /// name.
        /// </summary>
        static Point Named(string name, double x, double y)
        {
            return new Point(x, y) { GeometryId = name };
        }

        /// <summary>
        /// Sets no GeometryId; the shape tests number the links only after all of them have been
        /// added.
        /// </summary>
        static Link LinkOf(Point a, Point b)
        {
            return new Link(a, b);
        }

        // A package folder holding only a configuration of the given version and the workflow;
        // brings it up to the current version and returns the workflow's text.
        static string UpgradeWorkflow(Version from, string xaml)
        {
            // A new working folder for each call keeps one test's package files apart from
            // another's.
            var folder = PktFileAccess.GenerateWorkingFolder("Test");
            // Only the workflow and configuration paths are set; the callers read back just the
            // workflow.
            var pkt = new PktStructure { WorkingFolder = folder, XamlFile = Path.Combine(folder, "Old.xaml"), CfgFile = Path.Combine(folder, "Old.cfg") };
            File.WriteAllText(pkt.XamlFile, xaml);
            var cfg = new Configuration();
            // The stored version string is where the upgrade starts from, written in the same form
            // that VersionManager.Parse reads back in the package test.
            cfg.CreatedWith.Version = from.ToString();
            CfgFileAccess.SaveConfiguration(pkt.CfgFile, cfg);

            // The upgrade rewrites the workflow at its existing path, so the same path is read
            // back afterwards.
            MigrationManager.UpgradeToLatestVersion(pkt, false);
            return File.ReadAllText(pkt.XamlFile);
        }

        // A package written by an older version (ForKayJay) with a workflow, catalog entry,
        // configuration, preview data and codes; opening it must bring every file up to ForVail.
        [Fact]
        public void PackageSavesOpensUpgradesAndReopens()
        {
            var folder = PktFileAccess.GenerateWorkingFolder("Test");
            var guid = PktFileAccess.GenerateGuid();
            var pkt = new PktStructure { Guid = guid, WorkingFolder = folder };

            // The guid names every file in the package and is compared again after the package is
            // reopened.
            pkt.XamlFile = Path.Combine(folder, guid + ".xaml");
            // The workflow is in the old form: a PreviewSurfaceTarget with four numbers, a
            // CreatePoint with no ApplyAOR, and a System.ServiceModel namespace; the checks after
            // opening expect each of these to change.
            File.WriteAllText(pkt.XamlFile,
                "<Activity x:Class=\"Lane\" xmlns=\"http://schemas.microsoft.com/netfx/2009/xaml/activities\" " +
                "xmlns:asa=\"clr-namespace:Autodesk.SubassemblyComposer.ActivityLibrary;assembly=Subassembly.ActivityLibrary\" " +
                "xmlns:s1=\"clr-namespace:System;assembly=System.ServiceModel\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\">" +
                "<x:Members><x:Property Name=\"EG\" Type=\"InArgument(asw:SurfaceTarget)\" " +
                "Default=\"[new PreviewSurfaceTarget(&quot;EG&quot;, 1000, 12.5, -1000, 12.5)]\" /></x:Members>" +
                "<asa:CreatePoint PointNumber=\"P1\" /></Activity>");

            pkt.AtcFile = Path.Combine(folder, guid + ".atc");
            var parameters = new ParamCollection("Lane");
            // The last argument is the default value, which comes back in the catalog as
            // "Side=Right" and "Width=3.6".
            parameters.Add(new ParamItem("Side", typeof(EnumType), "", "Side", "Side", "Side to insert", "Right"));
            parameters.Add(new ParamItem("Width", typeof(double), "Distance", "Double", "Width", "Lane width", "3.6"));
            // The catalog names the workflow by file name only, and that is the value checked
            // against guid + ".xaml" after reopening.
            AtcFileAccess.CreateAtcFile(pkt.AtcFile, "Lanes", "Road lanes", null, "Lane", "A plain lane", "1.0", null, null,
                parameters, Path.GetFileName(pkt.XamlFile));

            pkt.CfgFile = Path.Combine(folder, guid + ".cfg");
            var cfg = new Configuration();
            cfg.CreatedWith.ProductName = "Subassembly Composer";
            // An older version here means opening the package has to upgrade it to ForVail.
            cfg.CreatedWith.Version = Version.ForKayJay.ToString();
            cfg.CreatedWith.VersionNumber = "13.3.0.0";
            CfgFileAccess.SaveConfiguration(pkt.CfgFile, cfg);

            pkt.PreviewDataFile = Path.Combine(folder, guid + ".pvd");
            var superelevation = new PreviewSuperelevationData();
            superelevation.InitializeDefaultValues();
            // Only the right inside lane is defined, so after the upgrade that lane must stay
            // defined and the left inside lane must stay undefined.
            superelevation.CrossSlopes.First(c => c.CrossSegmentType == CrossSegmentType.RightInsideLane).IsDefined = true;
            PreviewDataFileAccess.Save(pkt.PreviewDataFile, new PreviewData { Superelevation = superelevation });

            pkt.CodeDataFile = Path.Combine(folder, guid + ".cdmd");
            // Flags not set stay true: ETW keeps only Point and Top keeps only Link, as the checks
            // after reopening show.
            var codes = new ObservableCollection<CodeItem> { new CodeItem("ETW") { Link = false, Shape = false }, new CodeItem("Top") { Point = false, Shape = false } };
            CodeDataFileAccess.Save(pkt.CodeDataFile, new CodeData { CodeItems = codes });

            var pktFile = Path.Combine(folder, "Lane.pkt");
            // Bundles the files named in pkt into one package file, which OpenPkt then reads back.
            PktFileAccess.CreatePktFile(pkt, pktFile);

            var opened = PktFileAccess.OpenPkt(pktFile);
            Assert.Equal(guid, opened.Guid);
            // The stored version now parses as ForVail, so the configuration was rewritten during
            // opening.
            Assert.Equal(Version.ForVail, VersionManager.Parse(CfgFileAccess.LoadConfiguration(opened.CfgFile).CreatedWith.Version));
            var xaml = File.ReadAllText(opened.XamlFile);
            Assert.Contains("new PreviewSurfaceTarget(&quot;EG&quot;, True, 1000", xaml);
            Assert.Contains(":CreatePoint ApplyAOR=\"False\" ", xaml);
            Assert.DoesNotContain("System.ServiceModel", xaml);
            var preview = PreviewDataFileAccess.Load(opened.PreviewDataFile);
            // The saved preview data set only superelevation, yet five cant parameters are present
            // once the package is opened.
            Assert.Equal(5, preview.Cant.CantParams.Count);
            Assert.True(preview.Superelevation.GetSlopeAt(CrossSegmentType.RightInsideLane).IsDefined);
            Assert.False(preview.Superelevation.GetSlopeAt(CrossSegmentType.LeftInsideLane).IsDefined);

            // Saved again and reopened, the package is already current: nothing more is changed.
            var resaved = Path.Combine(folder, "Lane2.pkt");
            // The already-current package is saved and reopened, and its workflow text must match
            // byte for byte, which shows nothing was migrated a second time.
            PktFileAccess.CreatePktFile(opened, resaved);
            var reopened = PktFileAccess.OpenPkt(resaved);
            Assert.Equal(xaml, File.ReadAllText(reopened.XamlFile));
            var reopenedCodes = CodeDataFileAccess.Load(reopened.CodeDataFile).CodeItems;
            Assert.Equal(new[] { "ETW", "Top" }, reopenedCodes.Select(c => c.Name).ToArray());
            Assert.Equal(new[] { true, false, false }, new[] { reopenedCodes[0].Point, reopenedCodes[0].Link, reopenedCodes[0].Shape });
            Assert.Equal(new[] { false, true, false }, new[] { reopenedCodes[1].Point, reopenedCodes[1].Link, reopenedCodes[1].Shape });
            Assert.Equal(5, PreviewDataFileAccess.Load(reopened.PreviewDataFile).Cant.CantParams.Count);
            // The catalog file is deserialized directly, without going through AtcFileAccess, to
            // read its single tool.
            var tool = SerializerManager.DeserializeFromXml<CategoryItem>(reopened.AtcFile).Tools.ToolCollection.Single();
            Assert.Equal("Lane", tool.Name);
            Assert.Equal(guid + ".xaml", tool.Data.AeccDbSubassembly.WorkflowFile);
            Assert.Equal(new[] { "Side=Right", "Width=3.6" }, tool.Data.AeccDbSubassembly.Params.Items.Select(p => p.Name + "=" + p.Value).ToArray());
        }

        // A text file named as a package: opening it gives the exception the editor's open reports
        // as an unsupported format.
        [Fact]
        public void TextFileNamedPktIsAnUnsupportedFormat()
        {
            // The file has the package extension but holds plain text, not the package's expected
            // format.
            var file = Path.Combine(PktFileAccess.GenerateWorkingFolder("Test"), "notes.pkt");
            File.WriteAllText(file, "Lane notes");

            var error = Assert.ThrowsAny<Exception>(() => PktFileAccess.OpenPkt(file));
            Assert.Equal("System.IO.FileFormatException", error.GetType().FullName);
        }

        // Two lanes read the same ground, offset and elevation targets: each call gains one True.
        [Fact]
        public void UpgradedTargetsSharingANameGainOneArgumentEach()
        {
            // Each side declares a surface, an offset and an elevation target, and targets of the
            // same kind share one name on both sides.
            var xaml = "<Activity x:Class=\"Lane\" xmlns=\"http://schemas.microsoft.com/netfx/2009/xaml/activities\" " +
                "xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"><x:Members>";
            foreach (var side in new[] { "Left", "Right" })
                xaml += "<x:Property Name=\"EG" + side + "\" Type=\"InArgument(asw:SurfaceTarget)\" Default=\"[new PreviewSurfaceTarget(&quot;EG&quot;, -1000, 12.5, 1000, 12.5)]\" />" +
                    "<x:Property Name=\"Edge" + side + "\" Type=\"InArgument(asw:OffsetTarget)\" Default=\"[new PreviewOffsetTarget(&quot;Edge&quot;, 7.2)]\" />" +
                    "<x:Property Name=\"Top" + side + "\" Type=\"InArgument(asw:ElevationTarget)\" Default=\"[new PreviewElevationTarget(&quot;Top&quot;, 13.1)]\" />";
            xaml += "</x:Members></Activity>";

            var upgraded = UpgradeWorkflow(Version.ForKayJay, xaml);

            // Splitting on a string that appears n times gives n + 1 parts, so Length - 1 counts
            // matches: 2 means each side's call gained one True, with none skipped and none
            // doubled.
            Assert.Equal(2, upgraded.Split(new[] { "new PreviewSurfaceTarget(&quot;EG&quot;, True, -1000" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(2, upgraded.Split(new[] { "new PreviewOffsetTarget(&quot;Edge&quot;, True, 7.2" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(2, upgraded.Split(new[] { "new PreviewElevationTarget(&quot;Top&quot;, True, 13.1" }, StringSplitOptions.None).Length - 1);
        }

        // Two enum items declared with the same key keep their own names; a parameter default
        // that uses a key gets the name of the item declared with it.
        [Fact]
        public void UpgradedEnumItemsKeepTheirOwnNames()
        {
            // Gravel and Sand share key 301, while Rock alone uses 302, which is the key the Base
            // parameter's default uses.
            var xaml = "<Activity x:Class=\"Lane\" xmlns=\"http://schemas.microsoft.com/netfx/2009/xaml/activities\" " +
                "xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"><x:Members>" +
                "<x:Property Name=\"Base\" Type=\"InArgument(asw:EnumType)\" Default=\"[new EnumType(302)]\" /></x:Members>" +
                "<Sequence><Sequence.Variables>" +
                "<Variable x:TypeArguments=\"asw:EnumType\" Default=\"[new EnumType(301)]\" Modifiers=\"ReadOnly\" Name=\"Gravel\" />" +
                "<Variable x:TypeArguments=\"asw:EnumType\" Default=\"[new EnumType(301)]\" Modifiers=\"ReadOnly\" Name=\"Sand\" />" +
                "<Variable x:TypeArguments=\"asw:EnumType\" Default=\"[new EnumType(302)]\" Modifiers=\"ReadOnly\" Name=\"Rock\" />" +
                "</Sequence.Variables></Sequence></Activity>";

            var upgraded = UpgradeWorkflow(Version.YabuliRTW, xaml);

            // Each item that shares key 301 gets its own variable name, not the name of the first
            // item declared with that key.
            Assert.Contains("Default=\"[new EnumType(301, &quot;Gravel&quot;)]\" Modifiers=\"ReadOnly\" Name=\"Gravel\"", upgraded);
            Assert.Contains("Default=\"[new EnumType(301, &quot;Sand&quot;)]\" Modifiers=\"ReadOnly\" Name=\"Sand\"", upgraded);
            // The parameter default with key 302 takes the name Rock, from the only item declared
            // with that key.
            Assert.Contains("Name=\"Base\" Type=\"InArgument(asw:EnumType)\" Default=\"[new EnumType(302, &quot;Rock&quot;)]\"", upgraded);
        }

        // A first-version workflow: a point placed without a from-point and a cut-or-fill
        // condition (written under the old prefix) that holds a point of its own.
        [Fact]
        public void FirstVersionWorkflowWithConditionUpgrades()
        {
            // The asaa prefix maps to the same namespace as asa; after the upgrade the condition
            // is written under asa alone.
            var xaml = "<Activity x:Class=\"Lane\" xmlns=\"http://schemas.microsoft.com/netfx/2009/xaml/activities\" " +
                "xmlns:asa=\"clr-namespace:Autodesk.SubassemblyComposer.ActivityLibrary;assembly=Subassembly.ActivityLibrary\" " +
                "xmlns:asaa=\"clr-namespace:Autodesk.SubassemblyComposer.ActivityLibrary;assembly=Subassembly.ActivityLibrary\" " +
                "xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"><x:Members></x:Members><Sequence>" +
                "<asa:CreatePoint Name=\"P1\" />" +
                "<asaa:CutOrFillCondition Point=\"[SubassemblyGeometry.GetPoint(&quot;P1&quot;)]\"><asaa:CutOrFillCondition.Cut>" +
                "<asa:CreatePoint Name=\"P2\" FromPoint=\"[SubassemblyGeometry.GetPoint(&quot;P1&quot;)]\" />" +
                "</asaa:CutOrFillCondition.Cut></asaa:CutOrFillCondition></Sequence></Activity>";

            var upgraded = UpgradeWorkflow(Version.TechPreview1, xaml);

            // The old Name becomes PointNumber, and an error-centre attribute is added to the
            // point.
            Assert.Contains("PointNumber=\"P1\" SubassemblyErrorCenter=", upgraded);
            // The FromPoint expression SubassemblyGeometry.GetPoint("P1") becomes the plain point
            // name P1.
            Assert.Contains("PointNumber=\"P2\" FromPoint=\"P1\"", upgraded);
            // The condition's point expression is reduced to its name in the same way, and a
            // Geometry argument is added.
            Assert.Contains("<asa:CutOrFillCondition Point=\"P1\" Geometry=\"[Geometry]\"", upgraded);
            Assert.Contains("</asa:CutOrFillCondition>", upgraded);
            Assert.DoesNotContain("asaa:CutOrFillCondition", upgraded);
        }

        // A first-version point and link written without a Name: the upgrade goes on and gives
        // them no number.
        [Fact]
        public void FirstVersionPointAndLinkWithoutANameUpgrade()
        {
            // The second CreatePoint and the CreateLink have no Name, so there is nothing to turn
            // into a number.
            var xaml = "<Activity x:Class=\"Lane\" xmlns=\"http://schemas.microsoft.com/netfx/2009/xaml/activities\" " +
                "xmlns:asa=\"clr-namespace:Autodesk.SubassemblyComposer.ActivityLibrary;assembly=Subassembly.ActivityLibrary\" " +
                "xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"><x:Members></x:Members><Sequence>" +
                "<asa:CreatePoint Name=\"P1\" /><asa:CreatePoint /><asa:CreateLink StartPoint=\"[SubassemblyGeometry.GetPoint(&quot;P1&quot;)]\" />" +
                "</Sequence></Activity>";

            var upgraded = UpgradeWorkflow(Version.TechPreview1, xaml);

            Assert.Contains("PointNumber=\"P1\"", upgraded);
            // The nameless point still gains ApplyAOR and the error centre but gets no
            // PointNumber.
            Assert.Contains("<asa:CreatePoint ApplyAOR=\"False\" SubassemblyErrorCenter=", upgraded);
            Assert.Contains("<asa:CreateLink ApplyAOR=\"False\" StartPoint=\"P1\"", upgraded);
            // The link had no Name, so no LinkNumber is written for it anywhere.
            Assert.DoesNotContain("LinkNumber", upgraded);
        }

        // A lane edge 3.6 out at -2% from an origin at offset 100, elevation 50.
        [Fact]
        public void PointFromSlopeHasOffsetElevationAndLinkSlope()
        {
            // SetOrigin is static, so the finally block puts it back to (0, 0) for every later
            // test.
            try
            {
                // X and Y stay local to the origin, while Offset and Elevation add the origin: 100
                // + 3.6 = 103.6 and 50 - 0.072 = 49.928.
                Point.SetOrigin(100, 50);
                var origin = new Point(0, 0);
                // Converts a -2 % slope to degrees: atan(-0.02) is about -1.146 degrees.
                var degrees = Math.Atan(-0.02) * 180 / Math.PI;
                var edge = GeometryFactory.AddPointByAngleOffset(GeometryFactory.GetPoint(origin), new GeomPoint(10, 0), degrees, 3.6, false);

                // The 3.6 is horizontal, not measured along the slope: X is exactly 3.6, and Y is
                // 3.6 * -0.02 = -0.072.
                Assert.Equal(3.6, edge.X, 9);
                Assert.Equal(-0.072, edge.Y, 9);
                Assert.Equal(103.6, edge.Offset, 9);
                Assert.Equal(49.928, edge.Elevation, 9);
                var lane = new Link(origin, edge);
                Assert.Equal(-0.02, lane.Slope, 9);
                // The link's length runs along the slope, sqrt(3.6² + 0.072²), which is about
                // 3.60072, a little more than its horizontal run.
                Assert.Equal(Math.Sqrt(3.6 * 3.6 + 0.072 * 0.072), lane.Length, 9);
            }
            finally
            {
                Point.SetOrigin(0, 0);
            }
        }

        // A pavement box with a hole: the outline comes first, then the hole, each closed.
        [Fact]
        public void ShapeWithHoleGivesOutlineThenHole()
        {
            // The outline is a 10 by 4 box, and the hole is a 2 by 1 box lying inside it.
            Point a = Named("P1", 0, 0), b = Named("P2", 10, 0), c = Named("P3", 10, -4), d = Named("P4", 0, -4);
            Point e = Named("P5", 2, -1), f = Named("P6", 4, -1), g = Named("P7", 4, -2), h = Named("P8", 2, -2);
            var shape = new Shape();
            // The hole's links come first, so the outline has to be found among the rings.
            shape.Links.AddRange(new[] { LinkOf(e, f), LinkOf(f, g), LinkOf(g, h), LinkOf(h, e) });
            shape.Links.AddRange(new[] { LinkOf(a, b), LinkOf(b, c), LinkOf(c, d), LinkOf(d, a) });
            // Links are numbered L1 to L8 in the order added, so the hole's links carry the lower
            // numbers.
            for (int i = 0; i < shape.Links.Count; i++)
                shape.Links[i].GeometryId = "L" + (i + 1);

            var points = shape.Points;

            // The outline comes first even though it was added second; each ring repeats its first
            // point to close, giving 5 + 5 = 10 names.
            Assert.Equal(new[] { "P1", "P2", "P3", "P4", "P1", "P5", "P6", "P7", "P8", "P5" }, points.Select(p => p.GeometryId).ToArray());
            // There is one internal shape per ring, the outline and the hole.
            Assert.Equal(2, shape.InternalShapes.Count);

            // A ring left open is no shape.
            var open = new Shape();
            open.Links.AddRange(new[] { LinkOf(a, b), LinkOf(b, c), LinkOf(c, d) });
            // With three sides of the box there is no closed ring, so Points is null rather than
            // an open list.
            Assert.Null(open.Points);
        }

        // A box with two holes that meet at one point: the outline, then each hole, each closed.
        [Fact]
        public void ShapeWithHolesMeetingAtAPointGivesEachHole()
        {
            // A 20 by 20 box holds two triangular holes, e-f-v and g-h-v, which touch only at the
            // centre point v.
            Point a = Named("P1", 0, 0), b = Named("P2", 20, 0), c = Named("P3", 20, -20), d = Named("P4", 0, -20);
            Point v = Named("P5", 10, -10), e = Named("P6", 5, -5), f = Named("P7", 5, -15), g = Named("P8", 15, -5), h = Named("P9", 15, -15);
            var shape = new Shape();
            shape.Links.AddRange(new[] { LinkOf(a, b), LinkOf(b, c), LinkOf(c, d), LinkOf(d, a) });
            shape.Links.AddRange(new[] { LinkOf(e, f), LinkOf(f, v), LinkOf(v, e), LinkOf(g, h), LinkOf(h, v), LinkOf(v, g) });
            for (int i = 0; i < shape.Links.Count; i++)
                shape.Links[i].GeometryId = "L" + (i + 1);

            // 13 names = 5 for the outline plus 4 for each triangle; each ring starts at its first
            // link's start point and returns to it.
            Assert.Equal(new[] { "P1", "P2", "P3", "P4", "P1", "P6", "P7", "P5", "P6", "P8", "P9", "P5", "P8" },
                shape.Points.Select(p => p.GeometryId).ToArray());
            // Ring sizes 4, 3, 3 show that the shared point v does not join the two holes into a
            // single six-link ring.
            Assert.Equal(new[] { 4, 3, 3 }, shape.InternalShapes.Select(s => s.Links.Count).ToArray());
        }

        [Fact]
        public void LinkIntersectionKeepsToSegmentsUnlessExtended()
        {
            // The diagonal from (0, 4) to (4, 0) meets the line y = x at (2, 2).
            var diagonal = new Link(new Point(0, 4), new Point(4, 0));
            var crossing = GeometryFactory.LinkIntersection(new Link(new Point(0, 0), new Point(4, 4)), diagonal, false, false);
            Assert.Single(crossing);
            Assert.Equal(2, crossing[0].X, 9);
            Assert.Equal(2, crossing[0].Y, 9);

            var shortLink = new Link(new Point(0, 0), new Point(1, 1));
            // The link from (0, 0) to (1, 1) stops short of (2, 2), so it finds a crossing only
            // when the third argument extends it.
            Assert.Empty(GeometryFactory.LinkIntersection(shortLink, diagonal, false, false));
            var extended = GeometryFactory.LinkIntersection(shortLink, diagonal, true, false);
            Assert.Equal(2, extended.Single().X, 9);
        }

        // A ray passing over a short vertical wall meets the floor beyond it.
        [Fact]
        public void RayOverAShortWallMeetsTheFloorBeyond()
        {
            // The ditch is a wall from (2, 0) down to (2, -1) and then a floor out to (6, -1).
            var ditch = new[] { new Point(2, 0), new Point(2, -1), new Point(6, -1) };

            // Falling at 0.5 from (0, 2), the ray is at y = 1 when it reaches the wall, above the
            // wall's top at 0, and it reaches y = -1 at x = 6, on the floor.
            var hit = GeometryUtility.GetIntersectPoint(new Point(0, 2), -0.5, true, ditch);

            Assert.Equal(6, hit.X, 9);
            Assert.Equal(-1, hit.Y, 9);
        }

        // A two-point link is fitted exactly: the intercept at its start is the start's Y.
        [Fact]
        public void TwoPointLinkRegressionInterceptIsItsStartY()
        {
            // The slope is (0.5 - 1.5) / 4 = -0.25; the intercept is taken at the start point,
            // 1.5, not at x = 0, where it would be 2.0.
            var lane = new Link(new Point(2, 1.5), new Point(6, 0.5));

            Assert.Equal(1.5, lane.LinearRegressionInterceptY, 9);
        }

        [Fact]
        public void ArcThroughThreePointsStaysOnItsCircle()
        {
            // A chord from (0, 0) to (10, 0) through (5, 5) gives a circle with centre (5, 0) and
            // radius 5; splitting it into 8 segments gives 9 points.
            var arc = GeometryFactory.AddArc3Points(new Point(0, 0), new Point(10, 0), new Point(5, 5), 8);

            Assert.Equal(9, arc.Points.Count);
            foreach (var p in arc.Points)
                Assert.Equal(5, Math.Sqrt((p.X - 5) * (p.X - 5) + p.Y * p.Y), 6);
            Assert.Equal(5, arc.MaxY, 6);
            // Only the upper half circle is drawn, so no point falls below the chord beyond
            // rounding.
            Assert.True(arc.Points.All(p => p.Y > -1e-9));
        }

        // A daylight line at 2:1 down from the hinge meets flat ground 2 below at 4 out.
        [Fact]
        public void PreviewSurfaceGivesDaylightPoint()
        {
            // The ground is flat at elevation -2 from offset -1000 to 1000.
            var ground = new PreviewSurfaceTarget("EG", true, -1000, -2, 1000, -2);

            // Going down at 0.5 from (0, 0), the line drops the 2 needed to meet the ground at
            // offset 4.
            var daylight = ground.getDaylightPoint(new Point(0, 0), -0.5, true);
            Assert.Equal(4, daylight.X, 9);
            Assert.Equal(-2, daylight.Y, 9);
            // A line going up from above the ground never meets it, so no point is returned.
            Assert.Null(ground.getDaylightPoint(new Point(0, 0), 0.5, true));
            // Any offset within the ground's span returns its elevation, -2.
            Assert.Equal(-2, ground.getPointOnOffset(250).Y, 9);
        }

        // A subassembly dll whose proxy already lies beside it, with no ProxyDllTemplate.tpl in the
        // program's folder to rebuild it from, loads that proxy and draws through it.
        [Fact]
        public void SubassemblyDllUsesItsExistingProxyWithoutTheTemplate()
        {
            var folder = PktFileAccess.GenerateWorkingFolder("Test");
            // The proxy is built next to where the subassembly dll will be, under the name
            // <name>_Proxy.dll.
            var proxy = new System.CodeDom.Compiler.CompilerParameters(new[] { "System.dll" }, Path.Combine(folder, "KeptProxyLane_Proxy.dll"));
            // Draw records a flag in the AppDomain, so the test can tell afterwards that the call
            // reached this proxy.
            var built = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(proxy,
                "namespace Autodesk.SubassemblyComposer.CivilRuntime { public class KeptProxyLane {" +
                " public void Draw() { System.AppDomain.CurrentDomain.SetData(\"KeptProxyLane.Draw\", true); }" +
                " public void GetLogicalNames() {} public void GetInputParameters() {} public void GetOutputParameters() {} } }");
            // The proxy has to compile before the dll that loads it is made.
            Assert.False(built.Errors.HasErrors);

            var dll = Path.Combine(folder, "KeptProxyLane.dll");
            DllFileAccess.CreateSubassemblyDLL("KeptProxyLane", dll, "KeptProxyLane");
            // The generated type is looked up as Subassembly.KeptProxyLane, and true makes a
            // missing type throw instead of returning null.
            var lane = Activator.CreateInstance(System.Reflection.Assembly.LoadFrom(dll).GetType("Subassembly.KeptProxyLane", true));
            lane.GetType().GetMethod("Draw").Invoke(lane, null);

            // Only the proxy's Draw sets this flag, so true shows that the dll drew through the
            // existing proxy.
            Assert.Equal(true, AppDomain.CurrentDomain.GetData("KeptProxyLane.Draw"));
        }

        // Codes exported to CSV (no header row) come back as rows of name, point, link, shape.
        [Fact]
        public void CodesExportToCsvAndReadBack()
        {
            var file = Path.Combine(PktFileAccess.GenerateWorkingFolder("Test"), "codes.csv");
            // ETW keeps only Point, and Pave keeps Link and Shape, so the two rows differ in every
            // flag column.
            var codes = new List<CodeItem> { new CodeItem("ETW") { Link = false, Shape = false }, new CodeItem("Pave") { Point = false } };

            new Autodesk.SubassemblyComposer.WorkflowEngine.Code.CsvCodeWriter { Filename = file }.Write(codes);
            var reader = new CsvCodeReader { Filename = file, Delimiter = ',' };
            var rows = reader.ReadAll();

            // Two rows for two codes confirm that no header row was written.
            Assert.Equal(2, rows.Count);
            // Columns are name, then the Point, Link and Shape flags as True or False text;
            // Take(4) ignores any columns that follow.
            Assert.Equal(new[] { "ETW", "True", "False", "False" }, rows[0].Take(4).ToArray());
            Assert.Equal(new[] { "Pave", "False", "True", "True" }, rows[1].Take(4).ToArray());
        }
    }
}
