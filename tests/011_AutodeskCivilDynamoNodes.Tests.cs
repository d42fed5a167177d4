/*
 * Tests for two drainage drop-down nodes. The pond test needs a new document set as the startup
 * document and the drainage descriptors registered before it creates two ponds and builds the
 * node. It then reads the node's sorted items and inspects the single assignment its output script
 * holds. A second test runs a pond drop-down through a graph file in the host harness. A third
 * checks the channel-section-type list and that the chosen index drives the output.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.Civil.DynamoNodes;
using DynamoServices;
using ProtoCore.AST.AssociativeAST;
using Xunit;
using CivDb = Autodesk.Civil.DatabaseServices;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    // The drainage drop-downs as the graph runner uses them: it makes a node, fills its list and
    // evaluates the script its BuildOutputAst gives.
    public class DrainageDropDownsTests
    {
        [Fact]
        public void ThePondDropDownListsTheDrawingsPondsSortedAndOutputsThePickedName()
        {
            var document = HostApplication.DocumentManager.Add(null);
            DocumentContext.StartupDocument = document;
            TraceUtils.ClearAllKnownTLSKeys();
            // All of this setup comes before the node is built, because the node's Items are read
            // straight after construction with no refresh call.
            new DrainageDesignObjectDescriptors().RegisterDescriptors();
            CivDb.Pond.Create(document.Database, "North Basin", new CivDb.PondContourCollection());
            CivDb.Pond.Create(document.Database, "East Basin", new CivDb.PondContourCollection());

            var node = new DropdownPondName();
            // The ponds are created North then East but listed East then North, so the list is
            // sorted by name, not by creation order.
            Assert.Equal(new[] { "East Basin", "North Basin" }, node.Items.Select(i => i.Name));
            node.SelectedString = "North Basin";
            // The node has no inputs, so it gets an empty list. Single() requires exactly one
            // statement back: output identifier = string literal.
            var assign = (BinaryExpressionNode)node.BuildOutputAst(new List<AssociativeNode>()).Single();
            // The left side must be the identifier for output port 0, so whatever reads that port
            // receives the picked name.
            Assert.Equal(node.GetAstIdentifierForOutputIndex(0).Value, ((IdentifierNode)assign.LeftNode).Value);
            Assert.Equal("North Basin", ((StringNode)assign.RightNode).Value);
        }

        [Fact]
        public void APondDropDownInAGraphGivesThePondChosenInTheFile()
        {
            string drawing = HostHarness.TempDrawing(
                "{\"Type\":\"Autodesk.Civil.DatabaseServices.Pond\",\"Handle\":\"100\",\"Data\":{\"Name\":\"North Basin\"}}",
                "{\"Type\":\"Autodesk.Civil.DatabaseServices.Pond\",\"Handle\":\"101\",\"Data\":{\"Name\":\"East Basin\"}}");
            string graph = Path.Combine(Path.GetDirectoryName(drawing), "pick.dyn");
            // The graph holds one node: its type and assembly, the saved selection and Output
            // true, so its value is printed.
            File.WriteAllText(graph, @"{ ""Nodes"": [
    { ""Id"": ""pond"", ""NodeModel"": ""Autodesk.Civil.DynamoNodes.DropdownPondName, DrainageDesignNodesUI"", ""SelectedString"": ""North Basin"", ""Output"": true }
] }");

            var run = HostHarness.Run(new[] { "AeccRunDynamoScript", graph }, drawing);

            // Output lines take the form "node id: value".
            Assert.Contains("pond: North Basin", run.Output);
        }

        [Fact]
        public void TheSectionTypeDropDownOffersTheChannelLibrarysTypes()
        {
            var node = new DropdownChannelSectionType();
            Assert.Equal(ChannelSection.ChannelSectionTypeDictionary.Values, node.Items.Select(i => i.Name));
            node.SelectedIndex = 1;
            var assign = (BinaryExpressionNode)node.BuildOutputAst(new List<AssociativeNode>()).Single();
            // The output string is the selected item's Item.ToString(), which need not equal the
            // Name shown in the list.
            Assert.Equal(node.Items[1].Item.ToString(), ((StringNode)assign.RightNode).Value);
        }
    }
}
