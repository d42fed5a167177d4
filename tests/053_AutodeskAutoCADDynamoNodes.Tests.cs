/*
 * Checks the drawing library's node models in two ways. In-process tests build a node after
 * NewDrawing and inspect the single assignment its BuildOutputAst returns, through CallOf or a
 * direct cast. Graph tests write JSON graphs whose "NodeModel" entries name these models, run them
 * through the host harness and match the printed outputs. The drop-down nodes are checked for
 * their items and for the value they output once a name or index is picked. PickPoint is checked
 * for passing a picked point into its call and for finding that point again after a load.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using DynamoServices;
using ProtoCore.AST.AssociativeAST;
using Xunit;
using AcGe = Autodesk.AutoCAD.Geometry;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    // The node models of the drawing node library as the graph runner uses them: it makes a node,
    // fills its drop-down and evaluates the script its BuildOutputAst gives. The view classes
    // (WPF) are not touched: they do not load under Mono.
    public class AutoCADNodeModelsTests
    {
        /// <summary>
        /// Gives in-process node calls a fresh drawing and clears the thread-local trace keys, so
        /// nothing from an earlier test is bound.
        /// </summary>
        static void NewDrawing()
        {
            var document = HostApplication.DocumentManager.Add(null);
            DocumentContext.StartupDocument = document;
            TraceUtils.ClearAllKnownTLSKeys();
        }

        /// <summary>
        /// Requires exactly one output statement, since Single throws on any other count. Its left
        /// side must be the identifier of output port 0. Returns the right side as a function call,
        /// or null when that side is a literal, as with the drop-downs.
        /// </summary>
        static FunctionCallNode CallOf(Dynamo.Graph.Nodes.NodeModel node, List<AssociativeNode> inputs)
        {
            var assign = (BinaryExpressionNode)node.BuildOutputAst(inputs).Single();
            Assert.Equal(node.GetAstIdentifierForOutputIndex(0).Value, ((IdentifierNode)assign.LeftNode).Value);
            return assign.RightNode as FunctionCallNode;
        }

        [Fact]
        public void EachQueryNodeCallsItsSelectionQueryWithItsInputs()
        {
            NewDrawing();
            var nodes = new (Dynamo.Graph.Nodes.NodeModel Node, string Call)[]
            {
                (new AcObjectsOnLayer(), "SelectionByQuery.GetAllObjectsOnLayer"),
                (new AcObjectsOfType(), "SelectionByQuery.GetAllObjectsOfType"),
                (new ObjectByHandle(), "SelectionByQuery.ObjectByHandle"),
                (new AcObjectsByProperty(), "SelectionByQuery.GetAllObjectsByProperty"),
                (new AcObjectsByBinding(), "BindingSelection.GetObjectsByBinding"),
                (new ScriptBindingByAcObject(), "BindingSelection.GetScriptBindingByObject"),
                (new ScriptBindingsByAcDocument(), "BindingSelection.GetScriptBindingsFromDocument"),
            };
            foreach (var (node, name) in nodes)
            {
                // One identifier per input port, named in0, in1 and so on, so the call's arguments
                // can be compared item by item with the port order.
                var inputs = node.InPorts.Select((p, i) => (AssociativeNode)AstFactory.BuildIdentifier("in" + i)).ToList();
                var call = CallOf(node, inputs);
                // The called class and function must resolve under the node library's namespace.
                Assert.Equal("Autodesk.AutoCAD.DynamoNodes." + name, call.ClassName + "." + call.Function);
                // The inputs reach the call unchanged and in port order.
                Assert.Equal(inputs, call.FormalArguments);
            }
        }

        [Fact]
        public void AQueryNodeInAGraphReturnsTheLinesOnItsLayer()
        {
            var dir = Path.Combine(Path.GetTempPath(), "nodes053_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string graph = Path.Combine(dir, "roads.dyn");
            // Replication over xs gives two lines: (0,10) to (10,10), which is 10 long, and (0,20)
            // to (20,20), which is 20 long. The set on layer Roads and the set on layer 0 have the
            // same geometry, so the query must tell them apart by layer alone.
            File.WriteAllText(graph, @"{
  ""Nodes"": [
    { ""Id"": ""layer"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Layer, AutoCADNodes"", ""Member"": ""ByName"", ""Inputs"": { ""name"": ""Roads"" } },
    { ""Id"": ""layerName"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Layer, AutoCADNodes"", ""Member"": ""Name"", ""Inputs"": { ""this"": { ""Node"": ""layer"" } } },
    { ""Id"": ""xs"", ""Value"": [10, 20] },
    { ""Id"": ""start"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""ByCoordinates"", ""Inputs"": { ""x"": 0, ""y"": { ""Node"": ""xs"" }, ""z"": 0 } },
    { ""Id"": ""end"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""ByCoordinates"", ""Inputs"": { ""x"": { ""Node"": ""xs"" }, ""y"": { ""Node"": ""xs"" }, ""z"": 0 } },
    { ""Id"": ""roads"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Line, AutoCADNodes"", ""Member"": ""ByTwoPoints"",
      ""Inputs"": { ""startPoint"": { ""Node"": ""start"" }, ""endPoint"": { ""Node"": ""end"" }, ""layerName"": { ""Node"": ""layerName"" } } },
    { ""Id"": ""other"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Line, AutoCADNodes"", ""Member"": ""ByTwoPoints"",
      ""Inputs"": { ""startPoint"": { ""Node"": ""start"" }, ""endPoint"": { ""Node"": ""end"" }, ""layerName"": ""0"" } },
    { ""Id"": ""onRoads"", ""NodeModel"": ""Autodesk.AutoCAD.DynamoNodes.AcObjectsOnLayer, Autodesk.AutoCAD.DynamoNodes"",
      ""Inputs"": { ""layerName"": { ""Node"": ""layerName"" } }, ""Output"": true }
  ]
}");

            var run = HostHarness.Run(new[] { "AeccRunDynamoScript", graph });

            Assert.Contains("SCRIPT_RUN_RESULT_WITH_WARNING 0", run.Output);
            // Only the two lines on Roads are returned, not the identical pair on layer 0.
            Assert.Contains("onRoads: [Line(Layer = Roads, Length = 10.000, Linetype = ByLayer), Line(Layer = Roads, Length = 20.000, Linetype = ByLayer)]", run.Output);
        }

        [Fact]
        public void TheLayerDropDownListsTheDrawingsLayersSortedAndOutputsThePickedName()
        {
            NewDrawing();
            // ByName creates these layers in the current drawing, so the drop-down's items include
            // them.
            Layer.ByName("Walls");
            Layer.ByName("Doors");

            var node = new ListLayerName();
            // Only the three known names are kept, because the new drawing may hold other layers.
            // The order shows the sort, with "0" first.
            Assert.Equal(new[] { "0", "Doors", "Walls" }, node.Items.Select(i => i.Name).Where(n => n == "0" || n == "Doors" || n == "Walls"));
            node.SelectedString = "Walls";
            // A drop-down takes no inputs; its output is a string literal holding the picked name.
            var assign = (BinaryExpressionNode)node.BuildOutputAst(new List<AssociativeNode>()).Single();
            Assert.Equal("Walls", ((StringNode)assign.RightNode).Value);
        }

        [Fact]
        public void TheLayerDropDownKeepsThePickedLayerWhenTheDrawingGainsALayer()
        {
            NewDrawing();
            Layer.ByName("Walls");
            var node = new ListLayerName();
            node.SelectedString = "Walls";

            // Doors sorts before Walls, so rebuilding the items moves Walls to a different
            // position. The pick must follow the name, not the position.
            Layer.ByName("Doors");
            node.PopulateItems();

            Assert.Equal("Walls", node.SelectedString);
        }

        [Fact]
        public void ALayerDropDownInAGraphGivesTheLayerChosenInTheFile()
        {
            // The temp drawing starts with layers Walls and Doors, and the graph is written next
            // to it.
            string drawing = HostHarness.TempDrawing(
                "{\"Type\":\"Autodesk.AutoCAD.DatabaseServices.LayerTableRecord\",\"Handle\":\"100\",\"Data\":{\"Name\":\"Walls\"}}",
                "{\"Type\":\"Autodesk.AutoCAD.DatabaseServices.LayerTableRecord\",\"Handle\":\"101\",\"Data\":{\"Name\":\"Doors\"}}");
            string graph = Path.Combine(Path.GetDirectoryName(drawing), "pick.dyn");
            File.WriteAllText(graph, @"{ ""Nodes"": [
    { ""Id"": ""layer"", ""NodeModel"": ""Autodesk.AutoCAD.DynamoNodes.ListLayerName, Autodesk.AutoCAD.DynamoNodes"", ""SelectedString"": ""Walls"", ""Output"": true }
] }");

            // Passing the drawing opens it before the graph runs, so the drop-down can find Walls
            // there.
            var run = HostHarness.Run(new[] { "AeccRunDynamoScript", graph }, drawing);

            Assert.Contains("layer: Walls", run.Output);
        }

        [Fact]
        public void ObjectsByBindingWithItsInputGivenInOrderGivesTheObjectsAGraphMade()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "nodes053_" + Path.GetRandomFileName())).FullName;
            string lines = Path.Combine(dir, "lines.dyn"), bound = Path.Combine(dir, "bound.dyn");
            // The x input [3, 4] replicates, giving two lines from the origin, 3 and 4 long, on
            // layer 0.
            File.WriteAllText(lines, @"{ ""Nodes"": [
    { ""Id"": ""start"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""ByCoordinates"", ""Inputs"": [0, 0, 0] },
    { ""Id"": ""end"", ""Class"": ""Autodesk.DesignScript.Geometry.Point, NodeHost"", ""Member"": ""ByCoordinates"", ""Inputs"": [[3, 4], 0, 0] },
    { ""Id"": ""lines"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Line, AutoCADNodes"", ""Member"": ""ByTwoPoints"",
      ""Inputs"": { ""startPoint"": { ""Node"": ""start"" }, ""endPoint"": { ""Node"": ""end"" }, ""layerName"": ""0"" } }
] }");
            // Inputs are given as a positional array rather than by name. The second graph goes
            // from the current document to its script bindings, then to their object bindings,
            // then to the objects those bindings point at.
            File.WriteAllText(bound, @"{ ""Nodes"": [
    { ""Id"": ""doc"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Document, AutoCADNodes"", ""Member"": ""Current"" },
    { ""Id"": ""scripts"", ""NodeModel"": ""Autodesk.AutoCAD.DynamoNodes.ScriptBindingsByAcDocument, Autodesk.AutoCAD.DynamoNodes"", ""Inputs"": [ { ""Node"": ""doc"" } ] },
    { ""Id"": ""bindings"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.ScriptBinding, AutoCADNodes"", ""Member"": ""ObjectBindings"", ""Inputs"": [ { ""Node"": ""scripts"" } ] },
    { ""Id"": ""objects"", ""NodeModel"": ""Autodesk.AutoCAD.DynamoNodes.AcObjectsByBinding, Autodesk.AutoCAD.DynamoNodes"", ""Inputs"": [ { ""Node"": ""bindings"" } ], ""Output"": true }
] }");

            var run = HostHarness.Run(new[] { "AeccRunDynamoScript", lines, "AeccRunDynamoScript", bound });

            // The lines the first graph made come back, nested as the binding nodes return them.
            Assert.Contains("objects: [[[Line(Layer = 0, Length = 3.000, Linetype = ByLayer), Line(Layer = 0, Length = 4.000, Linetype = ByLayer)]]]", run.Output);
        }

        [Fact]
        public void AnEnumPickerOffersTheDrawingLibrarysValuesByName()
        {
            var node = new EnumMTextAlignment();
            // The items must hold the same names as the library's values; order is ignored.
            Assert.Equal(MText.MTextJustification.Values.OrderBy(v => v), node.Items.Select(i => i.Name).OrderBy(v => v));
            node.SelectedIndex = 0;
            var assign = (BinaryExpressionNode)node.BuildOutputAst(new List<AssociativeNode>()).Single();
            // The output is the string form of the picked item.
            Assert.Equal(node.Items[0].Item.ToString(), ((StringNode)assign.RightNode).Value);
        }

        [Fact]
        public void PickPointGivesANodePointAtThePickedPlace()
        {
            NewDrawing();
            var node = new PickPoint();
            // The picked point is stored in the node and must become the three literal arguments
            // of a ByCoordinates call.
            node.UpdateSelection(new[] { new AcGe.Point3d(1, 2, 3) });

            var call = CallOf(node, new List<AssociativeNode>());
            Assert.Equal("ByCoordinates", call.Method.Name);
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, call.FormalArguments.Cast<DoubleNode>().Select(d => d.Value));
        }

        [Fact]
        public void APointPickedAtTheOriginIsFoundAgainWhenTheGraphIsLoaded()
        {
            NewDrawing();
            var node = new PickPoint();
            node.UpdateSelection(new[] { AcGe.Point3d.Origin });

            // Builds the node as a graph load does, from the saved selection identifier and ports,
            // and then restores the picked point from them.
            var loaded = new PickPoint(node.SelectionIdentifier, node.InPorts, node.OutPorts);
            loaded.RestoreSelection();

            var call = CallOf(loaded, new List<AssociativeNode>());
            // A point at the origin must come back as 0, 0, 0 rather than being treated as no
            // selection.
            Assert.Equal(new[] { 0.0, 0.0, 0.0 }, call.FormalArguments.Cast<DoubleNode>().Select(d => d.Value));
        }
    }
}
