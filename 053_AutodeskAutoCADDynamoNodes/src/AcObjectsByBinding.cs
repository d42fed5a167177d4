/*
 * Defines a Dynamo node that takes an ObjectBinding and outputs its objects. The node computes
 * nothing itself: BuildOutputAst only emits a call to BindingSelection.GetObjectsByBinding, and
 * that call runs when the graph executes. A newly created node gets its ports through
 * RegisterAllPorts, while a graph loaded from JSON passes its saved ports to the second
 * constructor.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Dynamo.Graph;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using ProtoCore.AST.AssociativeAST;
using Autodesk.DesignScript.Runtime;
using Dynamo.Interfaces;
using ADB = Autodesk.AutoCAD.DatabaseServices;
using ADSK = Autodesk.AutoCAD;
using ADSKAppServices = Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DynamoNodes.Resources;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Output the objects of an object binding
    /// </summary>
    [NodeName("Objects by Binding")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.ObjectBinding")]
    [NodeDescription("NODE_DESCRIPTION_OBJECT_BY_BINDING", typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources))]
    [InPortNames("objectBinding")]
    [InPortTypes("ObjectBinding")]
    [InPortDescriptions(typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources), "NODE_TOOLTIP_OBJECTSBYBINDING_IN_BINDINGS")]
    [OutPortNames("Object[]")]
    [OutPortTypes("Object[]")]
    [OutPortDescriptions(typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources), "NODE_TOOLTIP_OBJECTSBYBINDING_OUT_OBJECTS")]
    [IsDesignScriptCompatible]
    public class AcObjectsByBinding : AcNodeModel
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public AcObjectsByBinding()
            : base()
        {
            // Only this constructor calls RegisterAllPorts; the JSON constructor keeps the ports
            // it was given.
            RegisterAllPorts();
        }
        [Newtonsoft.Json.JsonConstructor]
        public AcObjectsByBinding(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(inPorts, outPorts)
        {

        }

        /// <summary>
        /// The objects the binding holds.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Wrapping the method in a Func makes the compiler check that GetObjectsByBinding
            // takes one ObjectBinding and returns IList<Object>; the input AST nodes become its
            // arguments.
            var function = AstFactory.BuildFunctionCall(
                                new System.Func<ObjectBinding, IList<Object>>(BindingSelection.GetObjectsByBinding),
                                inputAstNodes);

            // The call result is bound to output port 0, the node's only output.
            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), function) };
        }
    }
}
