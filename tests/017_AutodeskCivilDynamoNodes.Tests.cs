/*
 * Drives the Civil 3D Dynamo node models against a live drawing. NewDrawing prepares the host by
 * opening a document, making it the startup document, clearing trace keys and registering the
 * Civil object descriptors before it adds named objects. Drop-down nodes are checked through their
 * Items and the single assignment their BuildOutputAst returns. Collection nodes are checked
 * another way: a .dyn graph is written to a temp file, opened and run, and each node's CachedValue
 * is read. The facts that list drawing objects call NewDrawing first.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.Civil.DynamoNodes;
using Dynamo.Graph.Nodes;
using DynamoServices;
using ProtoCore.AST.AssociativeAST;
using Xunit;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using CivDb = Autodesk.Civil.DatabaseServices;
using CivilDocument = Autodesk.Civil.ApplicationServices.CivilDocument;
using GraphRunner = Dynamo.Graph.Workspaces.GraphRunner;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    // The civil node models as the graph runner uses them: it makes a node, fills its drop-down and
    // evaluates the script its BuildOutputAst gives. A drawing of two alignments, a surface and a
    // point group stands for the user's drawing.
    public class CivilNodeModelsTests
    {
        /// <summary>
        /// The startup document, trace keys and descriptor registration are set before any object
        /// is added. The alignments are added as Main Street then Avenue, the reverse of their
        /// sorted order.
        /// </summary>
        static AcDb.Database NewDrawing()
        {
            var document = HostApplication.DocumentManager.Add(null);
            DocumentContext.StartupDocument = document;
            TraceUtils.ClearAllKnownTLSKeys();
            new Civil3DObjectDescriptors().RegisterDescriptors();
            var db = document.Database;
            var civil = CivilDocument.GetCivilDocument(db);
            CivDb.Alignment.Create(civil, "Main Street", AcDb.ObjectId.Null, AcDb.ObjectId.Null, AcDb.ObjectId.Null, AcDb.ObjectId.Null);
            CivDb.Alignment.Create(civil, "Avenue", AcDb.ObjectId.Null, AcDb.ObjectId.Null, AcDb.ObjectId.Null, AcDb.ObjectId.Null);
            CivDb.TinSurface.Create(db, "Ground");
            CivDb.PointGroup.Create(db, "Trees");
            return db;
        }

        /// <summary>
        /// Builds the "type full name, simple assembly name" form used in the graph's NodeModel
        /// fields, so the names follow the loaded node types.
        /// </summary>
        static string NodeModel<T>() => typeof(T).FullName + ", " + typeof(T).Assembly.GetName().Name;

        [Fact]
        public void TheAlignmentDropDownListsTheDrawingsAlignmentsSortedAndOutputsThePickedName()
        {
            NewDrawing();

            var node = new ListAlignmentName();
            // Items come back sorted by name, Avenue before Main Street, not in the order they
            // were created.
            Assert.Equal(new[] { "Avenue", "Main Street" }, node.Items.Select(i => i.Name));
            node.SelectedString = "Main Street";
            // Given no inputs, BuildOutputAst returns one assignment whose right side is a string
            // literal of the selected name.
            var assign = (BinaryExpressionNode)node.BuildOutputAst(new List<AssociativeNode>()).Single();
            Assert.Equal("Main Street", ((StringNode)assign.RightNode).Value);
        }

        [Fact]
        public void AnEnumDropDownOffersTheNodeLibrarysAlignmentTypes()
        {
            var node = new EnumAlignmentType();
            // Both sides are sorted before comparing, so only the set of names is checked, not the
            // drop-down's order.
            Assert.Equal(Alignment.AlignmentTypeDictionary.Values.OrderBy(v => v), node.Items.Select(i => i.Name).OrderBy(v => v));
            node.SelectedIndex = 0;
            var assign = (BinaryExpressionNode)node.BuildOutputAst(new List<AssociativeNode>()).Single();
            // The output string is the ToString of the item at the selected index.
            Assert.Equal(node.Items[0].Item.ToString(), ((StringNode)assign.RightNode).Value);
        }

        [Fact]
        public void CollectionNodesInAGraphReturnTheDrawingsObjects()
        {
            NewDrawing();
            var dir = Path.Combine(Path.GetTempPath(), "nodes017_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string graph = Path.Combine(dir, "civil.dyn");
            // A Document.Current node feeds the document input of each of the three collection
            // nodes.
            File.WriteAllText(graph, @"{
  ""Nodes"": [
    { ""Id"": ""doc"", ""Class"": ""Autodesk.AutoCAD.DynamoNodes.Document, AutoCADNodes"", ""Member"": ""Current"" },
    { ""Id"": ""alignments"", ""NodeModel"": """ + NodeModel<Alignments>() + @""", ""Inputs"": { ""document"": { ""Node"": ""doc"" } } },
    { ""Id"": ""surfaces"", ""NodeModel"": """ + NodeModel<Surfaces>() + @""", ""Inputs"": { ""document"": { ""Node"": ""doc"" } } },
    { ""Id"": ""groups"", ""NodeModel"": """ + NodeModel<CogoPointGroups>() + @""", ""Inputs"": { ""document"": { ""Node"": ""doc"" } } }
  ]
}");

            var workspace = GraphRunner.Open(graph);
            // Run evaluates the graph and leaves each node's result in its CachedValue.
            GraphRunner.Run(workspace);

            // Finds the single node of type T in the workspace and returns the value it cached
            // during Run.
            object ValueOf<T>() => workspace.Nodes.OfType<T>().Cast<NodeModel>().Single().CachedValue;
            // The node's alignment order is not asserted, so the names are sorted before
            // comparing.
            Assert.Equal(new[] { "Avenue", "Main Street" }, ((IEnumerable<Alignment>)ValueOf<Alignments>()).Select(a => a.Name).OrderBy(n => n));
            Assert.Equal("Ground", ((IEnumerable<Surface>)ValueOf<Surfaces>()).Single().Name);
            // Only membership of Trees is checked, not that it is the sole point group.
            Assert.Contains("Trees", ((IEnumerable<CogoPointGroup>)ValueOf<CogoPointGroups>()).Select(g => g.Name));
        }

        [Fact]
        public void PointGroupsWithNoDocumentConnectedGiveNull()
        {
            // A null node on the document input makes the output's right side a NullNode instead
            // of a lookup call.
            var assign = (BinaryExpressionNode)new CogoPointGroups().BuildOutputAst(new List<AssociativeNode> { AstFactory.BuildNullNode() }).Single();
            Assert.IsType<NullNode>(assign.RightNode);
        }

        [Fact]
        public void ObjectByNameCallsTheLookupWithItsThreeInputs()
        {
            var node = new ObjectByName();
            // Each input port gets an identifier named "in" plus its index.
            var inputs = node.InPorts.Select((p, i) => (AssociativeNode)AstFactory.BuildIdentifier("in" + i)).ToList();
            var call = (FunctionCallNode)((BinaryExpressionNode)node.BuildOutputAst(inputs).Single()).RightNode;
            Assert.Equal("Autodesk.AutoCAD.DynamoNodes.Objects.ObjectByName", call.ClassName + "." + call.Function);
            // The lookup takes exactly the port identifiers, in port order, as its arguments.
            Assert.Equal(inputs, call.FormalArguments);
        }
    }
}
