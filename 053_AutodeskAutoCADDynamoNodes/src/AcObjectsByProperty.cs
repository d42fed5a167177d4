/*
 * Declares a Dynamo node that returns the objects of a document whose named property, in a named
 * property set, compares with a given value by a given operator. Its five input ports are built in
 * the parameterless constructor, or in the JSON constructor when a graph is loaded. The JSON
 * constructor rebuilds them when the loaded list does not have exactly five ports. At evaluation
 * BuildOutputAst turns the five port inputs, in port order, into one call to
 * SelectionByQuery.GetAllObjectsByProperty, whose result feeds the single output. Every object
 * update is reported as relevant.
 */
using System;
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
    [NodeName("Objects by Property")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Objects")]
    [NodeDescription("NODE_DESCRIPTION_OBJECTS_BY_PROPERTY", typeof(Resources.Resources))]
    [InPortNames("document", "propertySetName", "propertyName", "propertyValue", "valueOperator")]
    [InPortTypes("Document", "string", "string", "object", "string")]
    [OutPortNames("Object[]")]
    [OutPortTypes("Object[]")]
    [IsDesignScriptCompatible]
    public class AcObjectsByProperty : AcObjectQueryBase
    {
        /// <summary>
        /// Shared by both constructors as the document port's default, a null AST node, so the
        /// document input can be left unconnected.
        /// </summary>
        private readonly NullNode documentPortDefaultValue = new();

        public AcObjectsByProperty()
        {
            // Port order here is the argument order of the generated call, so these five adds must
            // stay in step with the InPortNames attribute and the query method's parameters.
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_IN_DOCUMENT, documentPortDefaultValue)));
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("propertySetName", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_IN_PROPERTYSET)));
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("propertyName", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_IN_PROPERTYNAME)));
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("propertyValue", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_IN_PROPERTYVALUE)));
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("valueOperator", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_IN_VALUEOPERATOR)));

            OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Object[]", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_OUT_OBJECTS)));

            RegisterAllPorts();
        }

        [JsonConstructor]
        public AcObjectsByProperty(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(inPorts, outPorts)
        {
            // Keep default value when checking Count() would lose this default value
            if (inPorts.Count() is 5)
            {
                // With exactly five loaded ports the deserialized document port gets the same
                // NullNode default the parameterless constructor gives; with any other count the
                // loaded inputs are cleared and all five are rebuilt.
                inPorts.ElementAt(0).DefaultValue = documentPortDefaultValue;
            }
            else
            {
                // Old node, prior to default value creation, create ports and its default value here instead
                InPorts.Clear();
                // Rebuilt in the same order as the parameterless constructor, since the generated
                // call maps inputs to arguments by position.
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_IN_DOCUMENT, documentPortDefaultValue)));
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("propertySetName", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_IN_PROPERTYSET)));
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("propertyName", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_IN_PROPERTYNAME)));
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("propertyValue", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_IN_PROPERTYVALUE)));
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("valueOperator", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_IN_VALUEOPERATOR)));
            }

            // Loaded output ports are kept as they come; only an empty list gets the one Object[]
            // port.
            if (outPorts.Count() == 0)
            {
                OutPorts.Add(new PortModel(PortType.Output, this, new PortData("Object[]", Resources.Resources.NODE_TOOLTIP_OBJECTSBYPROPERTY_OUT_OBJECTS)));
            }
        }

        protected override bool ReactToObjectUpdate(ObjectUpdateType type, DBObject obj)
        {
            // Returns true for every update type and object, with no check on layer, class or
            // property, unlike the layer and type nodes.
            return true;
        }

        /// <summary>
        /// The objects whose property compares with the value by the operator; five inputs, so the
        /// call is named by class and method.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // The call is named by full type name plus nameof rather than by a typed delegate as
            // the two-input nodes do, and inputAstNodes are passed on unchanged, so each of the
            // five inputs arrives at its argument as wired.
            var function = AstFactory.BuildFunctionCall(
                                typeof(SelectionByQuery).FullName, nameof(SelectionByQuery.GetAllObjectsByProperty),
                                inputAstNodes);

            // The call's result is bound to output index 0, the node's only output.
            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), function) };
        }
    }
}
