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
	/// Returns a grouping of all alignments within a document.
	/// </summary>
	[NodeName("Alignments")]
	[NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Selection")]
	[NodeDescription("NODE_DESCRIPTION_ALIGNMENTS", typeof(Resources.Resources))]
	[NodeDeprecated]
	[InPortNames("document")]
	[InPortTypes("Document")]
	[OutPortNames("Alignment[]")]
	[OutPortTypes("Alignment[]")]
	[IsDesignScriptCompatible]
	public class Alignments : AcObjectCollectionBase
	{
		public Alignments()
		{
			// The warning is raised on every construction, so each placed or loaded node shows
			// that "All Objects of Type" replaces it; the format string takes the node name, then the
			// node that replaces it.
			Info(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE, "Alignments", "All Objects of Type"), true);
			// RXClass selects which database class the base collection works with; changing it
			// changes which objects the node returns.
			RXClass = RXObject.GetClass(typeof (Autodesk.Civil.DatabaseServices.Alignment));

			InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", "Document")));
			OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Alignment[]", Resources.Resources.NODE_OUTPORT_TOOLTIP_ALIGNMENTS)));
			// Only this constructor registers ports; the JSON constructor instead gets its ports
			// from the base constructor.
			RegisterAllPorts();
		}

		[JsonConstructor]
		public Alignments(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
			: base(inPorts, outPorts)
		{
			Info(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE, "Alignments", "All Objects of Type"), true);
			RXClass = RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Alignment));

			// A saved graph whose input port count isn't exactly one is reset to the single
			// "document" port, so the generated call always gets one argument.
			if(inPorts.Count() != 1)
			{
				InPorts.Clear();
				InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", "Document")));
			}

			// Loaded output ports are kept as saved; the default port is added only when none were
			// stored.
			if (outPorts.Count() == 0)
			{
				OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Alignment[]", Resources.Resources.NODE_OUTPORT_TOOLTIP_ALIGNMENTS)));
			}
		}


		/// <summary>
		/// The node compiles to a single call on the incoming document, and its result is bound to
		/// output index 0, the only output port.
		/// </summary>
		public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
		{
			// Build Function Call - Document.Selection.Alignments()
			var functionAssignmentNode = AstFactory.BuildFunctionCall<Autodesk.AutoCAD.DynamoNodes.Document, IList<Alignment>>(
				Selection.Alignments, inputAstNodes);

			// Build Assignment Node
			return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), functionAssignmentNode), };
		}
	}
}
