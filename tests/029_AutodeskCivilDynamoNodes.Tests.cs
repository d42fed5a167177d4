using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    // The civil nodes (Civil3DNodes) through the host: AeccRunDynamoScript runs a graph made by hand,
    // the node host finds the node classes beside the host, and the graph's outputs are printed.
    public class AutodeskCivilDynamoNodesTests
    {
        const string Civil = "Autodesk.Civil.DynamoNodes.";
        const string Point = "Autodesk.DesignScript.Geometry.Point, NodeHost";

        static string Node(string id, string cls, string member, string inputs, bool output = false)
            => "{ \"Id\": \"" + id + "\", \"Class\": \"" + cls + "\", \"Member\": \"" + member + "\", \"Inputs\": " + inputs
               + (output ? ", \"Output\": true" : string.Empty) + " }";

        static string Value(string id, string json) => "{ \"Id\": \"" + id + "\", \"Value\": " + json + " }";

        static HostRun RunGraph(string name, string saveAs, params string[] nodes)
        {
            var dir = Path.Combine(Path.GetTempPath(), "dyn029_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string graph = Path.Combine(dir, name + ".dyn");
            File.WriteAllText(graph, "{ \"Nodes\": [\n" + string.Join(",\n", nodes) + "\n] }");
            var lines = saveAs == null
                ? new[] { "AeccRunDynamoScript", graph }
                : new[] { "AeccRunDynamoScript", graph, "SAVEAS", saveAs };
            return HostHarness.Run(lines);
        }

        // Four surveyed points; the TIN through them has the triangle (0,0,10) (100,0,12) (0,100,14)
        // under (25,25): z = 10 + 0.02 x + 0.04 y.
        static readonly string[] GroundPoints =
        {
            Value("xs", "[0, 100, 0, 100]"),
            Value("ys", "[0, 0, 100, 100]"),
            Value("zs", "[10, 12, 14, 20]"),
            Node("pts", Point, "ByCoordinates", "{ \"x\": { \"Node\": \"xs\" }, \"y\": { \"Node\": \"ys\" }, \"z\": { \"Node\": \"zs\" } }"),
            Node("cogo", Civil + "CogoPoint, Civil3DNodes", "ByGeometry", "{ \"point\": { \"Node\": \"pts\" } }"),
            Node("group", Civil + "CogoPointGroup, Civil3DNodes", "ByCogoPoints", "{ \"cogoPoints\": { \"Node\": \"cogo\" }, \"cogoPointGroupName\": \"Ground\" }"),
        };

        [Fact]
        public void AlignmentFromPolylinePointsGivesStationAndOffsetOfAPoint()
        {
            // An L-shaped polyline drawn in the drawing: 100 east, then 100 north; the alignment runs
            // through its vertices. The point (110, 50) lies 50 along the second leg (station 150), 10 to its right.
            var run = RunGraph("alignment", null,
                Value("xs", "[0, 100, 100]"),
                Value("ys", "[0, 0, 100]"),
                Node("pts", Point, "ByCoordinates", "{ \"x\": { \"Node\": \"xs\" }, \"y\": { \"Node\": \"ys\" }, \"z\": 0 }"),
                Node("polyline", "Autodesk.AutoCAD.DynamoNodes.Polyline, AutoCADNodes", "ByPoints", "{ \"points\": { \"Node\": \"pts\" } }"),
                Node("curve", "Autodesk.AutoCAD.DynamoNodes.Object, AutoCADNodes", "Geometry", "{ \"this\": { \"Node\": \"polyline\" } }"),
                Node("vertices", "Autodesk.DesignScript.Geometry.PolyCurve, NodeHost", "Points", "{ \"this\": { \"Node\": \"curve\" } }"),
                Node("alignment", Civil + "Alignment, Civil3DNodes", "ByPoints", "{ \"points\": { \"Node\": \"vertices\" }, \"name\": \"CL\" }"),
                Node("p", Point, "ByCoordinates", "{ \"x\": 110, \"y\": 50, \"z\": 0 }"),
                Node("stationOffset", Civil + "Alignment, Civil3DNodes", "StationOffsetByPoint", "{ \"this\": { \"Node\": \"alignment\" }, \"point\": { \"Node\": \"p\" } }", true),
                Node("end", Civil + "Alignment, Civil3DNodes", "EndStation", "{ \"this\": { \"Node\": \"alignment\" } }", true));

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            Assert.Contains("stationOffset: {Station: 150, Offset: 10}", run.Output);
            Assert.Contains("end: 200", run.Output);
        }

        [Fact]
        public void TinSurfaceFromAPointGroupGivesItsElevationAtAPoint()
        {
            var run = RunGraph("surface", null, GroundPoints.Concat(new[]
            {
                Node("surface", Civil + "TinSurface, Civil3DNodes", "ByCogoPointGroup", "{ \"cogoPointGroupName\": \"Ground\", \"surfaceName\": \"EG\" }"),
                Node("elevation", Civil + "Surface, Civil3DNodes", "ElevationAtXY", "{ \"this\": { \"Node\": \"surface\" }, \"x\": 25, \"y\": 25 }", true),
                Node("outside", Civil + "Surface, Civil3DNodes", "ElevationAtXY", "{ \"this\": { \"Node\": \"surface\" }, \"x\": 500, \"y\": 25 }"),
            }).ToArray());

            Assert.Contains("elevation: 11.5", run.Output);
            // A point off the surface has no elevation: the node warns instead of answering.
            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 1", run.Output);
            Assert.Contains("\toutside:", run.Output);
        }

        [Fact]
        public void CogoPointsAndAPointGroupAreMadeAndKeptInTheDrawing()
        {
            string saved = Path.Combine(Path.GetTempPath(), "cogo029_" + Path.GetRandomFileName() + ".dwg");
            var run = RunGraph("cogo", saved, GroundPoints.Concat(new[]
            {
                Node("numbers", Civil + "CogoPoint, Civil3DNodes", "Number", "{ \"this\": { \"Node\": \"cogo\" } }", true),
                Node("count", Civil + "CogoPointGroup, Civil3DNodes", "PointsCount", "{ \"this\": { \"Node\": \"group\" } }", true),
            }).ToArray());

            Assert.Contains("numbers: [1, 2, 3, 4]", run.Output);
            Assert.Contains("count: 4", run.Output);
            string drawing = File.ReadAllText(saved);
            Assert.Equal(4, drawing.Split(new[] { "\"Type\":\"Autodesk.Civil.DatabaseServices.CogoPoint\"" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("\"Type\":\"Autodesk.Civil.DatabaseServices.PointGroup\"", drawing);
        }

        [Fact]
        public void SurfaceSlopeContourAndWaterDropFollowItsTriangles()
        {
            // On the triangle z = 10 + 0.02 x + 0.04 y the slope is |(0.02, 0.04)|; the 11 m contour
            // crosses it, and a drop of water runs downhill from (30, 30) towards the low corner.
            var run = RunGraph("analysis", null, GroundPoints.Concat(new[]
            {
                Node("surface", Civil + "TinSurface, Civil3DNodes", "ByCogoPointGroup", "{ \"cogoPointGroupName\": \"Ground\", \"surfaceName\": \"EG\" }"),
                Node("slope", Civil + "Surface, Civil3DNodes", "SlopeAtXY", "{ \"this\": { \"Node\": \"surface\" }, \"x\": 25, \"y\": 25 }", true),
                Node("contours", Civil + "Surface, Civil3DNodes", "ContoursAtElevation", "{ \"this\": { \"Node\": \"surface\" }, \"elevation\": 11 }", true),
                Node("start", Point, "ByCoordinates", "{ \"x\": 30, \"y\": 30, \"z\": 0 }"),
                Node("drops", Civil + "Surface, Civil3DNodes", "WaterDropPaths", "{ \"this\": { \"Node\": \"surface\" }, \"startPoint\": { \"Node\": \"start\" } }", true),
            }).ToArray());

            Assert.Contains("slope: 0.0447", run.Output);
            Assert.Contains("contours: [PolyCurve(NumberOfCurves = 1)]", run.Output);
            Assert.Contains("drops: [PolyCurve(", run.Output);
        }

        [Fact]
        public void FeatureLineInASiteGivesItsGrades()
        {
            // Legs rising 2 over 100, then falling 1 over 100.
            var run = RunGraph("featureline", null,
                Value("xs", "[0, 100, 200]"),
                Value("ys", "[0, 0, 0]"),
                Value("zs", "[10, 12, 11]"),
                Node("pts", Point, "ByCoordinates", "{ \"x\": { \"Node\": \"xs\" }, \"y\": { \"Node\": \"ys\" }, \"z\": { \"Node\": \"zs\" } }"),
                Node("site", Civil + "Site, Civil3DNodes", "ByName", "{ \"name\": \"Lots\" }"),
                Node("siteName", Civil + "Site, Civil3DNodes", "Name", "{ \"this\": { \"Node\": \"site\" } }", true),
                Node("line", Civil + "FeatureLine, Civil3DNodes", "ByPoints", "{ \"points\": { \"Node\": \"pts\" }, \"site\": { \"Node\": \"site\" }, \"name\": \"Ditch\" }"),
                Node("maxGrade", Civil + "FeatureLine, Civil3DNodes", "MaxGrade", "{ \"this\": { \"Node\": \"line\" } }", true));

            Assert.Contains("siteName: Lots", run.Output);
            Assert.Contains("maxGrade: 0.02", run.Output);
        }

        [Fact]
        public void ProfileFromStationsAndElevationsGivesAnElevationBetweenItsPVIs()
        {
            var run = RunGraph("profile", null,
                Value("xs", "[0, 300]"),
                Value("ys", "[0, 0]"),
                Node("pts", Point, "ByCoordinates", "{ \"x\": { \"Node\": \"xs\" }, \"y\": { \"Node\": \"ys\" }, \"z\": 0 }"),
                Node("alignment", Civil + "Alignment, Civil3DNodes", "ByPoints", "{ \"points\": { \"Node\": \"pts\" }, \"name\": \"CL\" }"),
                Node("profile", Civil + "Profile, Civil3DNodes", "ByStationsElevations",
                    "{ \"alignment\": { \"Node\": \"alignment\" }, \"name\": \"FG\", \"pviStations\": [0, 150, 300], \"pviElevations\": [10, 13, 12] }"),
                Node("elevation", Civil + "Profile, Civil3DNodes", "ElevationByStation", "{ \"this\": { \"Node\": \"profile\" }, \"station\": 75 }", true));

            Assert.Contains("elevation: 11.5", run.Output);
        }

        [Fact]
        public void CorridorAppliesAnImportedAssemblyAlongItsRegion()
        {
            // A lane assembly in another drawing: the crown on the baseline, the edge 3.6 right and 0.072 down.
            string lanes = HostHarness.TempDrawing(
                "{\"Type\":\"Autodesk.Civil.DatabaseServices.Assembly\",\"Handle\":\"A0\",\"Data\":{\"Name\":\"Lane\",\"SubassemblyIds\":[\"A1\"]}}",
                "{\"Type\":\"Autodesk.Civil.DatabaseServices.Subassembly\",\"Handle\":\"A1\",\"Data\":{\"Name\":\"LaneRight\",\"AssemblyId\":\"A0\","
                + "\"Points\":[{\"Index\":0,\"CodeNames\":[\"Crown\"]},{\"Index\":1,\"Offset\":3.6,\"Elevation\":-0.072,\"CodeNames\":[\"ETW\"]}],"
                + "\"Links\":[{\"Index\":0,\"Points\":[{\"Index\":0},{\"Index\":1,\"Offset\":3.6,\"Elevation\":-0.072}],\"CodeNames\":[\"Top\"]}]}}");
            var run = RunGraph("corridor", null,
                Value("xs", "[0, 100]"),
                Value("ys", "[0, 0]"),
                Node("pts", Point, "ByCoordinates", "{ \"x\": { \"Node\": \"xs\" }, \"y\": { \"Node\": \"ys\" }, \"z\": 0 }"),
                Node("alignment", Civil + "Alignment, Civil3DNodes", "ByPoints", "{ \"points\": { \"Node\": \"pts\" }, \"name\": \"CL\" }"),
                Node("profile", Civil + "Profile, Civil3DNodes", "ByStationsElevations",
                    "{ \"alignment\": { \"Node\": \"alignment\" }, \"name\": \"FG\", \"pviStations\": [0, 100], \"pviElevations\": [10, 12] }"),
                Node("origin", Point, "ByCoordinates", "{ \"x\": 0, \"y\": -50, \"z\": 0 }"),
                Node("assembly", Civil + "Assembly, Civil3DNodes", "Import",
                    "{ \"drawingFilePath\": " + "\"" + lanes.Replace("\\", "\\\\") + "\"" + ", \"sourceAssemblyName\": \"Lane\", \"assemblyName\": \"Lane\", \"insertionPoint\": { \"Node\": \"origin\" } }"),
                Node("subassemblies", Civil + "Assembly, Civil3DNodes", "Subassemblies", "{ \"this\": { \"Node\": \"assembly\" } }", true),
                Node("corridor", Civil + "Corridor, Civil3DNodes", "ByName", "{ \"name\": \"Road\" }"),
                Node("baseline", Civil + "Corridor, Civil3DNodes", "AddBaselineByAlignmentProfile",
                    "{ \"this\": { \"Node\": \"corridor\" }, \"baselineName\": \"Main\", \"alignment\": { \"Node\": \"alignment\" }, \"profile\": { \"Node\": \"profile\" } }"),
                Node("region", Civil + "Baseline, Civil3DNodes", "AddRegion",
                    "{ \"this\": { \"Node\": \"baseline\" }, \"regionName\": \"R1\", \"assembly\": { \"Node\": \"assembly\" }, \"startStation\": 0, \"endStation\": 100, \"rebuild\": true }"),
                Node("stations", Civil + "BaselineRegion, Civil3DNodes", "Stations", "{ \"this\": { \"Node\": \"region\" } }", true),
                Node("added", Civil + "BaselineRegion, Civil3DNodes", "AddSection", "{ \"this\": { \"Node\": \"region\" }, \"station\": 60, \"rebuild\": true }"),
                Node("addedStations", Civil + "BaselineRegion, Civil3DNodes", "AddedStations", "{ \"this\": { \"Node\": \"added\" } }", true),
                Node("codes", Civil + "Corridor, Civil3DNodes", "PointCodes", "{ \"this\": { \"Node\": \"corridor\" } }", true));

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            Assert.Contains("subassemblies: [Subassembly(Name = LaneRight)]", run.Output);
            Assert.Contains("stations: [0, 25, 50, 75, 100]", run.Output);
            Assert.Contains("addedStations: [60]", run.Output);
            Assert.Contains("codes: [Crown, ETW]", run.Output);
        }

        [Fact]
        public void NoteLabelAndPipeNetworkAreMadeByName()
        {
            var run = RunGraph("label", null,
                Node("p", Point, "ByCoordinates", "{ \"x\": 5, \"y\": 5, \"z\": 0 }"),
                Node("note", Civil + "GeneralNoteLabel, Civil3DNodes", "ByPoint", "{ \"insertionPoint\": { \"Node\": \"p\" } }"),
                Node("at", Civil + "Label, Civil3DNodes", "InsertionPoint", "{ \"this\": { \"Node\": \"note\" } }", true),
                Node("network", Civil + "PipeNetwork, Civil3DNodes", "ByName", "{ \"name\": \"Storm\" }"),
                Node("networkName", Civil + "PipeNetwork, Civil3DNodes", "Name", "{ \"this\": { \"Node\": \"network\" } }", true));

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            Assert.Contains("at: Point(X = 5.000, Y = 5.000, Z = 0.000)", run.Output);
            Assert.Contains("networkName: Storm", run.Output);
        }
    }
}
