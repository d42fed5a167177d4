/*
 * Runs the AeccRunDynamoScript command in a host process through HostHarness, which returns its
 * exit code and output. A graph file is JSON: each node has an Id and either a literal Value or a
 * Class, Member and Inputs. An input can refer to another node as {"Node": id}, and nodes marked
 * Output print their results. RunDynamoScriptNodes supplies nodes for a hand-made graph, and its
 * assembly is copied beside the graph. Other tests check that trace data saved with the drawing
 * lets a reopened session find its lines again, and that a non-graph or missing file is refused.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>A tiny node library for the graphs the command runs: the host loads it from beside the graph file.</summary>
    public static class RunDynamoScriptNodes
    {
        public static double Add(double a, double b) => a + b;

        /// <summary>
        /// Always throws with the given text, which the run is expected to report as a warning line
        /// "\tbad: no road here".
        /// </summary>
        public static string Fail(string why) => throw new InvalidOperationException(why);
    }

    // AeccRunDynamoScript through the host: the command prompts for a graph file and runs it on the
    // node host's runner. The resource texts carry their key names.
    public class AutodeskCivilDynamoCmdTests
    {
        static string Folder()
        {
            // A random folder per call keeps each test's graphs, copied assembly and drawings
            // apart.
            var dir = Path.Combine(Path.GetTempPath(), "dyn036_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void RunsAHandMadeGraphAndPrintsFinishedAndItsWarnings()
        {
            var dir = Folder();
            var asm = typeof(RunDynamoScriptNodes).Assembly;
            // The assembly is copied beside the graph because the host loads node libraries from
            // there.
            File.Copy(asm.Location, Path.Combine(dir, Path.GetFileName(asm.Location)));
            // The class is named as "FullName, AssemblyName", without version or key.
            string cls = typeof(RunDynamoScriptNodes).FullName + ", " + asm.GetName().Name;
            string graph = Path.Combine(dir, "sum.dyn");
            // The list [1, 2, 3] feeds a and b stays 10, so Add is applied per item: [11, 12, 13].
            // The bad node gives its inputs by position.
            File.WriteAllText(graph, @"{
  ""Nodes"": [
    { ""Id"": ""xs"", ""Value"": [1, 2, 3] },
    { ""Id"": ""sum"", ""Class"": """ + cls + @""", ""Member"": ""Add"", ""Inputs"": { ""a"": { ""Node"": ""xs"" }, ""b"": 10 }, ""Output"": true },
    { ""Id"": ""bad"", ""Class"": """ + cls + @""", ""Member"": ""Fail"", ""Inputs"": [ ""no road here"" ] }
  ]
}");

            var run = HostHarness.Run(new[] { "AeccRunDynamoScript", graph });

            Assert.Equal(0, run.ExitCode);
            Assert.Contains("RUNNING_FINISHED", run.Output);
            // The one warning counted is the failing node's.
            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 1", run.Output);
            Assert.Contains("\tbad: no road here", run.Output);
            Assert.Contains("sum: [11, 12, 13]", run.Output);
        }

        static int Count(string file, string text)
        {
            string all = File.ReadAllText(file);
            int count = 0;
            // Counts non-overlapping ordinal matches, resuming after each match ends: "aa" occurs
            // 2 times in "aaaa", not 3.
            for (int at = all.IndexOf(text, StringComparison.Ordinal); at >= 0; at = all.IndexOf(text, at + text.Length, StringComparison.Ordinal))
                count++;
            return count;
        }

        [Fact]
        public void DrawingNodesMakeALayerAndLinesThatTheNextRunsFindAgain()
        {
            var dir = Folder();
            string graph = Path.Combine(dir, "roads.dyn");
            File.WriteAllText(graph, @"{
  ""Nodes"": [
    { ""Id"": ""layer"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Layer, AutoCADNodes"", ""Member"": ""ByName"", ""Inputs"": { ""name"": ""Roads"", ""color"": 1 } },
    { ""Id"": ""layerName"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Layer, AutoCADNodes"", ""Member"": ""Name"", ""Inputs"": { ""this"": { ""Node"": ""layer"" } } },
    { ""Id"": ""xs"", ""Value"": [10, 20, 30] },
    { ""Id"": ""start"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""ByCoordinates"", ""Inputs"": { ""x"": 0, ""y"": { ""Node"": ""xs"" }, ""z"": 0 } },
    { ""Id"": ""end"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""ByCoordinates"", ""Inputs"": { ""x"": { ""Node"": ""xs"" }, ""y"": { ""Node"": ""xs"" }, ""z"": 0 } },
    { ""Id"": ""lines"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Line, AutoCADNodes"", ""Member"": ""ByTwoPoints"",
      ""Inputs"": { ""startPoint"": { ""Node"": ""start"" }, ""endPoint"": { ""Node"": ""end"" }, ""layerName"": { ""Node"": ""layerName"" } } },
    { ""Id"": ""geometry"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Object, AutoCADNodes"", ""Member"": ""Geometry"", ""Inputs"": { ""this"": { ""Node"": ""lines"" } } },
    { ""Id"": ""lengths"", ""Class"": ""Autodesk.DesignScript.Geometry.Curve, NodeHost"", ""Member"": ""Length"", ""Inputs"": { ""this"": { ""Node"": ""geometry"" } }, ""Output"": true }
  ]
}");
            string first = Path.Combine(dir, "first.dwg");
            string second = Path.Combine(dir, "second.dwg");
            // Each line entity in the saved file carries this type text, so counting it counts
            // lines.
            const string line = "\"Type\":\"Autodesk.AutoCAD.DatabaseServices.Line\"";

            // Two runs in one session, then a save: three lines rather than six in the file shows
            // that the second run rebound to the first run's lines.
            var run = HostHarness.Run(new[] { "AeccRunDynamoScript", graph, "AeccRunDynamoScript", graph, "SAVEAS", first });
            // Both runs print the same three lengths, which are 10, 20 and 30 for lines from (0,
            // y) to (y, y).
            Assert.Equal(2, run.Count("lengths: [10, 20, 30]"));
            Assert.Equal(2, run.Count("SCRIPT_RUN_RESULT_WITH_WARNING 0"));
            Assert.Equal(3, Count(first, line));
            // Each of the three lines sits on the Roads layer made by the layer node.
            Assert.Equal(3, Count(first, "\"Layer\":\"Roads\""));

            // The trace data went into the drawing with it: a new session binds to the same lines.
            var reopened = HostHarness.Run(new[] { "AeccRunDynamoScript", graph, "SAVEAS", second }, first);
            Assert.Contains("lengths: [10, 20, 30]", reopened.Output);
            // Still three lines after the reopened run, so it rebound to the saved lines instead
            // of adding more.
            Assert.Equal(3, Count(second, line));
        }

        [Fact]
        public void RefusesAFileThatIsNotAGraphOrDoesNotExist()
        {
            var dir = Folder();
            string text = Path.Combine(dir, "notes.txt");
            // The content looks like an empty graph; only the .txt extension sets it apart.
            File.WriteAllText(text, "{ \"Nodes\": [] }");

            var run = HostHarness.Run(new[] { "AeccRunDynamoScript", text, "AeccRunDynamoScript", Path.Combine(dir, "missing.dyn") });

            // The refusals do not change the host's exit code, which stays 0.
            Assert.Equal(0, run.ExitCode);
            Assert.DoesNotContain("RUNNING_FINISHED", run.Output);
            Assert.DoesNotContain("SCRIPT_IS_RUNNING", run.Output);
            // Of the two refused files, only one is reported with this message.
            Assert.Equal(1, run.Count("SCRIPT_FILE_DOES_NOT_EXIST"));
        }
    }
}
