/*
 * Checks that the trace-data binding settings persist as JSON in the user data folder and that a
 * node bound through trace data reuses its object on a later run. BoundLineNodes.LineOfLength asks
 * ElementBinder for the object id recorded on the last run, then either edits that line or creates
 * a new one, and records the handle again. RunOnce drives one graph run, calling the TraceData
 * hooks around it in a fixed order: workspace added, evaluation started, run, evaluation
 * completed. The binding test runs the same graph twice against one new document and then inspects
 * that document's database.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Geometry;
using Dynamo.Graph.Workspaces;
using Newtonsoft.Json.Linq;
using Xunit;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    /// <summary>A node that makes a line in model space, or finds the one it made on the last run (binding data).</summary>
    public static class BoundLineNodes
    {
        public static string LineOfLength(double length)
        {
            using (var ctx = new DocumentContext((Database)null))
            {
                // An invalid id (nothing traced yet) or an erased one (the line was deleted since)
                // falls to the else branch and makes a fresh line.
                var id = ElementBinder.GetObjectIdFromTrace(ctx.Database);
                Line line;
                if (id.IsValid && !id.IsErased)
                {
                    line = (Line)ctx.Transaction.GetObject(id, OpenMode.ForWrite);
                    // Only the end point moves to (length, 0, 0), so a rebound line keeps its
                    // handle across runs.
                    line.EndPoint = new Point3d(length, 0, 0);
                }
                else
                {
                    line = new Line(Point3d.Origin, new Point3d(length, 0, 0));
                    var space = (BlockTableRecord)ctx.Transaction.GetObject(ctx.Database.CurrentSpaceId, OpenMode.ForWrite);
                    space.AppendEntity(line);
                    // Registers the new entity with the open transaction so it is committed along
                    // with the rest of the context's work.
                    ctx.Transaction.AddNewlyCreatedDBObject(line, true);
                }
                // Records this handle for the node, which is what lets the next run's
                // GetObjectIdFromTrace find the same line.
                ElementBinder.CleanupAndSetElementForTrace(line.Handle.ToString());
                return line.Handle.ToString();
            }
        }
    }

    // TraceData keeps the binding settings in TraceDataConfig.json of the user data folder and the
    // nodes' trace data in the drawing's named objects dictionary (DYNAMO_TRACE_DATA).
    public class AutodeskAutoCADDynamoAppServicesTests
    {
        static string Folder()
        {
            // A random folder per call keeps each test's TraceDataConfig.json apart from the
            // others.
            var dir = Path.Combine(Path.GetTempPath(), "dyn030_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void SettingsGoToTheJsonFileAndAreReadBack()
        {
            var dir = Folder();
            TraceData.SetUserDataFolder(dir);
            // Setting the properties is enough to write the file: the test reads it right after,
            // with no separate save call.
            TraceData.SaveToDwgForDynamo = true;
            TraceData.SaveToDynForDynamo = false;

            // Expected layout: IsOn, SaveToDYN, and a SaveToDWG object with RunFromDynamo and
            // RunFromPlayer.
            var saved = JObject.Parse(File.ReadAllText(Path.Combine(dir, "TraceDataConfig.json")))["TraceData"];
            Assert.True((bool)saved["IsOn"]);
            Assert.False((bool)saved["SaveToDYN"]);
            Assert.True((bool)saved["SaveToDWG"]["RunFromDynamo"]);

            var other = Folder();
            File.WriteAllText(Path.Combine(other, "TraceDataConfig.json"),
                "{\"TraceData\":{\"IsOn\":false,\"SaveToDYN\":true,\"SaveToDWG\":{\"RunFromDynamo\":false,\"RunFromPlayer\":false}}}");
            TraceData.SetUserDataFolder(other);
            // OnExtensionLoaded is the call the test relies on to read the other folder's file
            // back into the static settings.
            TraceData.OnExtensionLoaded();

            // IsOn false in the file shows up as NoBindingData true.
            Assert.True(TraceData.NoBindingData);
            Assert.True(TraceData.SaveToDynForDynamo);
            Assert.False(TraceData.SaveToDwgForDynamo);
            Assert.False(TraceData.SaveToDwgForPlayer);
        }

        static string RunOnce(string graph)
        {
            var workspace = GraphRunner.Open(graph);
            TraceData.OnWorkspaceAdded(workspace, true);
            TraceData.OnEvaluationStarted(workspace, true);
            workspace.Run();
            TraceData.OnEvaluationCompleted(workspace, true);
            // The node's cached value is the handle string returned by LineOfLength.
            return (string)workspace.Nodes.Single(n => n.Name == "line").CachedValue;
        }

        [Fact]
        public void TraceDataKeptInTheDrawingBindsTheObjectOnTheNextRun()
        {
            var dir = Folder();
            TraceData.SetUserDataFolder(dir);
            File.WriteAllText(Path.Combine(dir, "TraceDataConfig.json"),
                "{\"TraceData\":{\"IsOn\":true,\"SaveToDYN\":true,\"SaveToDWG\":{\"RunFromDynamo\":false,\"RunFromPlayer\":true}}}");
            var document = HostApplication.DocumentManager.Add(null);
            // The new document is made the startup document before either run, and its database is
            // the one inspected afterwards.
            DocumentContext.StartupDocument = document;
            string graph = Path.Combine(dir, "line.dyn");
            // A one-node graph that calls LineOfLength by assembly-qualified type and member name,
            // with length 5.
            File.WriteAllText(graph, @"{ ""Nodes"": [ { ""Id"": ""line"", ""Class"": """ + typeof(BoundLineNodes).AssemblyQualifiedName
                + @""", ""Member"": ""LineOfLength"", ""Inputs"": { ""length"": 5 } } ] }");

            string first = RunOnce(graph);
            string second = RunOnce(graph);

            // Equal handles show that the second run bound to the first run's line instead of
            // making another.
            Assert.Equal(first, second);
            using (var tr = document.Database.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(document.Database.CurrentSpaceId, OpenMode.ForRead);
                // Exactly one entity in the current space means no duplicate line was appended.
                Assert.Single(space.Cast<ObjectId>());
                var nod = (DBDictionary)tr.GetObject(document.Database.NamedObjectsDictionaryId, OpenMode.ForRead);
                Assert.True(nod.Contains("DYNAMO_TRACE_DATA"));
            }
        }
    }
}
