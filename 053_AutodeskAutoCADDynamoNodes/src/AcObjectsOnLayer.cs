/*
 * Declares a Dynamo node that lists every entity on a named layer, optionally within a given
 * block. ReactToObjectUpdate reads the current layer name from the layerName port. It reports a
 * changed object only if that object is an entity on exactly that layer. BuildOutputAst passes the
 * layer name and block inputs to SelectionByQuery.GetAllObjectsOnLayer, and the block port falls
 * back to a null AST node.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.AutoCAD.Runtime;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [NodeName("All Objects on Layer")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Objects")]
    [NodeDescription("NODE_DESCRIPTION_OBJECTS_ON_LAYER", typeof(Resources.Resources))]
    [InPortNames("layerName", "block")]
    [InPortTypes("string", "Block")]
    [OutPortNames("Object[]")]
    [OutPortTypes("Object[]")]
    [IsDesignScriptCompatible]
    public class AcObjectsOnLayer : AcObjectQueryBase
    {
        /// <summary>
        /// Null AST default for the block port, shared by both constructors so an unconnected block
        /// still yields a call.
        /// </summary>
        private readonly NullNode _blockPortDefaultValue = new();

        public AcObjectsOnLayer()
        {
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("layerName", Resources.Resources.NODE_TOOLTIP_ALLOBJECTSONLAYER_IN_LAYERNAME)));
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("block", Resources.Resources.NODE_TOOLTIP_ALLOBJECTOFTYPE_IN_BLOCK, _blockPortDefaultValue)));

            OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Object[]", Resources.Resources.NODE_TOOLTIP_ALLOBJECTSONLAYER_OUT_OBJECTS)));

            RegisterAllPorts();
        }

        [JsonConstructor]
        public AcObjectsOnLayer(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(inPorts, outPorts)
        {
            // Keep default value when checking Count() would lose this default value
            if (inPorts.Count() is 2)
            {
                // Two loaded ports mean the current layout, so only the block port is given the
                // null default; any other count clears and rebuilds layerName then block.
                inPorts.ElementAt(1).DefaultValue = _blockPortDefaultValue;
            }
            else
            {
                // Old node, prior to default value creation, create ports and its default value here instead
                InPorts.Clear();
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("layerName", Resources.Resources.NODE_TOOLTIP_ALLOBJECTSONLAYER_IN_LAYERNAME)));
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("block", Resources.Resources.NODE_TOOLTIP_ALLOBJECTOFTYPE_IN_BLOCK, _blockPortDefaultValue)));
            }

            // An empty loaded output list gets the Object[] port; otherwise the loaded ports stay.
            if (outPorts.Count() == 0)
            {
                OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Object[]", Resources.Resources.NODE_TOOLTIP_ALLOBJECTSONLAYER_OUT_OBJECTS)));
            }
        }

        protected override bool ReactToObjectUpdate(ObjectUpdateType type, DBObject obj)
        {
            // Validate entity type
            if (obj is Entity entity)
            {
                // Starts empty; an unconnected port or non-string data leaves it null or empty,
                // and the comparison below then returns false.
                var layerName = string.Empty;

                var connectedNode = GetConnectedInputNode("layerName");

                if (connectedNode.Value >= 0) // Visible port only
                {
                    var input = GetRuntimeInputData(connectedNode.Key, connectedNode.Value);
                    layerName = input?.Data as string;
                }

                // Plain string equality, so the match is case-sensitive: with layerName "Walls",
                // an entity on layer "Walls" returns true and one on "walls" returns false.
                return !string.IsNullOrEmpty(layerName) && layerName == entity.Layer;
            }
            // Objects that are not entities have no Layer to compare, so they never count for this
            // node.
            return false;
        }

        /// <summary>
        /// Every entity on the layer, in the block or model space when no block comes in.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // The delegate fixes the argument order: layer name first, then block.
            var function = AstFactory.BuildFunctionCall(
                                new System.Func<string, Block, IList<Object>>(SelectionByQuery.GetAllObjectsOnLayer),
                                inputAstNodes);

            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), function) };
        }
    }
}
