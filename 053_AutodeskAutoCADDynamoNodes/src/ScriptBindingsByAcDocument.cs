/*
 * Dynamo node that lists the ScriptBindings of a drawing document by emitting a call to
 * BindingSelection.GetScriptBindingsFromDocument when the graph is compiled. Its port handling
 * follows the same pattern as the single-object node: the default constructor replaces the output
 * ports with one ScriptBinding[] port, and the JSON constructor adds that port only when the saved
 * node has none.
 */
using ProtoCore.AST.AssociativeAST;
using System.Collections.Generic;
using ADB = Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using ADSK = Autodesk.AutoCAD;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using ADSKAppServices = Autodesk.AutoCAD.ApplicationServices.Core;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Output all instances of Script binding in a drawing
    /// </summary>
    [NodeName("Script Bindings")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.ScriptBinding")]
    [NodeDescription("NODE_DESCRIPTION_SCRIPT_BINDINGS", typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources))]
    [InPortNames("document")]
    [InPortTypes("Document")]
    [InPortDescriptions(typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources), "NODE_TOOLTIP_SCRIPTBINDINGS_IN_DOCUMENT")]
    [OutPortNames("scriptBinding[]")]
    [OutPortTypes("ScriptBinding[]")]
    [IsDesignScriptCompatible]
    public class ScriptBindingsByAcDocument : AcNodeModel
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ScriptBindingsByAcDocument()
        {
            // Clearing first leaves exactly one output, the ScriptBinding[] port, before
            // RegisterAllPorts is called.
            OutPorts.Clear();
            OutPorts.Add(new PortModel(PortType.Output, this,
                new PortData("ScriptBinding[]",
                    Resources.Resources.NODE_OUTPUT_DESCRIPTION_DOCUMENT_BINDING)));

            RegisterAllPorts();
        }

        [Newtonsoft.Json.JsonConstructor]
        public ScriptBindingsByAcDocument(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(inPorts, outPorts)
        {
            // Keeps the ports loaded from the saved graph and adds the ScriptBinding[] port only
            // if none were restored, so the output index used below exists.
            if (OutPorts.Count == 0)
            {
                OutPorts.Add(new PortModel(PortType.Output, this, new PortData("ScriptBinding[]", Resources.Resources.NODE_OUTPUT_DESCRIPTION_DOCUMENT_BINDING)));
            }
        }

        /// <summary>
        /// The script bindings of the document.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Func<Document, IList<ScriptBinding>> makes the compiler reject a method with a
            // different signature; the document input's AST node is the call's argument.
            var function = AstFactory.BuildFunctionCall(
                                new System.Func<Document, IList<ScriptBinding>>(BindingSelection.GetScriptBindingsFromDocument),
                                inputAstNodes);

            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), function) };
        }
    }
}
