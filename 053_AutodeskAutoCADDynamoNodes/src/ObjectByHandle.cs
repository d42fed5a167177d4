/*
 * Declares a Dynamo node that looks up one object by its handle string within a document. Both
 * constructors set up a document port with a null AST default and a handle port, and both set auto
 * lacing. BuildOutputAst binds the two inputs, document first, to SelectionByQuery.ObjectByHandle
 * and assigns its result to the single output.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using ProtoCore.AST.AssociativeAST;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [NodeName("Object by Handle")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Objects")]
    [NodeDescription("NODE_DESCRIPTION_OBJECT_BY_HANDLE", typeof(Resources.Resources))]
    [InPortNames("document", "handle")]
    [InPortTypes("Document", "string")]
    [OutPortNames("Object")]
    [OutPortTypes("Object")]
    [IsDesignScriptCompatible]
    public class ObjectByHandle : AcObjectQueryBase
    {
        /// <summary>
        /// Null AST default for the document port, used by both constructors.
        /// </summary>
        private readonly NullNode documentPortDefaultValue = new();

        public ObjectByHandle()
        {
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", Resources.Resources.NODE_TOOLTIP_OBJECTBYHANDLE_IN_DOCUMENT, documentPortDefaultValue)));
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("handle", Resources.Resources.NODE_TOOLTIP_OBJECTBYHANDLE_IN_HANDLE)));

            OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Object", Resources.Resources.NODE_TOOLTIP_OBJECTBYHANDLE_OUT_OBJECT)));

            RegisterAllPorts();
            // Set default list lacing
            ArgumentLacing = LacingStrategy.Auto;
        }

        [JsonConstructor]
        public ObjectByHandle(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(inPorts, outPorts)
        {
            // Keep default value when checking Count() would lose this default value
            if (inPorts.Count() is 2)
            {
                // Two loaded ports mean the current layout, so only the first (document) port is
                // given the null default; any other count clears and rebuilds document then
                // handle.
                inPorts.ElementAt(0).DefaultValue = documentPortDefaultValue;
            }
            else
            {
                // Old node, prior to default value creation, create ports and its default value here instead
                InPorts.Clear();
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", Resources.Resources.NODE_TOOLTIP_OBJECTBYHANDLE_IN_DOCUMENT, documentPortDefaultValue)));
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("handle", Resources.Resources.NODE_TOOLTIP_OBJECTBYHANDLE_IN_HANDLE)));
            }

            // Only an empty loaded output list gets a new Object port.
            if (outPorts.Count() == 0)
            {
                OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Object", Resources.Resources.NODE_TOOLTIP_OBJECTBYHANDLE_OUT_OBJECT)));
            }

            // Set default list lacing
            ArgumentLacing = LacingStrategy.Auto;
        }

        /// <summary>
        /// The object with the handle, in the document or the current one when none comes in.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // The delegate selects the ObjectByHandle signature taking a Document and a string and
            // returning one Object, so each call yields a single object rather than a list.
            var function = AstFactory.BuildFunctionCall(
                                new System.Func<Document, string, Object>(SelectionByQuery.ObjectByHandle),
                                inputAstNodes);

            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), function) };
        }
    }
}
