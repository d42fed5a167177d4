using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Autodesk.SubassemblyComposer.FileAccess;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Xunit;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;
using Version = Autodesk.SubassemblyComposer.WorkflowEngine.Version;

namespace Tests
{
    public class SubassemblyEngineTests
    {
        static Point Named(string name, double x, double y)
        {
            return new Point(x, y) { GeometryId = name };
        }

        static Link LinkOf(Point a, Point b)
        {
            return new Link(a, b);
        }

        // A package written by an older version (ForKayJay) with a workflow, catalog entry,
        // configuration, preview data and codes; opening it must bring every file up to ForVail.
        [Fact]
        public void PackageSavesOpensUpgradesAndReopens()
        {
            var folder = PktFileAccess.GenerateWorkingFolder("Test");
            var guid = PktFileAccess.GenerateGuid();
            var pkt = new PktStructure { Guid = guid, WorkingFolder = folder };

            pkt.XamlFile = Path.Combine(folder, guid + ".xaml");
            File.WriteAllText(pkt.XamlFile,
                "<Activity x:Class=\"Lane\" xmlns=\"http://schemas.microsoft.com/netfx/2009/xaml/activities\" " +
                "xmlns:asa=\"clr-namespace:Autodesk.SubassemblyComposer.ActivityLibrary;assembly=Subassembly.ActivityLibrary\" " +
                "xmlns:s1=\"clr-namespace:System;assembly=System.ServiceModel\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\">" +
                "<x:Members><x:Property Name=\"EG\" Type=\"InArgument(asw:SurfaceTarget)\" " +
                "Default=\"[new PreviewSurfaceTarget(&quot;EG&quot;, 1000, 12.5, -1000, 12.5)]\" /></x:Members>" +
                "<asa:CreatePoint PointNumber=\"P1\" /></Activity>");

            pkt.AtcFile = Path.Combine(folder, guid + ".atc");
            var parameters = new ParamCollection("Lane");
            parameters.Add(new ParamItem("Side", typeof(EnumType), "", "Side", "Side", "Side to insert", "Right"));
            parameters.Add(new ParamItem("Width", typeof(double), "Distance", "Double", "Width", "Lane width", "3.6"));
            AtcFileAccess.CreateAtcFile(pkt.AtcFile, "Lanes", "Road lanes", null, "Lane", "A plain lane", "1.0", null, null,
                parameters, Path.GetFileName(pkt.XamlFile));

            pkt.CfgFile = Path.Combine(folder, guid + ".cfg");
            var cfg = new Configuration();
            cfg.CreatedWith.ProductName = "Subassembly Composer";
            cfg.CreatedWith.Version = Version.ForKayJay.ToString();
            cfg.CreatedWith.VersionNumber = "13.3.0.0";
            CfgFileAccess.SaveConfiguration(pkt.CfgFile, cfg);

            pkt.PreviewDataFile = Path.Combine(folder, guid + ".pvd");
            var superelevation = new PreviewSuperelevationData();
            superelevation.InitializeDefaultValues();
            superelevation.CrossSlopes.First(c => c.CrossSegmentType == CrossSegmentType.RightInsideLane).IsDefined = true;
            PreviewDataFileAccess.Save(pkt.PreviewDataFile, new PreviewData { Superelevation = superelevation });

            pkt.CodeDataFile = Path.Combine(folder, guid + ".cdmd");
            var codes = new ObservableCollection<CodeItem> { new CodeItem("ETW") { Link = false, Shape = false }, new CodeItem("Top") { Point = false, Shape = false } };
            CodeDataFileAccess.Save(pkt.CodeDataFile, new CodeData { CodeItems = codes });

            var pktFile = Path.Combine(folder, "Lane.pkt");
            PktFileAccess.CreatePktFile(pkt, pktFile);

            var opened = PktFileAccess.OpenPkt(pktFile);
            Assert.Equal(guid, opened.Guid);
            Assert.Equal(Version.ForVail, VersionManager.Parse(CfgFileAccess.LoadConfiguration(opened.CfgFile).CreatedWith.Version));
            var xaml = File.ReadAllText(opened.XamlFile);
            Assert.Contains("new PreviewSurfaceTarget(&quot;EG&quot;, True, 1000", xaml);
            Assert.Contains(":CreatePoint ApplyAOR=\"False\" ", xaml);
            Assert.DoesNotContain("System.ServiceModel", xaml);
            var preview = PreviewDataFileAccess.Load(opened.PreviewDataFile);
            Assert.Equal(5, preview.Cant.CantParams.Count);
            Assert.True(preview.Superelevation.GetSlopeAt(CrossSegmentType.RightInsideLane).IsDefined);
            Assert.False(preview.Superelevation.GetSlopeAt(CrossSegmentType.LeftInsideLane).IsDefined);

            // Saved again and reopened, the package is already current: nothing more is changed.
            var resaved = Path.Combine(folder, "Lane2.pkt");
            PktFileAccess.CreatePktFile(opened, resaved);
            var reopened = PktFileAccess.OpenPkt(resaved);
            Assert.Equal(xaml, File.ReadAllText(reopened.XamlFile));
            var reopenedCodes = CodeDataFileAccess.Load(reopened.CodeDataFile).CodeItems;
            Assert.Equal(new[] { "ETW", "Top" }, reopenedCodes.Select(c => c.Name).ToArray());
            Assert.Equal(new[] { true, false, false }, new[] { reopenedCodes[0].Point, reopenedCodes[0].Link, reopenedCodes[0].Shape });
            Assert.Equal(new[] { false, true, false }, new[] { reopenedCodes[1].Point, reopenedCodes[1].Link, reopenedCodes[1].Shape });
            Assert.Equal(5, PreviewDataFileAccess.Load(reopened.PreviewDataFile).Cant.CantParams.Count);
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
            var file = Path.Combine(PktFileAccess.GenerateWorkingFolder("Test"), "notes.pkt");
            File.WriteAllText(file, "Lane notes");

            var error = Assert.ThrowsAny<Exception>(() => PktFileAccess.OpenPkt(file));
            Assert.Equal("System.IO.FileFormatException", error.GetType().FullName);
        }

        // A lane edge 3.6 out at -2% from an origin at offset 100, elevation 50.
        [Fact]
        public void PointFromSlopeHasOffsetElevationAndLinkSlope()
        {
            try
            {
                Point.SetOrigin(100, 50);
                var origin = new Point(0, 0);
                var degrees = Math.Atan(-0.02) * 180 / Math.PI;
                var edge = GeometryFactory.AddPointByAngleOffset(GeometryFactory.GetPoint(origin), new GeomPoint(10, 0), degrees, 3.6, false);

                Assert.Equal(3.6, edge.X, 9);
                Assert.Equal(-0.072, edge.Y, 9);
                Assert.Equal(103.6, edge.Offset, 9);
                Assert.Equal(49.928, edge.Elevation, 9);
                var lane = new Link(origin, edge);
                Assert.Equal(-0.02, lane.Slope, 9);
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
            Point a = Named("P1", 0, 0), b = Named("P2", 10, 0), c = Named("P3", 10, -4), d = Named("P4", 0, -4);
            Point e = Named("P5", 2, -1), f = Named("P6", 4, -1), g = Named("P7", 4, -2), h = Named("P8", 2, -2);
            var shape = new Shape();
            // The hole's links come first, so the outline has to be found among the rings.
            shape.Links.AddRange(new[] { LinkOf(e, f), LinkOf(f, g), LinkOf(g, h), LinkOf(h, e) });
            shape.Links.AddRange(new[] { LinkOf(a, b), LinkOf(b, c), LinkOf(c, d), LinkOf(d, a) });
            for (int i = 0; i < shape.Links.Count; i++)
                shape.Links[i].GeometryId = "L" + (i + 1);

            var points = shape.Points;

            Assert.Equal(new[] { "P1", "P2", "P3", "P4", "P1", "P5", "P6", "P7", "P8", "P5" }, points.Select(p => p.GeometryId).ToArray());
            Assert.Equal(2, shape.InternalShapes.Count);

            // A ring left open is no shape.
            var open = new Shape();
            open.Links.AddRange(new[] { LinkOf(a, b), LinkOf(b, c), LinkOf(c, d) });
            Assert.Null(open.Points);
        }

        [Fact]
        public void LinkIntersectionKeepsToSegmentsUnlessExtended()
        {
            var diagonal = new Link(new Point(0, 4), new Point(4, 0));
            var crossing = GeometryFactory.LinkIntersection(new Link(new Point(0, 0), new Point(4, 4)), diagonal, false, false);
            Assert.Single(crossing);
            Assert.Equal(2, crossing[0].X, 9);
            Assert.Equal(2, crossing[0].Y, 9);

            var shortLink = new Link(new Point(0, 0), new Point(1, 1));
            Assert.Empty(GeometryFactory.LinkIntersection(shortLink, diagonal, false, false));
            var extended = GeometryFactory.LinkIntersection(shortLink, diagonal, true, false);
            Assert.Equal(2, extended.Single().X, 9);
        }

        [Fact]
        public void ArcThroughThreePointsStaysOnItsCircle()
        {
            var arc = GeometryFactory.AddArc3Points(new Point(0, 0), new Point(10, 0), new Point(5, 5), 8);

            Assert.Equal(9, arc.Points.Count);
            foreach (var p in arc.Points)
                Assert.Equal(5, Math.Sqrt((p.X - 5) * (p.X - 5) + p.Y * p.Y), 6);
            Assert.Equal(5, arc.MaxY, 6);
            Assert.True(arc.Points.All(p => p.Y > -1e-9));
        }

        // A daylight line at 2:1 down from the hinge meets flat ground 2 below at 4 out.
        [Fact]
        public void PreviewSurfaceGivesDaylightPoint()
        {
            var ground = new PreviewSurfaceTarget("EG", true, -1000, -2, 1000, -2);

            var daylight = ground.getDaylightPoint(new Point(0, 0), -0.5, true);
            Assert.Equal(4, daylight.X, 9);
            Assert.Equal(-2, daylight.Y, 9);
            Assert.Null(ground.getDaylightPoint(new Point(0, 0), 0.5, true));
            Assert.Equal(-2, ground.getPointOnOffset(250).Y, 9);
        }

        // Codes exported to CSV (no header row) come back as rows of name, point, link, shape.
        [Fact]
        public void CodesExportToCsvAndReadBack()
        {
            var file = Path.Combine(PktFileAccess.GenerateWorkingFolder("Test"), "codes.csv");
            var codes = new List<CodeItem> { new CodeItem("ETW") { Link = false, Shape = false }, new CodeItem("Pave") { Point = false } };

            new Autodesk.SubassemblyComposer.WorkflowEngine.Code.CsvCodeWriter { Filename = file }.Write(codes);
            var reader = new CsvCodeReader { Filename = file, Delimiter = ',' };
            var rows = reader.ReadAll();

            Assert.Equal(2, rows.Count);
            Assert.Equal(new[] { "ETW", "True", "False", "False" }, rows[0].Take(4).ToArray());
            Assert.Equal(new[] { "Pave", "False", "True", "True" }, rows[1].Take(4).ToArray());
        }
    }
}
