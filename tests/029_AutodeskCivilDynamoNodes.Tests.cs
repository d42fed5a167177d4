/*
 * Runs the civil node classes in two ways. Most tests write a graph of JSON nodes to a fresh temp
 * folder and run it through the host's AeccRunDynamoScript command. A few call the node classes
 * directly on a drawing made by NewDrawing. Node, Value and Call build the node entries, inputs
 * name other nodes by id, and each node flagged as output is printed as an "id: value" line that
 * the tests search for. RunGraphOn can also start from a drawing that HostHarness.TempDrawing
 * builds from JSON object records, so a graph can read objects it did not create. Every expected
 * value is worked out from the coordinates given in the test.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DynamoApp.Services;
using DynamoServices;
using Xunit;
using CivDb = Autodesk.Civil.DatabaseServices;
using CivilDocument = Autodesk.Civil.ApplicationServices.CivilDocument;
using Ds = Autodesk.DesignScript.Geometry;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Nodes = Autodesk.Civil.DynamoNodes;

namespace Tests
{
    // The civil nodes (Civil3DNodes) through the host: AeccRunDynamoScript runs a graph made by hand,
    // the node host finds the node classes beside the host, and the graph's outputs are printed.
    public class AutodeskCivilDynamoNodesTests
    {
        /// <summary>
        /// Namespace prefix of the civil node classes. Call appends the assembly part after the
        /// class name.
        /// </summary>
        const string Civil = "Autodesk.Civil.DynamoNodes.";
        /// <summary>
        /// Assembly-qualified name of the geometry Point class, in the "type, assembly" form that
        /// every Class field uses.
        /// </summary>
        const string Point = "Autodesk.DesignScript.Geometry.Point, NodeHost";

        /// <summary>
        /// Emits one graph node as JSON text. The inputs string is inserted as given, so it must
        /// already be a JSON object. The Output flag is written only when asked for, and that alone
        /// decides whether the node's value is printed.
        /// </summary>
        static string Node(string id, string cls, string member, string inputs, bool output = false)
            => "{ \"Id\": \"" + id + "\", \"Class\": \"" + cls + "\", \"Member\": \"" + member + "\", \"Inputs\": " + inputs
               + (output ? ", \"Output\": true" : string.Empty) + " }";

        /// <summary>
        /// A literal value node. The json text goes in unquoted, so lists and numbers pass through
        /// as JSON.
        /// </summary>
        static string Value(string id, string json) => "{ \"Id\": \"" + id + "\", \"Value\": " + json + " }";

        /// <summary>
        /// Runs on a new drawing, since a null drawing selects the host's default.
        /// </summary>
        static HostRun RunGraph(string name, string saveAs, params string[] nodes) => RunGraphOn(null, name, saveAs, nodes);

        // The graph runs on the drawing the host opens (a new one when null).
        static HostRun RunGraphOn(string drawing, string name, string saveAs, params string[] nodes)
        {
            // A random folder name keeps the graphs of different tests, and of repeated runs, from
            // overwriting each other.
            var dir = Path.Combine(Path.GetTempPath(), "dyn029_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string graph = Path.Combine(dir, name + ".dyn");
            // All node entries go into one Nodes array, in the order the test lists them,
            // separated by commas.
            File.WriteAllText(graph, "{ \"Nodes\": [\n" + string.Join(",\n", nodes) + "\n] }");
            // The command takes the graph path. When saveAs is set, SAVEAS and the target path
            // follow, so the drawing is written after the graph has run.
            var lines = saveAs == null
                ? new[] { "AeccRunDynamoScript", graph }
                : new[] { "AeccRunDynamoScript", graph, "SAVEAS", saveAs };
            // HostHarness.Run gets the prepared drawing only when one was given. Otherwise it
            // opens a new one.
            return drawing == null ? HostHarness.Run(lines) : HostHarness.Run(lines, drawing);
        }

        /// <summary>
        /// Expands a short class name into the full civil class in the Civil3DNodes assembly, then
        /// builds the node as Node does.
        /// </summary>
        static string Call(string id, string cls, string member, string inputs, bool output = false)
            => Node(id, Civil + cls + ", Civil3DNodes", member, inputs, output);

        /// <summary>
        /// The current-document node takes no inputs. Tests that start from a prepared drawing feed
        /// it as the document input of selection and document nodes.
        /// </summary>
        static readonly string CurrentDocument = Node("doc", "Autodesk.AutoCAD.DynamoNodes.Document, AutoCADNodes", "Current", "{}");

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

        // A new drawing for calling the node classes directly, as the graph runner calls them.
        static Autodesk.AutoCAD.DatabaseServices.Database NewDrawing()
        {
            // A new document with no template. Making it the startup document lets direct node
            // calls find their drawing.
            var document = HostApplication.DocumentManager.Add(null);
            DocumentContext.StartupDocument = document;
            // Clears the trace data kept per thread, so the next node call creates a new object
            // instead of rebinding to one traced by an earlier call.
            TraceUtils.ClearAllKnownTLSKeys();
            // Registers the civil object descriptors before any node is called on this drawing.
            new Nodes.Civil3DObjectDescriptors().RegisterDescriptors();
            return document.Database;
        }

        [Fact]
        public void AThreeDDistancePropertyOfACogoPointIsReadAsStored()
        {
            // A 3D-distance property in a "Survey" classification. It is added both to the
            // classification and to the drawing's list of point properties.
            var civil = CivilDocument.GetCivilDocument(NewDrawing());
            var reach = new CivDb.UDPDouble { Name = "Reach", ClassificationName = "Survey", DataType = CivDb.AttributeTypeInfoDoubleDataType.Distance3d };
            var survey = new CivDb.UDPClassification { Name = "Survey" };
            survey.UDPs.Add(reach);
            civil.PointUDPClassifications.Add(survey);
            civil.PointUDPs.Add(reach);
            // ByGeometry makes a real cogo point, whose database object then gets the value
            // written directly, bypassing the node.
            var point = Nodes.CogoPoint.ByGeometry(Ds.Point.ByCoordinates(1, 2, 3));
            ((CivDb.CogoPoint)point.InternalDBObject).SetUDPValue(reach, 12.5);

            // Read through the node's nested map, classification first and property name second.
            // The stored 12.5 comes back unchanged rather than converted.
            Assert.Equal(12.5, (double)point.UserDefinedProperties["Survey"]["Reach"], 9);
        }

        [Fact]
        public void ASampleLineMovedToAnotherGroupDoesNotGetATakenNameBack()
        {
            NewDrawing();
            // One 200 long alignment serves as the base of both sample-line groups.
            var alignment = Nodes.Alignment.ByPoints(new[] { Ds.Point.ByCoordinates(0, 0, 0), Ds.Point.ByCoordinates(200, 0, 0) }.ToList(), "CL");
            // Traces are cleared between calls, so each ByName makes its own group instead of
            // reusing the object traced by the previous call.
            TraceUtils.ClearAllKnownTLSKeys();
            var first = Nodes.SampleLineGroup.ByName("First", alignment);
            TraceUtils.ClearAllKnownTLSKeys();
            var second = Nodes.SampleLineGroup.ByName("Second", alignment);
            TraceUtils.ClearAllKnownTLSKeys();
            // The first group's id is taken now, so the direct Create below adds its line to that
            // group.
            var firstId = first.InternalDBObject.ObjectId;

            // The line made on the last run now sits in the second group, and the first group has
            // another line named S1.
            var line = Nodes.SampleLine.ByStationSwathWidths(first, "S1", 50, 10, 15);
            ((CivDb.SampleLine)line.InternalDBObject).GroupId = second.InternalDBObject.ObjectId;
            CivDb.SampleLine.Create("S1", firstId, new Autodesk.AutoCAD.Geometry.Point2dCollection
                { new Autodesk.AutoCAD.Geometry.Point2d(80, 10), new Autodesk.AutoCAD.Geometry.Point2d(80, -10) });

            // No trace is cleared before this call, so it finds the line it traced earlier, now in
            // the second group. Because S1 is taken in the first group, it throws rather than
            // moving the line back or creating another S1.
            Assert.Throws<InvalidOperationException>(() => Nodes.SampleLine.ByStationSwathWidths(first, "S1", 50, 10, 15));
            var group = (CivDb.SampleLineGroup)first.InternalDBObject;
            // The first group still holds just the one line made directly, so the failed call
            // added nothing.
            Assert.Single(group.GetSampleLineIds().Cast<Autodesk.AutoCAD.DatabaseServices.ObjectId>());
        }

        [Fact]
        public void ContoursByRangeStartAtTheSnappedMinimum()
        {
            // An interval of 0.4 from 10.8 gives contours at 10.8, 11.2 and 11.6, and at 12 where
            // the maximum is rounded up; none at 10.4, below the range.
            var run = RunGraph("contours", null, GroundPoints.Concat(new[]
            {
                Node("surface", Civil + "TinSurface, Civil3DNodes", "ByCogoPointGroup", "{ \"cogoPointGroupName\": \"Ground\", \"surfaceName\": \"EG\" }"),
                Node("contours", Civil + "Surface, Civil3DNodes", "ContoursByRange",
                    "{ \"this\": { \"Node\": \"surface\" }, \"elevationInterval\": 0.4, \"minElevation\": 10.8, \"maxElevation\": 11.6 }", true),
            }).ToArray());

            // The number after the marker is the count of nodes that warned; 0 means every node
            // answered.
            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            // Count tallies matches in the output. 10.8, 11.2, 11.6 and 12 each give one
            // single-curve polycurve, all within the surface's 10 to 20 range.
            Assert.Equal(4, run.Count("PolyCurve(NumberOfCurves = 1)"));
        }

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
            // Station is 100 for the first leg plus 50 up the second. The point lies 10 east of a
            // leg running north, which is that leg's right.
            Assert.Contains("stationOffset: {Station: 150, Offset: 10}", run.Output);
            // The end station is both legs added: 100 + 100.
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

            // 10 + 0.02 × 25 + 0.04 × 25 = 10 + 0.5 + 1 = 11.5.
            Assert.Contains("elevation: 11.5", run.Output);
            // A point off the surface has no elevation: the node warns instead of answering.
            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 1", run.Output);
            // The node named outside is not an output, so the tab-indented line naming it goes
            // with the warning report.
            Assert.Contains("\toutside:", run.Output);
        }

        [Fact]
        public void CogoPointsAndAPointGroupAreMadeAndKeptInTheDrawing()
        {
            // A unique path, so the saved drawing read back belongs to this run alone.
            string saved = Path.Combine(Path.GetTempPath(), "cogo029_" + Path.GetRandomFileName() + ".dwg");
            var run = RunGraph("cogo", saved, GroundPoints.Concat(new[]
            {
                Node("numbers", Civil + "CogoPoint, Civil3DNodes", "Number", "{ \"this\": { \"Node\": \"cogo\" } }", true),
                Node("count", Civil + "CogoPointGroup, Civil3DNodes", "PointsCount", "{ \"this\": { \"Node\": \"group\" } }", true),
            }).ToArray());

            // Cogo points take numbers 1 to 4 in the order of the coordinate lists.
            Assert.Contains("numbers: [1, 2, 3, 4]", run.Output);
            Assert.Contains("count: 4", run.Output);
            // The saved drawing is JSON text, so counting CogoPoint type records counts the points
            // kept in it.
            string drawing = File.ReadAllText(saved);
            // Split yields one more piece than there are matches, hence the - 1.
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

            // sqrt(0.02² + 0.04²) = sqrt(0.002) ≈ 0.0447.
            Assert.Contains("slope: 0.0447", run.Output);
            // One contour at 11, crossing the sloping triangle in a single curve.
            Assert.Contains("contours: [PolyCurve(NumberOfCurves = 1)]", run.Output);
            // Only the start of the list is checked, since the shape of the path depends on the
            // triangles it crosses.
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

            // The site is made by ByName and read back through its own Name node.
            Assert.Contains("siteName: Lots", run.Output);
            // The first leg rises 2 over 100 = 0.02. The second falls 1 over 100 = -0.01, which is
            // smaller, so 0.02 is the maximum.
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

            // Station 75 is halfway between the PVIs at 0 (elevation 10) and 150 (elevation 13):
            // 10 + 3 × 75 / 150 = 11.5.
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
            // The drawing path is placed inside JSON text, so each backslash is doubled before it
            // goes in.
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
            // The imported assembly brings its single subassembly by name.
            Assert.Contains("subassemblies: [Subassembly(Name = LaneRight)]", run.Output);
            // The region from 0 to 100 gets sections 25 apart, ends included.
            Assert.Contains("stations: [0, 25, 50, 75, 100]", run.Output);
            // AddSection puts 60 among the added stations, which are reported apart from the
            // regular ones.
            Assert.Contains("addedStations: [60]", run.Output);
            // The corridor's codes come from the subassembly's two points.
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
            // The label's insertion point reads back as the point it was made at.
            Assert.Contains("at: Point(X = 5.000, Y = 5.000, Z = 0.000)", run.Output);
            // The network made by ByName reads back its name.
            Assert.Contains("networkName: Storm", run.Output);
        }

        [Fact]
        public void AlignmentCrossSlopesAndRailCantFollowTheirStations()
        {
            // The road's right inside lane goes from -2 % at station 0 to +4 % at 100: +1 % halfway.
            // The rail's cant of 0.15 (right rail raised, pivot on the left) holds from station 100 on.
            string drawing = HostHarness.TempDrawing(
                "{\"Type\":\"Alignment\",\"Handle\":\"A0\",\"Data\":{\"Name\":\"Road\",\"vertices\":[[0,0],[200,0]],\"SuperelevationCrossSlopes\":["
                + "{\"Station\":0,\"Segment\":\"RightInLaneCrossSlope\",\"Slope\":-0.02},{\"Station\":100,\"Segment\":\"RightInLaneCrossSlope\",\"Slope\":0.04}]}}",
                "{\"Type\":\"Alignment\",\"Handle\":\"A1\",\"Data\":{\"Name\":\"Rail\",\"AlignmentType\":\"Rail\",\"vertices\":[[0,50],[200,50]],\"RailAlignmentInfo\":{\"TrackWidth\":1.435,"
                + "\"Cants\":[{\"Station\":0,\"AppliedCANT\":0.0},{\"Station\":100,\"AppliedCANT\":0.15,\"Pivot\":\"LeftSide\",\"RightRailElevationDifference\":0.15}]}}}");
            // Both alignments are found by name through the current document, not created by the
            // graph.
            var run = RunGraphOn(drawing, "superelevation", null,
                CurrentDocument,
                Call("road", "Selection", "AlignmentByName", "{ \"name\": \"Road\", \"document\": { \"Node\": \"doc\" } }"),
                Call("slopes", "Alignment", "CrossSlopeAtStation", "{ \"this\": { \"Node\": \"road\" }, \"station\": 50, \"applySmoothing\": true }", true),
                Call("rail", "Selection", "AlignmentByName", "{ \"name\": \"Rail\", \"document\": { \"Node\": \"doc\" } }"),
                Call("cant", "Alignment", "CantInfoAtStation", "{ \"this\": { \"Node\": \"rail\" }, \"station\": 120 }", true),
                Call("track", "Alignment", "TrackWidth", "{ \"this\": { \"Node\": \"rail\" } }", true));

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            // The road has cross slopes for the right inside lane only, so the left inside lane
            // has no value and prints NaN.
            Assert.Contains("Left Inside Lane: NaN", run.Output);
            // -0.02 + (0.04 - (-0.02)) × 50 / 100 = 0.01.
            Assert.Contains("Right Inside Lane: 0.01,", run.Output);
            // Station 120 lies past the cant entry at 100, so its 0.15 applies, with the right
            // rail raised and the left as pivot.
            Assert.Contains("cant: {Applied Cant: 0.15, Left Rail Elevation Difference: 0, Right Rail Elevation Difference: 0.15, Pivot: LeftSide,", run.Output);
            // Track width is read straight from the rail's stored data.
            Assert.Contains("track: 1.435", run.Output);
        }

        [Fact]
        public void ProfileViewPlacesStationsAndElevationsOnItsGrid()
        {
            // A view of a 200 long alignment with its corner at (1000, 500), its grid starting at
            // elevation 90 and drawn ten times higher than long.
            var run = RunGraph("profileview", null,
                Value("xs", "[0, 200]"),
                Node("pts", Point, "ByCoordinates", "{ \"x\": { \"Node\": \"xs\" }, \"y\": 0, \"z\": 0 }"),
                Call("alignment", "Alignment", "ByPoints", "{ \"points\": { \"Node\": \"pts\" }, \"name\": \"CL\" }"),
                Node("origin", Point, "ByCoordinates", "{ \"x\": 1000, \"y\": 500, \"z\": 0 }"),
                Call("view", "ProfileView", "ByAlignment", "{ \"alignment\": { \"Node\": \"alignment\" }, \"insertionPoint\": { \"Node\": \"origin\" } }"),
                Call("low", "ProfileView", "SetMinElevation", "{ \"this\": { \"Node\": \"view\" }, \"minElevation\": 90 }"),
                Call("end", "ProfileView", "EndStation", "{ \"this\": { \"Node\": \"low\" } }", true),
                Call("at", "ProfileView", "PointAtStationElevation", "{ \"this\": { \"Node\": \"low\" }, \"station\": 50, \"elevation\": 95 }", true),
                Node("p", Point, "ByCoordinates", "{ \"x\": 1100, \"y\": 600, \"z\": 0 }"),
                Call("back", "ProfileView", "StationElevationAtPoint", "{ \"this\": { \"Node\": \"low\" }, \"point\": { \"Node\": \"p\" } }", true));

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            Assert.Contains("end: 200", run.Output);
            // x = 1000 + 50 = 1050. y = 500 + (95 - 90) × 10 = 550.
            Assert.Contains("at: Point(X = 1050.000, Y = 550.000, Z = 0.000)", run.Output);
            // Going back from the point: station is 1100 - 1000 = 100, and elevation is 90 + (600
            // - 500) / 10 = 100.
            Assert.Contains("back: {Station: 100, Elevation: 100}", run.Output);
        }

        [Fact]
        public void PressureNetworkGivesItsPipeWithLengthSlopeAndInvert()
        {
            // One pipe from (0, 0, 10) to (30, 40, 8), 0.2 inside and 0.01 thick.
            string drawing = HostHarness.TempDrawing(
                "{\"Type\":\"PressurePipeNetwork\",\"Handle\":\"C0\",\"Data\":{\"Name\":\"Water\"}}",
                "{\"Type\":\"PressurePipe\",\"Handle\":\"C1\",\"Data\":{\"Name\":\"Main\",\"NetworkId\":\"C0\",\"StartPoint\":[0,0,10],\"EndPoint\":[30,40,8],\"InnerDiameter\":0.2,\"WallThickness\":0.01}}");
            var run = RunGraphOn(drawing, "pressure", null,
                CurrentDocument,
                Call("network", "PressureNetwork", "GetPressureNetworkByName", "{ \"name\": \"Water\", \"document\": { \"Node\": \"doc\" } }"),
                Call("pipes", "PressureNetwork", "PressurePipes", "{ \"this\": { \"Node\": \"network\" } }", true),
                Call("pipe", "PressureNetwork", "GetPressurePipeByName", "{ \"this\": { \"Node\": \"network\" }, \"name\": \"Main\" }"),
                Call("length", "PressurePipe", "Length", "{ \"this\": { \"Node\": \"pipe\" } }", true),
                Call("slope", "PressurePipe", "Slope", "{ \"this\": { \"Node\": \"pipe\" } }", true),
                Call("invert", "PressurePipe", "StartInvert", "{ \"this\": { \"Node\": \"pipe\" } }", true),
                Call("outside", "PressurePipe", "OuterDiameter", "{ \"this\": { \"Node\": \"pipe\" } }", true),
                Call("low", "PressureNetwork", "MinElevation", "{ \"this\": { \"Node\": \"network\" } }", true));

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            Assert.Contains("pipes: [PressurePipe(Name = Main,", run.Output);
            // The 2D length is sqrt(30² + 40²) = 50. The 3D length adds the drop of 2: sqrt(2500 +
            // 4) ≈ 50.0399.
            Assert.Contains("length: {Length 2D: 50, Length 3D: 50.0399", run.Output);
            // A fall of 2 over the plan length of 50.
            Assert.Contains("slope: -0.04", run.Output);
            // Start elevation 10 less the inside radius 0.1.
            Assert.Contains("invert: 9.9", run.Output);
            // 0.2 inside plus two walls of 0.01.
            Assert.Contains("outside: 0.22", run.Output);
            // The lowest elevation in the network is the pipe's lower end, 8.
            Assert.Contains("low: 8", run.Output);
        }

        [Fact]
        public void CatchmentGivesItsAreaAndTheSegmentsOfItsFlowPath()
        {
            // A 100 by 50 catchment; its flow path runs 50 up to (40, 45) and 50 along to (90, 45),
            // cut 30 from its start into sheet flow and then shallow concentrated flow.
            var run = RunGraph("catchment", null,
                Value("xs", "[0, 100, 100, 0]"),
                Value("ys", "[0, 0, 50, 50]"),
                Node("pts", Point, "ByCoordinates", "{ \"x\": { \"Node\": \"xs\" }, \"y\": { \"Node\": \"ys\" }, \"z\": 0 }"),
                Call("group", "CatchmentGroup", "ByName", "{ \"name\": \"Basins\" }"),
                Call("catchment", "Catchment", "ByPoints", "{ \"catchmentGroup\": { \"Node\": \"group\" }, \"name\": \"C1\", \"boundaryPoints\": { \"Node\": \"pts\" } }"),
                Call("area", "Catchment", "Area", "{ \"this\": { \"Node\": \"catchment\" } }", true),
                Call("perimeter", "Catchment", "Perimeter", "{ \"this\": { \"Node\": \"catchment\" } }", true),
                Value("fx", "[10, 40, 90]"),
                Value("fy", "[5, 45, 45]"),
                Node("fpts", Point, "ByCoordinates", "{ \"x\": { \"Node\": \"fx\" }, \"y\": { \"Node\": \"fy\" }, \"z\": 0 }"),
                Call("withPath", "Catchment", "SetFlowPath",
                    "{ \"this\": { \"Node\": \"catchment\" }, \"pathPoints\": { \"Node\": \"fpts\" }, \"segmentLengths\": [30], \"segmentFlowTypes\": [\"Sheet\", \"ShallowConcentrated\"] }"),
                Call("path", "Catchment", "FlowPath", "{ \"this\": { \"Node\": \"withPath\" } }"),
                Call("pathLength", "FlowPath", "Length", "{ \"this\": { \"Node\": \"path\" } }", true),
                Call("segments", "FlowPath", "FlowSegments", "{ \"this\": { \"Node\": \"path\" } }"),
                Call("lengths", "FlowSegment", "Length", "{ \"this\": { \"Node\": \"segments\" } }", true),
                Call("types", "FlowSegment", "FlowType", "{ \"this\": { \"Node\": \"segments\" } }", true),
                Call("members", "CatchmentGroup", "Catchments", "{ \"this\": { \"Node\": \"group\" } }", true));

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            // 100 × 50.
            Assert.Contains("area: 5000", run.Output);
            // 2 × (100 + 50).
            Assert.Contains("perimeter: 300", run.Output);
            // (10, 5) to (40, 45) is sqrt(30² + 40²) = 50, then 50 along to (90, 45).
            Assert.Contains("pathLength: 100", run.Output);
            // The single length 30 cuts the path in two, leaving 100 - 30 = 70. There is one flow
            // type for each of the two pieces.
            Assert.Contains("lengths: [30, 70]", run.Output);
            Assert.Contains("types: [{Flow Type: Sheet,", run.Output);
            Assert.Contains("{Flow Type: ShallowConcentrated,", run.Output);
            // The group lists the one catchment made in it.
            Assert.Contains("members: [Catchment(Name = C1)]", run.Output);
        }

        [Fact]
        public void SiteListsItsParcelsAndAlignments()
        {
            // Two lots and a street belong to the site; a third parcel belongs to none.
            string drawing = HostHarness.TempDrawing(
                "{\"Type\":\"Site\",\"Handle\":\"B0\",\"Data\":{\"Name\":\"Lots\"}}",
                "{\"Type\":\"Parcel\",\"Handle\":\"B1\",\"Data\":{\"Name\":\"Lot 1\",\"SiteId\":\"B0\",\"Number\":1,\"AreaLocation\":[10,10,0]}}",
                "{\"Type\":\"Parcel\",\"Handle\":\"B2\",\"Data\":{\"Name\":\"Lot 2\",\"SiteId\":\"B0\",\"Number\":2,\"AreaLocation\":[30,10,0]}}",
                "{\"Type\":\"Parcel\",\"Handle\":\"B3\",\"Data\":{\"Name\":\"Elsewhere\",\"Number\":9}}",
                "{\"Type\":\"Alignment\",\"Handle\":\"B4\",\"Data\":{\"Name\":\"Street\",\"SiteId\":\"B0\",\"vertices\":[[0,-5],[40,-5]]}}");
            var run = RunGraphOn(drawing, "site", null,
                CurrentDocument,
                Call("site", "Site", "GetSiteByName", "{ \"name\": \"Lots\", \"document\": { \"Node\": \"doc\" } }"),
                Call("parcels", "Site", "Parcels", "{ \"this\": { \"Node\": \"site\" } }"),
                Call("numbers", "Parcel", "Number", "{ \"this\": { \"Node\": \"parcels\" } }", true),
                Call("addressed", "Parcel", "SetAddress", "{ \"this\": { \"Node\": \"parcels\" }, \"address\": [\"1 Oak Road\", \"3 Oak Road\"] }"),
                Call("addresses", "Parcel", "Address", "{ \"this\": { \"Node\": \"addressed\" } }", true),
                Call("reset", "Parcel", "ResetAreaSelectionLabel", "{ \"this\": { \"Node\": \"parcels\" } }"),
                Call("labels", "Parcel", "AreaSelectionLabelLocation", "{ \"this\": { \"Node\": \"reset\" } }", true),
                Call("alignments", "Site", "Alignments", "{ \"this\": { \"Node\": \"site\" } }", true));

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            // The parcel numbered 9 has no SiteId, so it is left out of the site's parcels.
            Assert.Contains("numbers: [1, 2]", run.Output);
            Assert.Contains("addresses: [1 Oak Road, 3 Oak Road]", run.Output);
            Assert.Contains("labels: [Point(X = 10.000, Y = 10.000, Z = 0.000), Point(X = 30.000, Y = 10.000, Z = 0.000)]", run.Output);
            // Only the alignment whose SiteId names the site is listed.
            Assert.Contains("alignments: [Alignment(Name = Street, Type = Centerline)]", run.Output);
        }

        [Fact]
        public void SampleLineAndItsSectionViewSpanItsSwathWidths()
        {
            // A sample line at station 50, 10 to the left and 15 to the right; its section view sits at (500, 500).
            var run = RunGraph("sampleline", null,
                Value("xs", "[0, 200]"),
                Node("pts", Point, "ByCoordinates", "{ \"x\": { \"Node\": \"xs\" }, \"y\": 0, \"z\": 0 }"),
                Call("alignment", "Alignment", "ByPoints", "{ \"points\": { \"Node\": \"pts\" }, \"name\": \"CL\" }"),
                Call("group", "SampleLineGroup", "ByName", "{ \"name\": \"SLG\", \"alignment\": { \"Node\": \"alignment\" } }"),
                Call("line", "SampleLine", "ByStationSwathWidths",
                    "{ \"sampleLineGroup\": { \"Node\": \"group\" }, \"name\": \"S1\", \"station\": 50, \"leftSwathWidth\": 10, \"rightSwathWidth\": 15 }"),
                Call("number", "SampleLine", "Number", "{ \"this\": { \"Node\": \"line\" } }", true),
                Call("lines", "SampleLineGroup", "SampleLines", "{ \"this\": { \"Node\": \"group\" } }", true),
                Node("origin", Point, "ByCoordinates", "{ \"x\": 500, \"y\": 500, \"z\": 0 }"),
                Call("view", "SectionView", "BySampleLine", "{ \"sampleLine\": { \"Node\": \"line\" }, \"insertionPoint\": { \"Node\": \"origin\" } }"),
                Call("left", "SectionView", "LeftOffset", "{ \"this\": { \"Node\": \"view\" } }", true),
                Call("right", "SectionView", "RightOffset", "{ \"this\": { \"Node\": \"view\" } }", true),
                Call("at", "SectionView", "PointAtOffsetElevation", "{ \"this\": { \"Node\": \"view\" }, \"offset\": 5, \"elevation\": 2 }", true),
                Call("views", "SampleLine", "SectionViews", "{ \"this\": { \"Node\": \"line\" } }", true));

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            // The first sample line in the group gets number 1.
            Assert.Contains("number: 1", run.Output);
            Assert.Contains("lines: [SampleLine(Station = 50.000, Name= S1)]", run.Output);
            // The left swath of 10 is reported as a negative offset.
            Assert.Contains("left: -10", run.Output);
            Assert.Contains("right: 15", run.Output);
            // Matches 500 + 5 and 500 + 2 from the insertion point.
            Assert.Contains("at: Point(X = 505.000, Y = 502.000, Z = 0.000)", run.Output);
            // The view's name carries the station formatted as 0+050.00, with a counter after it.
            Assert.Contains("views: [SectionView(Name = 0+050.00 (1), Station = 50.000)]", run.Output);
        }

        [Fact]
        public void BridgeGivesItsDeckPiersAndTheirFoundations()
        {
            string drawing = HostHarness.TempDrawing(
                "{\"Type\":\"Bridge\",\"Handle\":\"D0\",\"Data\":{\"Name\":\"River Bridge\"}}",
                "{\"Type\":\"BridgeDeck\",\"Handle\":\"D1\",\"Data\":{\"Name\":\"Deck\",\"BridgeId\":\"D0\"}}",
                "{\"Type\":\"BridgeFoundation\",\"Handle\":\"D2\",\"Data\":{\"Name\":\"Footing 1\",\"BridgeId\":\"D0\"}}",
                "{\"Type\":\"BridgePier\",\"Handle\":\"D3\",\"Data\":{\"Name\":\"Pier 1\",\"BridgeId\":\"D0\",\"FoundationId\":\"D2\"}}",
                "{\"Type\":\"BridgePier\",\"Handle\":\"D4\",\"Data\":{\"Name\":\"Pier 2\",\"BridgeId\":\"D0\"}}",
                "{\"Type\":\"BridgePier\",\"Handle\":\"D5\",\"Data\":{\"Name\":\"Other Pier\"}}");
            var run = RunGraphOn(drawing, "bridge", null,
                CurrentDocument,
                Node("bridge", "Autodesk.AutoCAD.DynamoNodes.SelectionByQuery, AutoCADNodes", "ObjectByHandle", "{ \"document\": { \"Node\": \"doc\" }, \"handle\": \"D0\" }", true),
                Call("deck", "Bridge", "Deck", "{ \"this\": { \"Node\": \"bridge\" } }", true),
                Call("piers", "Bridge", "Piers", "{ \"this\": { \"Node\": \"bridge\" } }", true),
                Call("footings", "BridgePier", "Foundation", "{ \"this\": { \"Node\": \"piers\" } }", true),
                Call("structures", "Bridge", "Structures", "{ \"this\": { \"Node\": \"bridge\" } }"),
                Call("types", "BridgeStructure", "StructureType", "{ \"this\": { \"Node\": \"structures\" } }", true),
                Call("owner", "BridgeStructure", "Bridge", "{ \"this\": { \"Node\": \"deck\" } }", true));

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            Assert.Contains("bridge: Bridge(Name = River Bridge)", run.Output);
            Assert.Contains("deck: BridgeDeck(Name = Deck)", run.Output);
            // Other Pier has no BridgeId, so only the two piers of River Bridge are listed.
            Assert.Contains("piers: [BridgePier(Name = Pier 1), BridgePier(Name = Pier 2)]", run.Output);
            // Pier 2 has no FoundationId, so its entry is null, keeping the list aligned with the
            // piers.
            Assert.Contains("footings: [BridgeFoundation(Name = Footing 1), null]", run.Output);
            // Structures is not an output, but its types are, and two of the bridge's structures
            // report Pier.
            Assert.Equal(2, run.Count("{Structure Type: Pier,"));
            // The deck leads back to the bridge that owns it.
            Assert.Contains("owner: Bridge(Name = River Bridge)", run.Output);
        }

        [Fact]
        public void SelectionFindsAnAlignmentByNameAndTheDocumentGivesItsUnitsAndScale()
        {
            string drawing = HostHarness.TempDrawing(
                "{\"Header\":{\"Insunits\":\"Feet\"}}",
                "{\"Type\":\"Alignment\",\"Handle\":\"E0\",\"Data\":{\"Name\":\"CL\",\"vertices\":[[0,0],[30,0],[30,40]]}}",
                "{\"Type\":\"Alignment\",\"Handle\":\"E1\",\"Data\":{\"Name\":\"Ramp\",\"vertices\":[[0,0],[0,10]]}}");
            var run = RunGraphOn(drawing, "selection", null,
                CurrentDocument,
                Call("found", "Selection", "AlignmentByName", "{ \"name\": \"CL\", \"document\": { \"Node\": \"doc\" } }"),
                Call("length", "Alignment", "EndStation", "{ \"this\": { \"Node\": \"found\" } }", true),
                Call("all", "Selection", "Alignments", "{ \"document\": { \"Node\": \"doc\" } }", true),
                Call("units", "CivilDocument", "Units", "{ \"document\": { \"Node\": \"doc\" } }", true),
                Call("scaled", "CivilDocument", "SetScale", "{ \"document\": { \"Node\": \"doc\" }, \"scale\": 500 }"),
                Call("scale", "CivilDocument", "Scale", "{ \"document\": { \"Node\": \"scaled\" } }", true));

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            // The alignment runs 30 east and then 40 north.
            Assert.Contains("length: 70", run.Output);
            Assert.Contains("all: [Alignment(Name = CL, Type = Centerline), Alignment(Name = Ramp, Type = Centerline)]", run.Output);
            // The units come from the drawing's Insunits header.
            Assert.Contains("units: Feet", run.Output);
            Assert.Contains("scale: 500", run.Output);
        }

        [Fact]
        public void AlignmentFrameFollowsItsDirectionAndSolidsAboveTheSurfaceStartAtIt()
        {
            // An alignment running north: Y along travel (+Y), X to its right (+X). A depth of -2
            // builds each triangle's solid from the surface up to 2 above it: the first triangle
            // (10, 12 and 14 high) gives a solid from 10 to 16.
            var run = RunGraph("frame", null, GroundPoints.Concat(new[]
            {
                Value("lineXs", "[0, 0]"),
                Value("lineYs", "[0, 100]"),
                Node("line", Point, "ByCoordinates", "{ \"x\": { \"Node\": \"lineXs\" }, \"y\": { \"Node\": \"lineYs\" }, \"z\": 0 }"),
                Node("alignment", Civil + "Alignment, Civil3DNodes", "ByPoints", "{ \"points\": { \"Node\": \"line\" }, \"name\": \"North\" }"),
                Node("frame", Civil + "Alignment, Civil3DNodes", "CoordinateSystemByStationOffset", "{ \"this\": { \"Node\": \"alignment\" }, \"station\": 50 }"),
                Node("yAxis", "Autodesk.DesignScript.Geometry.CoordinateSystem, NodeHost", "YAxis", "{ \"this\": { \"Node\": \"frame\" } }", true),
                Node("xAxis", "Autodesk.DesignScript.Geometry.CoordinateSystem, NodeHost", "XAxis", "{ \"this\": { \"Node\": \"frame\" } }", true),
                Node("surface", Civil + "TinSurface, Civil3DNodes", "ByCogoPointGroup", "{ \"cogoPointGroupName\": \"Ground\", \"surfaceName\": \"EG\" }"),
                Node("solids", Civil + "TinSurface, Civil3DNodes", "SolidsAtDepth", "{ \"this\": { \"Node\": \"surface\" }, \"depth\": -2 }"),
                Node("box", "Autodesk.DesignScript.Geometry.BoundingBox, NodeHost", "ByGeometry", "{ \"geom\": { \"Node\": \"solids\" } }", true),
            }).ToArray());

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            // Travel is to the north, so the frame's Y axis is +Y.
            Assert.Contains("yAxis: Vector(X = 0.000, Y = 1.000, Z = 0.000, Length = 1.000)", run.Output);
            // To the right of northward travel is +X.
            Assert.Contains("xAxis: Vector(X = 1.000, Y = 0.000, Z = 0.000, Length = 1.000)", run.Output);
            // The first triangle's corners at 10, 12 and 14 give a box from the lowest, 10, up to
            // 14 + 2 = 16, spanning 0 to 100 in x and y.
            Assert.Contains("box: [BoundingBox(MinPoint = Point(X = 0.000, Y = 0.000, Z = 10.000), MaxPoint = Point(X = 100.000, Y = 100.000, Z = 16.000)),", run.Output);
        }
    }
}
