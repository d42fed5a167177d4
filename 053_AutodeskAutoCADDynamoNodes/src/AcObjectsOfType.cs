/*
 * Declares a Dynamo node that lists every object of a named type, optionally inside a given block.
 * ReactToObjectUpdate resolves the type string through ObjectDescriptors to an RXClass. It stores
 * that class in the RXClass member shared with the base class before the base decides whether a
 * changed object matters. The block port defaults to a null AST node, and BuildOutputAst passes
 * the type and block inputs to SelectionByQuery.GetAllObjectsOfType.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;

using Dynamo.Graph.Nodes;
using Dynamo.Logging;

using Newtonsoft.Json;

using ProtoCore.AST.AssociativeAST;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [NodeName("All Objects of Type")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Objects")]
    [NodeDescription("NODE_DESCRIPTION_OBJECTS_OF_TYPE", typeof(Resources.Resources))]
    [InPortNames("type", "block")]
    [InPortTypes("string", "Block")]
    [OutPortNames("Object[]")]
    [OutPortTypes("Object[]")]
    [IsDesignScriptCompatible]
    public class AcObjectsOfType : AcObjectCollectionBase
    {
        /// <summary>
        /// Null AST default shared by both constructors for the block port, so the node can run
        /// with only a type connected.
        /// </summary>
        private readonly NullNode _blockPortDefaultValue = new();

        public AcObjectsOfType() 
        {
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("type", Resources.Resources.NODE_TOOLTIP_ALLOBJECTOFTYPE_IN_TYPE)));
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("block", Resources.Resources.NODE_TOOLTIP_ALLOBJECTOFTYPE_IN_BLOCK, _blockPortDefaultValue)));

            OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Object[]", Resources.Resources.NODE_TOOLTIP_ALLOBJECTOFTYPE_OUT_OBJECT)));

            RegisterAllPorts();

            // Nullify the RXClass for default node creation
            RXClass = null;
        }

        [JsonConstructor]
        public AcObjectsOfType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(inPorts, outPorts)
        {
            // Keep default value when checking Count() would lose this default value
            if (inPorts.Count() is 2)
            {
                // Two loaded ports mean the current layout, and the second (block) port gets the
                // shared null default; any other count clears the inputs and rebuilds type then
                // block.
                inPorts.ElementAt(1).DefaultValue = _blockPortDefaultValue;
            }
            else
            {
                // Old node, prior to default value creation, create ports and its default value here instead
                InPorts.Clear();
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("type", Resources.Resources.NODE_TOOLTIP_ALLOBJECTOFTYPE_IN_TYPE)));
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("block", Resources.Resources.NODE_TOOLTIP_ALLOBJECTOFTYPE_IN_BLOCK, _blockPortDefaultValue)));
            }

            // Only an empty loaded output list gets a new Object[] port; loaded ones are kept.
            if (outPorts.Count() == 0)
            {
                OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Object[]", Resources.Resources.NODE_TOOLTIP_ALLOBJECTOFTYPE_OUT_OBJECT)));
            }
        }

        protected override bool ReactToObjectUpdate(ObjectUpdateType type, DBObject obj)
        {
            // Starts empty, so a type port with no usable string data leads to the false result at
            // the end.
            var rxClass = string.Empty;

            // Get the selected class
            var connectedNode = GetConnectedInputNode("type");

            if (connectedNode.Value >= 0) // Visible port only
            {
                // A value that is not a string becomes null through the as cast, which the
                // IsNullOrEmpty check then treats like no input.
                var input = GetRuntimeInputData(connectedNode.Key, connectedNode.Value);
                rxClass = input?.Data as string;
            }

            // Set filtering class
            if (!string.IsNullOrEmpty(rxClass))
            {
                // Example: a type string whose descriptor carries an RXClass sets RXClass and
                // defers to the base check; a string with no descriptor, or one whose RXClass is
                // null, returns false and leaves RXClass at its previous value.
                var descriptor = ObjectDescriptors.GetDescriptorByType(rxClass);
                if (descriptor != null && descriptor.RXClass != null)
                {
                    // Assigned before the base call, so whatever the base check reads from RXClass
                    // reflects the current type input rather than the last one.
                    RXClass = descriptor.RXClass;
                    return base.ReactToObjectUpdate(type, obj);
                }
            }
            return false;
        }

        /// <summary>
        /// Every object of the type, in the block or model space when no block comes in.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // The Func<string, Block, IList<Object>> delegate selects the GetAllObjectsOfType
            // signature and fixes the argument order: type first, block second.
            var function = AstFactory.BuildFunctionCall(
                                new System.Func<string, Block, IList<Object>>(SelectionByQuery.GetAllObjectsOfType),
                                inputAstNodes);

            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), function) };
        }
    }
}
