/*
 * Defines a deprecated Dynamo node that outputs all corridors of the document on its one input.
 * Both constructors post the deprecation warning, set RXClass to the Corridor runtime class and
 * make sure the node has a "document" input and a "Corridor[]" output. On compile, BuildOutputAst
 * turns the input into a Selection.Corridors call and binds the returned list to output 0.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DynamoNodes.Resources;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;

namespace Autodesk.Civil.DynamoNodes
{
	/// <summary>
	/// Returns a grouping of all corridors within a document.
	/// </summary>
	[NodeName("Corridors")]
	[NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Selection")]
	[NodeDescription("NODE_DESCRIPTION_CORRIDORS", typeof(Resources.Resources))]
	[NodeDeprecated]
	[InPortNames("document")]
	[InPortTypes("Document")]
	[OutPortNames("Corridor[]")]
	[OutPortTypes("Corridor[]")]
	[IsDesignScriptCompatible]
	public class Corridors : AcObjectCollectionBase
	{
		public Corridors()
		{
			// Constructing the node always posts the deprecation warning that points to "All
			// Objects of Type"; DEPRECATE_LEVEL_2_SINGLE takes the node name and that replacement name.
			Info(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE, "Corridors", "All Objects of Type"), true);
			// Both constructors set this, so a node placed from the library and one loaded from a
			// file carry the same runtime class.
			RXClass = RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Corridor));

			InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", "Document")));
			OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Corridor[]", Resources.Resources.NODE_OUTPORT_TOOLTIP_CORRIDORS)));
			// Runs once both ports are added; the JSON constructor does not call it.
			RegisterAllPorts();
		}

		[JsonConstructor]
		public Corridors(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
			: base(inPorts, outPorts)
		{
			Info(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE, "Corridors", "All Objects of Type"), true);
			RXClass = RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Corridor));

			// A saved input list of any other size, say zero or two ports, is replaced by one
			// fresh "document" port; exactly one saved port is kept.
			if (inPorts.Count() != 1)
			{
				InPorts.Clear();
				InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", "Document")));
			}

			// Saved outputs are kept as they are; a port is added only when none was saved.
			if (outPorts.Count() == 0)
			{
				OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Corridor[]", Resources.Resources.NODE_OUTPORT_TOOLTIP_CORRIDORS)));
			}
		}


		/// <summary>
		/// Produces a single assignment, to output index 0, typed as Document in and
		/// IList&lt;Corridor&gt; out.
		/// </summary>
		public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
		{
			// Build Function Call - Document.Selection.Corridors()
			var functionAssignmentNode = AstFactory.BuildFunctionCall<Autodesk.AutoCAD.DynamoNodes.Document, IList<Corridor>>(
				Selection.Corridors, inputAstNodes);

			// Build Assignment Node
			return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), functionAssignmentNode), };
		}
	}
}
