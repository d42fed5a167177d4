/*
 * Writes a Dynamo graph as JSON into a new temporary directory, runs it through HostHarness with
 * the AeccRunDynamoScript command and checks the text the host prints and the drawing it saves.
 * The first test drives block references through the CoGoPoints nodes into points, a point group
 * and a TIN surface, then reads elevations back with ElevationAt from a copy of this assembly. The
 * second runs two graphs that share one Uuid and differ only in the centre elevation, then checks
 * that the surface is rebuilt from the raised point. Count counts matches of a string in the host
 * output or the saved drawing.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>A node the graph reads the surface with: the host loads it from beside the graph file.</summary>
    public static class CoGoPointsTestNodes
    {
        /// <summary>
        /// Casts the node's InternalDBObject to a Civil Surface, so any other object type fails
        /// with an InvalidCastException. x and y are single values here; the graph passes lists of
        /// two, and the test expects two elevations back.
        /// </summary>
        public static double ElevationAt(Autodesk.AutoCAD.DynamoNodes.Object surface, double x, double y) =>
            ((Autodesk.Civil.DatabaseServices.Surface)surface.InternalDBObject).FindElevationAtXY(x, y);
    }

    // The COGO nodes in a hand-made graph run by AeccRunDynamoScript through the host: block
    // references (found by the "All Objects of Type" query node) become points, the points a point
    // group and the group a TIN surface.
    public class CoGoPointsTests
    {
        /// <summary>
        /// Runs the graph twice and saves once, so the checks cover both the output of each run and
        /// what a repeated run leaves in the drawing.
        /// </summary>
        [Fact]
        public void BlockReferencesBecomePointsAGroupAndASurfaceWhoseElevationsFollowItsTriangles()
        {
            // A random name keeps repeated or parallel runs out of each other's files.
            var dir = Path.Combine(Path.GetTempPath(), "cogo016_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            var asm = typeof(CoGoPointsTestNodes).Assembly;
            // Copying the assembly to the graph's directory lets the host load the ElevationAt
            // node.
            File.Copy(asm.Location, Path.Combine(dir, Path.GetFileName(asm.Location)));
            // Builds the "type, assembly" form that the graph's "Class" entries use, e.g.
            // "Tests.CoGoPointsTestNodes, " followed by this assembly's name.
            string reader = typeof(CoGoPointsTestNodes).FullName + ", " + asm.GetName().Name;
            string graph = Path.Combine(dir, "ground.dyn");
            // Four corners of a square at elevation 0 and its centre at 10; one "Rock" reference
            // above the centre that must not become a point.
            File.WriteAllText(graph, @"{
  ""Nodes"": [
    { ""Id"": ""spot"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Block, AutoCADNodes"", ""Member"": ""ByName"", ""Inputs"": { ""name"": ""Spot"" } },
    { ""Id"": ""rock"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Block, AutoCADNodes"", ""Member"": ""ByName"", ""Inputs"": { ""name"": ""Rock"" } },
    { ""Id"": ""where"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""ByCoordinates"",
      ""Inputs"": { ""x"": [0, 10, 10, 0, 5], ""y"": [0, 0, 10, 10, 5], ""z"": [0, 0, 0, 0, 10] } },
    { ""Id"": ""spots"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.BlockReference, AutoCADNodes"", ""Member"": ""ByPoint"",
      ""Inputs"": { ""sourceBlock"": { ""Node"": ""spot"" }, ""insertionPoint"": { ""Node"": ""where"" } } },
    { ""Id"": ""rockAt"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""ByCoordinates"", ""Inputs"": { ""x"": 5, ""y"": 5, ""z"": 100 } },
    { ""Id"": ""rocks"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.BlockReference, AutoCADNodes"", ""Member"": ""ByPoint"",
      ""Inputs"": { ""sourceBlock"": { ""Node"": ""rock"" }, ""insertionPoint"": { ""Node"": ""rockAt"" } } },
    { ""Id"": ""all"", ""NodeModel"": ""Autodesk.AutoCAD.DynamoNodes.AcObjectsOfType, Autodesk.AutoCAD.DynamoNodes"",
      ""Inputs"": { ""type"": ""Autodesk.AutoCAD.DatabaseServices.BlockReference"" } },
    { ""Id"": ""doc"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Document, AutoCADNodes"", ""Member"": ""Current"" },
    { ""Id"": ""numbers"", ""Class"": ""CoGoPoints.CogoPoint, CoGoPoints"", ""Member"": ""CreateFromBlockReferences"",
      ""Inputs"": { ""blockReferences"": { ""Node"": ""all"" }, ""blockName"": ""Spot"", ""document"": { ""Node"": ""doc"" } }, ""Output"": true },
    { ""Id"": ""group"", ""Class"": ""CoGoPoints.PointGroup, CoGoPoints"", ""Member"": ""CreateFromPoints"",
      ""Inputs"": { ""points"": { ""Node"": ""numbers"" }, ""pointGroupName"": ""Spots"", ""document"": { ""Node"": ""doc"" } } },
    { ""Id"": ""groupName"", ""Class"": ""CoGoPoints.PointGroup, CoGoPoints"", ""Member"": ""Name"", ""Inputs"": { ""this"": { ""Node"": ""group"" } } },
    { ""Id"": ""surface"", ""Class"": ""CoGoPoints.TinSurface, CoGoPoints"", ""Member"": ""CreateFromPointGroup"",
      ""Inputs"": { ""surfaceName"": ""Ground"", ""pointGroupName"": { ""Node"": ""groupName"" }, ""document"": { ""Node"": ""doc"" } } },
    { ""Id"": ""elevations"", ""Class"": """ + reader + @""", ""Member"": ""ElevationAt"",
      ""Inputs"": { ""surface"": { ""Node"": ""surface"" }, ""x"": [5, 2], ""y"": [2.5, 5] }, ""Output"": true }
  ]
}");
            string saved = Path.Combine(dir, "ground.dwg");

            // Arguments come in pairs, a command and its argument: the same graph runs twice, then
            // SAVEAS writes the drawing.
            var run = HostHarness.Run(new[] { "AeccRunDynamoScript", graph, "AeccRunDynamoScript", graph, "SAVEAS", saved });

            // Each of the two runs must print this result line once.
            Assert.Equal(2, run.Count("SCRIPT_RUN_RESULT_WITH_WARNING 0"));
            // The numbers node is marked "Output": true, so the host prints it. Both runs number
            // the five Spot references 1 to 5; the Rock reference is left out by the blockName
            // filter.
            Assert.Equal(2, run.Count("numbers: [1, 2, 3, 4, 5]"));
            // (5, 2.5) lies in the triangle of two bottom corners and the centre, where z = 2y;
            // (2, 5) in the one of two left corners and the centre, where z = 2x.
            Assert.Equal(2, run.Count("elevations: [5, 4]"));
            // The second run erased the points of the first and re-bound to its group and surface.
            string drawing = File.ReadAllText(saved);
            // Five points, not ten, and one group and one surface after two runs.
            Assert.Equal(5, Count(drawing, "\"Type\":\"Autodesk.Civil.DatabaseServices.CogoPoint\""));
            Assert.Equal(1, Count(drawing, "\"Type\":\"Autodesk.Civil.DatabaseServices.PointGroup\""));
            Assert.Equal(1, Count(drawing, "\"Type\":\"Autodesk.Civil.DatabaseServices.TinSurface\""));
            // Each of the five points carries "Spot" as its raw description.
            Assert.Equal(5, Count(drawing, "\"RawDescription\":\"Spot\""));
        }

        /// <summary>
        /// The elevation is read through Selection.SurfaceByName by the name "Ground", not from the
        /// surface node, so it sees whatever surface that name holds after each run.
        /// </summary>
        [Fact]
        public void ASurfaceMadeAgainAfterAPointIsRaisedGivesTheNewElevation()
        {
            // CreateDirectory returns a DirectoryInfo; its FullName is captured by the local Graph
            // function.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cogo016_" + Path.GetRandomFileName())).FullName;
            // The same graph (one Uuid) twice, the centre of the square raised from 10 to 20 the second time.
            string Graph(string name, int centre)
            {
                string path = Path.Combine(dir, name);
                // The fixed Uuid makes both files the same graph to the host, although their file
                // names differ.
                File.WriteAllText(path, @"{ ""Uuid"": ""0c7e9f52-3f0a-4d8e-9b41-2a6f1d5c8e16"",
  ""Nodes"": [
    { ""Id"": ""spot"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Block, AutoCADNodes"", ""Member"": ""ByName"", ""Inputs"": { ""name"": ""Spot"" } },
    { ""Id"": ""where"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""ByCoordinates"",
      ""Inputs"": { ""x"": [0, 10, 10, 0, 5], ""y"": [0, 0, 10, 10, 5], ""z"": [0, 0, 0, 0, " + centre + @"] } },
    { ""Id"": ""spots"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.BlockReference, AutoCADNodes"", ""Member"": ""ByPoint"",
      ""Inputs"": { ""sourceBlock"": { ""Node"": ""spot"" }, ""insertionPoint"": { ""Node"": ""where"" } } },
    { ""Id"": ""doc"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Document, AutoCADNodes"", ""Member"": ""Current"" },
    { ""Id"": ""numbers"", ""Class"": ""CoGoPoints.CogoPoint, CoGoPoints"", ""Member"": ""CreateFromBlockReferences"",
      ""Inputs"": { ""blockReferences"": { ""Node"": ""spots"" }, ""blockName"": ""Spot"", ""document"": { ""Node"": ""doc"" } } },
    { ""Id"": ""group"", ""Class"": ""CoGoPoints.PointGroup, CoGoPoints"", ""Member"": ""CreateFromPoints"",
      ""Inputs"": { ""points"": { ""Node"": ""numbers"" }, ""pointGroupName"": ""Spots"", ""document"": { ""Node"": ""doc"" } } },
    { ""Id"": ""surface"", ""Class"": ""CoGoPoints.TinSurface, CoGoPoints"", ""Member"": ""CreateFromPointGroup"",
      ""Inputs"": { ""surfaceName"": ""Ground"", ""pointGroupName"": ""Spots"", ""document"": { ""Node"": ""doc"" } } },
    { ""Id"": ""ground"", ""Class"": ""Autodesk.Civil.DynamoNodes.Selection, Civil3DNodes"", ""Member"": ""SurfaceByName"", ""Inputs"": { ""name"": ""Ground"", ""document"": { ""Node"": ""doc"" } } },
    { ""Id"": ""elevation"", ""Class"": ""Autodesk.Civil.DynamoNodes.Surface, Civil3DNodes"", ""Member"": ""ElevationAtXY"",
      ""Inputs"": { ""this"": { ""Node"": ""ground"" }, ""x"": 5, ""y"": 2.5 }, ""Output"": true }
  ]
}");
                return path;
            }

            // No SAVEAS: this test checks only the printed elevations.
            var run = HostHarness.Run(new[] { "AeccRunDynamoScript", Graph("low.dyn", 10), "AeccRunDynamoScript", Graph("high.dyn", 20) });

            // (5, 2.5) lies in the triangle of the two bottom corners and the centre, where z = centre * y / 5.
            Assert.Equal(2, run.Count("SCRIPT_RUN_RESULT_WITH_WARNING 0"));
            // First run, centre 10: z = 10 * 2.5 / 5 = 5.
            Assert.Equal(1, run.Count("elevation: 5"));
            // Second run, centre 20: z = 20 * 2.5 / 5 = 10. Exactly one of each shows that the
            // second run did not keep the first surface.
            Assert.Equal(1, run.Count("elevation: 10"));
        }

        /// <summary>
        /// Counts matches that do not overlap, using an ordinal comparison. The search restarts
        /// just past each match, so "aa" is found once in "aaa".
        /// </summary>
        static int Count(string all, string text)
        {
            int count = 0;
            for (int at = all.IndexOf(text, StringComparison.Ordinal); at >= 0; at = all.IndexOf(text, at + text.Length, StringComparison.Ordinal))
                count++;
            return count;
        }
    }
}
