/*
 * Dynamo node that maps an AutoCAD object to the ScriptBinding it belongs to by emitting a call to
 * BindingSelection.GetScriptBindingByObject. Both constructors make sure the node has an output
 * port named ScriptBinding, whether it is newly created or loaded from JSON.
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
    /// Get Script Binding by Object
    /// </summary>
    [NodeName("Script Binding by Object")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.ScriptBinding")]
    [NodeDescription("NODE_DESCRIPTION_SCRIPT_BINDING_BY_OBJECT", typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources))]
    [InPortNames("object")]
    [InPortTypes("Object")]
    [InPortDescriptions(typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources), "NODE_TOOLTIP_SCRIPTBINDINGBYOBJECT_IN_OBJECT")]
    [OutPortNames("scriptBinding")]
    [OutPortTypes("ScriptBinding")]
    [IsDesignScriptCompatible]
    public class ScriptBindingByAcObject : AcNodeModel
    {
        public ScriptBindingByAcObject()
        {
            // Drops any output port left after base construction, so the explicitly built
            // ScriptBinding port is the only one when RegisterAllPorts runs.
            OutPorts.Clear();
            OutPorts.Add(new PortModel(PortType.Output, this,
                new PortData("ScriptBinding",
                    Resources.Resources.NODE_OUTPUT_DESCRIPTION_OBJECT_BINDING)));

            RegisterAllPorts();
        }

        [Newtonsoft.Json.JsonConstructor]
        public ScriptBindingByAcObject(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(inPorts, outPorts)
        {
            // A saved graph that comes back with no output ports gets the same ScriptBinding port
            // a new node has; a saved port is kept as it is.
            if (OutPorts.Count == 0)
            {
                OutPorts.Add(new PortModel(PortType.Output, this, new PortData("ScriptBinding", Resources.Resources.NODE_OUTPUT_DESCRIPTION_OBJECT_BINDING)));
            }
        }

        /// <summary>
        /// The script binding the object belongs to.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // The Func wrapper fixes the signature at compile time, one Object in and one
            // ScriptBinding out, and the input AST nodes are passed as the argument.
            var function = AstFactory.BuildFunctionCall(
                                new System.Func<Object, ScriptBinding>(BindingSelection.GetScriptBindingByObject),
                                inputAstNodes);

            // The result is bound to output index 0, the ScriptBinding port.
            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), function) };
        }
    }
}
