/*
 * Exercises the drainage nodes in two ways. The first test writes a JSON graph to a new temp
 * folder, has the host harness run it twice and save the drawing, then matches the printed output
 * lines and the saved file. The other tests first call NewDrawing, then call the node factories
 * directly and read back their properties and storage curves. Each direct factory call is followed
 * by ClearAllKnownTLSKeys, so the next call starts with no trace data left over.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.Civil.DynamoNodes;
using DynamoServices;
using Xunit;
using Ds = Autodesk.DesignScript.Geometry;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    // The drainage nodes: a hand-made graph run by AeccRunDynamoScript through the host makes a
    // pond and a channel; the pond, underground storage and storage curve families are called
    // in-process as the graph runner calls them, on a new drawing of the host stand-in.
    public class AutodeskCivilDynamoNodesDrainageTests
    {
        /// <summary>
        /// Makes a new drawing the one that in-process node calls work in, and clears the
        /// thread-local trace keys so those calls find nothing from an earlier test to bind to.
        /// </summary>
        static void NewDrawing()
        {
            DocumentContext.StartupDocument = HostApplication.DocumentManager.Add(null);
            TraceUtils.ClearAllKnownTLSKeys();
        }

        /// <summary>
        /// Closed four-sided outline with corners at 0 and size in X and Y, all at elevation z;
        /// Square(10, 4) encloses an area of 100 at elevation 4. The last argument joins the last
        /// corner back to the first.
        /// </summary>
        static Ds.PolyCurve Square(double size, double z) => Ds.PolyCurve.ByPoints(new[]
        {
            Ds.Point.ByCoordinates(0, 0, z), Ds.Point.ByCoordinates(size, 0, z),
            Ds.Point.ByCoordinates(size, size, z), Ds.Point.ByCoordinates(0, size, z),
        }, true);

        [Fact]
        public void AHandMadeGraphMakesAPondAndAChannelWithItsSection()
        {
            // A random folder name keeps repeated or parallel runs from sharing the graph or the
            // saved drawing.
            var dir = Path.Combine(Path.GetTempPath(), "dyn052_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string graph = Path.Combine(dir, "drainage.dyn");
            // A 20 x 20 pond top at elevation 10, two contours 1 deep on 2:1 sides (19 x 19, 18 x 18);
            // a ditch along a feature line 50 long falling from 5 to 3.
            File.WriteAllText(graph, @"{
  ""Nodes"": [
    { ""Id"": ""corners"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""ByCoordinates"",
      ""Inputs"": { ""x"": [0, 20, 20, 0], ""y"": [0, 0, 20, 20], ""z"": 10 } },
    { ""Id"": ""boundary"", ""Class"": ""Autodesk.DesignScript.Geometry.PolyCurve, NodeHost"", ""Member"": ""ByPoints"",
      ""Inputs"": { ""points"": { ""Node"": ""corners"" }, ""connectLastToFirst"": true } },
    { ""Id"": ""pond"", ""Class"": ""Autodesk.Civil.DynamoNodes.Pond, DrainageDesignNodes"", ""Member"": ""ByPolyCurve"",
      ""Inputs"": { ""boundary"": { ""Node"": ""boundary"" }, ""name"": ""Basin"", ""depths"": [1, 1], ""sideSlopes"": [2, 2] } },
    { ""Id"": ""method"", ""Class"": ""Autodesk.Civil.DynamoNodes.Pond, DrainageDesignNodes"", ""Member"": ""SetStorageCalculationMethod"",
      ""Inputs"": { ""this"": { ""Node"": ""pond"" }, ""storageCalculationMethod"": ""AverageEndAreaMethod"" } },
    { ""Id"": ""curve"", ""Class"": ""Autodesk.Civil.DynamoNodes.Pond, DrainageDesignNodes"", ""Member"": ""StorageCurve"", ""Inputs"": { ""this"": { ""Node"": ""method"" } } },
    { ""Id"": ""areas"", ""Class"": ""Autodesk.Civil.DynamoNodes.StorageCurve, DrainageDesignNodes"", ""Member"": ""Areas"", ""Inputs"": { ""this"": { ""Node"": ""curve"" } }, ""Output"": true },
    { ""Id"": ""volumes"", ""Class"": ""Autodesk.Civil.DynamoNodes.StorageCurve, DrainageDesignNodes"", ""Member"": ""Volumes"", ""Inputs"": { ""this"": { ""Node"": ""curve"" } }, ""Output"": true },
    { ""Id"": ""ends"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""ByCoordinates"",
      ""Inputs"": { ""x"": [0, 30], ""y"": [0, 40], ""z"": [5, 3] } },
    { ""Id"": ""line"", ""Class"": ""Autodesk.Civil.DynamoNodes.FeatureLine, Civil3DNodes"", ""Member"": ""ByPoints"",
      ""Inputs"": { ""points"": { ""Node"": ""ends"" }, ""name"": ""Ditch line"" } },
    { ""Id"": ""channel"", ""Class"": ""Autodesk.Civil.DynamoNodes.Channel, DrainageDesignNodes"", ""Member"": ""ByFeatureLine"",
      ""Inputs"": { ""featureLine"": { ""Node"": ""line"" }, ""name"": ""Ditch"" } },
    { ""Id"": ""length"", ""Class"": ""Autodesk.Civil.DynamoNodes.Channel, DrainageDesignNodes"", ""Member"": ""Length"", ""Inputs"": { ""this"": { ""Node"": ""channel"" } }, ""Output"": true },
    { ""Id"": ""slope"", ""Class"": ""Autodesk.Civil.DynamoNodes.Channel, DrainageDesignNodes"", ""Member"": ""LongitudinalSlope"", ""Inputs"": { ""this"": { ""Node"": ""channel"" } }, ""Output"": true },
    { ""Id"": ""section"", ""Class"": ""Autodesk.Civil.DynamoNodes.Channel, DrainageDesignNodes"", ""Member"": ""CrossSection"", ""Inputs"": { ""this"": { ""Node"": ""channel"" } } },
    { ""Id"": ""rect"", ""Class"": ""Autodesk.Civil.DynamoNodes.ChannelSection, DrainageDesignNodes"", ""Member"": ""SetRectangular"",
      ""Inputs"": { ""this"": { ""Node"": ""section"" }, ""width"": 4, ""height"": 1.5 } },
    { ""Id"": ""sectionType"", ""Class"": ""Autodesk.Civil.DynamoNodes.ChannelSection, DrainageDesignNodes"", ""Member"": ""SectionType"", ""Inputs"": { ""this"": { ""Node"": ""rect"" } }, ""Output"": true },
    { ""Id"": ""world"", ""Class"": ""Autodesk.DesignScript.Geometry.CoordinateSystem, NodeHost"", ""Member"": ""Identity"" },
    { ""Id"": ""sectionPoints"", ""Class"": ""Autodesk.Civil.DynamoNodes.ChannelSection, DrainageDesignNodes"", ""Member"": ""Points"",
      ""Inputs"": { ""this"": { ""Node"": ""rect"" }, ""coordinateSystem"": { ""Node"": ""world"" } } },
    { ""Id"": ""sectionZ"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""Z"", ""Inputs"": { ""this"": { ""Node"": ""sectionPoints"" } }, ""Output"": true }
  ]
}");
            string saved = Path.Combine(dir, "drainage.dwg");

            // The harness runs the script command twice and then SAVEAS. Each run prints every
            // node marked Output, so each expected line must appear exactly twice.
            var run = HostHarness.Run(new[] { "AeccRunDynamoScript", graph, "AeccRunDynamoScript", graph, "SAVEAS", saved });

            Assert.Equal(2, run.Count("SCRIPT_RUN_RESULT_WITH_WARNING 0"));
            // Contour areas from the bottom up: 18 x 18 = 324, 19 x 19 = 361, 20 x 20 = 400.
            Assert.Equal(2, run.Count("areas: [324, 361, 400]"));
            // Average end area, worked: (324 + 361) / 2 x 1 = 342.5, then + (361 + 400) / 2 x 1 =
            // 723.
            Assert.Equal(2, run.Count("volumes: [0, 342.5, 723]"));
            // The ends (0,0) and (30,40) lie 50 apart in plan. The 3D length would be about 50.04,
            // so the printed length is measured in plan.
            Assert.Equal(2, run.Count("length: 50"));
            // Fall of 5 - 3 = 2 over 50, as a negative slope: -2 / 50 = -0.04.
            Assert.Equal(2, run.Count("slope: -0.04"));
            Assert.Equal(2, run.Count("sectionType: {Section Type: Rectangular, Description: Rectangular}"));
            // The rectangle 4 wide and 1.5 high gives its four points as top, bottom, bottom, top
            // in the identity coordinate system.
            Assert.Equal(2, run.Count("sectionZ: [1.5, 0, 0, 1.5]"));
            // The second run re-bound to the pond and the channel of the first.
            string drawing = File.ReadAllText(saved);
            // Each object is one line of the saved file, so exactly one matching line means the
            // two runs left one pond and one channel.
            Assert.Single(drawing.Split('\n'), l => l.Contains("\"Type\":\"Autodesk.Civil.DatabaseServices.Pond\""));
            Assert.Single(drawing.Split('\n'), l => l.Contains("\"Type\":\"Autodesk.Civil.DatabaseServices.Channel\""));
        }

        [Fact]
        public void PondByContoursKeepsItsContoursAndRefusesZeroDepthsOrFlatSlopes()
        {
            NewDrawing();
            // Contours are given bottom first: the 10 x 10 square at elevation 4, then the 12 x 12
            // square at 6.
            var pond = Pond.ByContours(new[] { Square(10, 4), Square(12, 6) }.ToList(), "Contoured");
            TraceUtils.ClearAllKnownTLSKeys();

            // The pond lists its contours top first, whatever order they were given in. Its depth
            // is 6 - 4.
            Assert.Equal(new[] { 6.0, 4.0 }, pond.Contours.Select(c => c.Elevation));
            Assert.Equal(2.0, pond.Depth, 9);
            // Conic approximation of a 100 to 144 band 2 high: 2/3 (100 + 144 + 120).
            Assert.Equal(2.0 / 3 * 364, pond.StorageCurve.VolumeAtDepth(2), 6);
            // Halfway up the band, the area is the mean of the two contour areas: (100 + 144) / 2
            // = 122.
            Assert.Equal(122.0, pond.StorageCurve.AreaAtDepth(1), 9);
            // PondType returns a dictionary; the test reads its "Pond Type" entry.
            Assert.Equal("ContourBased", pond.PondType()["Pond Type"]);
            // The node logs the refusal as a warning and gives no pond.
            Assert.Null(Pond.ByPolyCurve(Square(10, 0), "Flat", new[] { 1.0 }, new[] { 0.0 }));
            // A zero depth is refused even though the next depth is positive.
            Assert.Null(Pond.ByPolyCurve(Square(10, 0), "Shallow", new[] { 0.0, 1.0 }, new[] { 2.0, 2.0 }));
            // One depth with two side slopes: the two lists must be the same length.
            Assert.Null(Pond.ByPolyCurve(Square(10, 0), "Uneven", new[] { 1.0 }, new[] { 2.0, 2.0 }));
        }

        [Fact]
        public void UndergroundStorageHoldsWaterByItsStagesVoidRatios()
        {
            NewDrawing();
            // The 10 x 10 outline at elevation 100 with a depth of 3 gives a bottom at 100 - 3 =
            // 97.
            var storage = UndergroundStorage.ByPolyCurve(Square(10, 100), "Vault", 3);
            TraceUtils.ClearAllKnownTLSKeys();

            Assert.Equal(97.0, storage.BottomElevation, 9);
            // The boundary keeps the square's four sides.
            Assert.Equal(4, storage.Boundary.NumberOfCurves);
            // Stages start at depths 0, 1 and 3, with void ratios 0.4, 0.5 and 0.9.
            storage.SetStorageCurve(new[] { 0.0, 1.0, 3.0 }, new[] { 0.4, 0.5, 0.9 });

            // Once staged ratios are set, there is no single overall void ratio.
            Assert.Null(storage.OverallVoidRatio);
            // Depth 2 lies between the stages at 1 and 3 and takes the ratio of the stage at 1
            // (0.5), not an interpolated 0.7.
            Assert.Equal(0.5, storage.VoidRatioAtDepth(2), 9);
            // Plan area 100: 0 to 1 at 0.4 gives 40; 1 to 3 at 0.5 adds 100, for 140. The 0.9 of
            // the top stage enters none of these volumes.
            Assert.Equal(new[] { 0.0, 40.0, 140.0 }, storage.StorageCurve.Volumes.Select(v => Math.Round(v, 9)));
            // Three points without joining the last to the first make an open outline, which
            // ByPolyCurve rejects with an ArgumentException.
            Assert.Throws<ArgumentException>(() => UndergroundStorage.ByPolyCurve(Ds.PolyCurve.ByPoints(new[]
            {
                Ds.Point.ByCoordinates(0, 0, 0), Ds.Point.ByCoordinates(5, 0, 0), Ds.Point.ByCoordinates(5, 5, 0),
            }), "Open", 2));
        }
    }
}
