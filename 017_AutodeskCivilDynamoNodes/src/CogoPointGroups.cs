/*
 * Produces a node whose output is the list of COGO point groups in the document wired to its one
 * input. The node emits a call to CogoPointGroup.GetCogoPointGroups, or a null output when nothing
 * is connected. Both constructors set RXClass to the runtime class of Civil's PointGroup, so a new
 * node and one loaded from a saved graph carry the same class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;

namespace Autodesk.Civil.DynamoNodes
{
    [NodeName("Get COGO Point Groups")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.CogoPointGroup")]
    [NodeDescription("NODE_DESCRIPTION_COGO_POINT_GROUPS", typeof(Autodesk.Civil.DynamoNodes.Resources.Resources))]
    [InPortNames("document")]
    [InPortTypes("Document")]
    [InPortDescriptions(typeof(Autodesk.Civil.DynamoNodes.Resources.Resources), "NODE_TOOLTIP_COGOPOINTGROUPS_IN_DOCUMENT")]
    [OutPortNames("CogoPointGroup[]")]
    [OutPortTypes("CogoPointGroup[]")]
    [OutPortDescriptions(typeof(Autodesk.Civil.DynamoNodes.Resources.Resources), "NODE_OUTPORT_TOOLTIP_COGOPOINTGROUPS_OUT_OBJECT")]
    [IsDesignScriptCompatible]
    public class CogoPointGroups : Autodesk.AutoCAD.DynamoNodes.AcObjectCollectionBase
    {
        public CogoPointGroups()
        {
            RXClass = RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PointGroup));
            // RXClass is assigned before the ports are registered. Only this constructor registers
            // ports, because the JSON constructor receives its saved ports through the base
            // constructor.
            RegisterAllPorts();
        }

        [JsonConstructor]
        public CogoPointGroups(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(inPorts, outPorts)
        {
            RXClass = RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PointGroup));
        }

        public override IEnumerable<ProtoCore.AST.AssociativeAST.AssociativeNode> BuildOutputAst(List<ProtoCore.AST.AssociativeAST.AssociativeNode> inputAstNodes)
        {
            // With no connector on the document port, the output is bound to null instead of
            // calling the getter without an argument.
            if (!InPorts[0].Connectors.Any())
            {
                // Create a null node
                var nullNode = AstFactory.BuildNullNode();
                // Assign a null node.
                var assign = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), nullNode);
                return new[] { assign };
            }

            // The delegate only names the static method to call; inputAstNodes supplies its single
            // document argument.
            var function = AstFactory.BuildFunctionCall(
                                new Func<Autodesk.AutoCAD.DynamoNodes.Document, IList<CogoPointGroup>>(CogoPointGroup.GetCogoPointGroups),
                                inputAstNodes);

            // Assign a function.
            var assignment = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), function);
            return new[] { assignment };
        }
    }
}
