/*
 * Defines a deprecated Dynamo node that lists all surfaces of the document on its input, whether
 * it is created new or loaded from saved JSON. Each constructor warns that "All Objects of Type"
 * replaces it, sets RXClass to the Surface runtime class and ensures one "document" input and a
 * "Surface[]" output. BuildOutputAst then compiles the input into a Selection.Surfaces call whose
 * list fills output 0.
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
	/// Returns a grouping of all surfaces within a document.
	/// </summary>
	[NodeName("Surfaces")]
	[NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Selection")]
	[NodeDescription("NODE_DESCRIPTION_SURFACES", typeof(Resources.Resources))]
	[NodeDeprecated]
	[InPortNames("document")]
	[InPortTypes("Document")]
	[OutPortNames("Surface[]")]
	[OutPortTypes("Surface[]")]
	[IsDesignScriptCompatible]
	public class Surfaces : AcObjectCollectionBase
	{
		public Surfaces()
		{
			// The format string takes the node name and then the name of the node that replaces
			// it.
			Info(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE, "Surfaces", "All Objects of Type"), true);
			RXClass = RXObject.GetClass(typeof (Autodesk.Civil.DatabaseServices.Surface));

			InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", "Document")));
			OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Surface[]", Resources.Resources.NODE_OUTPORT_TOOLTIP_SURFACES)));
			RegisterAllPorts();
		}

		[JsonConstructor]
		public Surfaces(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
			: base(inPorts, outPorts)
		{
			Info(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE, "Surfaces", "All Objects of Type"), true);
			RXClass = RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Surface));

			// Unless exactly one input was saved, the saved inputs are replaced by a single
			// "document" port.
			if (inPorts.Count() != 1)
			{
				InPorts.Clear();
				InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", "Document")));
			}

			// Saved outputs are kept; a port is added only when the file held none.
			if (outPorts.Count() == 0)
			{
				OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Surface[]", Resources.Resources.NODE_OUTPORT_TOOLTIP_SURFACES)));
			}
		}


		public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
		{
			// Build Function Call - Document.Selection.Surfaces()
			var functionAssignmentNode = AstFactory.BuildFunctionCall<Autodesk.AutoCAD.DynamoNodes.Document, IList<Surface>>(
				Selection.Surfaces, inputAstNodes);

			// Build Assignment Node
			return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), functionAssignmentNode), };
		}
	}
}
