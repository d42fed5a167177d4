/*
 * Builds a node that finds Civil objects by a type name and an object name in a document,
 * returning a list from Objects.ObjectByName. The node has three inputs (type, name and a document
 * whose default is a null node) and one CivilObject output. The JSON constructor migrates saved
 * graphs. A graph saved with three inputs only gets the document default set again; any other
 * count is replaced by the current three ports, and a missing output is added. RXClass starts
 * empty and is chosen at update time from the runtime value on the type port. Only after that
 * choice does the base class judge whether an object change matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;

namespace Autodesk.Civil.DynamoNodes
{
    [NodeName("Civil Object by Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.CivilObjects")]
    [NodeDescription("NODE_DESCRIPTION_OBJECT_BY_NAME", typeof(Autodesk.Civil.DynamoNodes.Resources.Resources))]
    [InPortNames("type", "name", "document")]
    [InPortTypes("string", "string", "Document")]
    [OutPortNames("CivilObject")]
    [OutPortTypes("Object")]
    [IsDesignScriptCompatible]
    public class ObjectByName : Autodesk.AutoCAD.DynamoNodes.AcObjectCollectionBase
    {
        /// <summary>
        /// This single null node is shared by every constructor path, so an unconnected document
        /// port carries the same null default whether the node was just created or loaded.
        /// </summary>
        readonly ProtoCore.AST.AssociativeAST.NullNode _documentPortDefaultValue = new ProtoCore.AST.AssociativeAST.NullNode();

        public ObjectByName()
        {
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("type", Resources.Resources.NODE_TOOLTIP_OBJECTBYNAME_IN_TYPE)));
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("name", Resources.Resources.NODE_TOOLTIP_OBJECTBYNAME_IN_NAME)));
            InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", Resources.Resources.NODE_TOOLTIP_OBJECTBYNAME_IN_DOCUMENT, _documentPortDefaultValue)));
            OutPorts.Add(new PortModel(PortType.Output, this, new PortData("CivilObject", Resources.Resources.NODE_TOOLTIP_OBJECTBYNAME_OUT_OBJECT)));
            RegisterAllPorts();

            // RXClass stays null until ReactToObjectUpdate resolves one from the type input,
            // because no class is known before then.
            RXClass = null;
        }

        [JsonConstructor]
        public ObjectByName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(inPorts, outPorts)
        {
            if (inPorts.Count() == 3)
            {
                // Set default document value for older graphs
                inPorts.ElementAt(2).DefaultValue = _documentPortDefaultValue;
            }
            else
            {
                // Migrate
                InPorts.Clear();
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("type", Resources.Resources.NODE_TOOLTIP_OBJECTBYNAME_IN_TYPE)));
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("name", Resources.Resources.NODE_TOOLTIP_OBJECTBYNAME_IN_NAME)));
                InPorts.Add(new PortModel(PortType.Input, this, new PortData("document", Resources.Resources.NODE_TOOLTIP_OBJECTBYNAME_IN_DOCUMENT, _documentPortDefaultValue)));
            }

            // A saved output port is kept as is; only a graph saved with no outputs gains the
            // CivilObject port.
            if (outPorts.Count() == 0)
            {
                // Migrate
                OutPorts.Add(new PortModel(PortType.Output, this, new PortData("CivilObject", Resources.Resources.NODE_TOOLTIP_OBJECTBYNAME_OUT_OBJECT)));
            }
        }        

        /// <summary>
        /// Returns false without consulting the base class when the type input is unconnected, is
        /// not a string, is empty or names no known descriptor, or when the descriptor has no
        /// RXClass.
        /// </summary>
        protected override bool ReactToObjectUpdate(Autodesk.AutoCAD.DynamoApp.Services.ObjectUpdateType type, Autodesk.AutoCAD.DatabaseServices.DBObject obj)
        {
            var typeName = string.Empty;
            var result = GetConnectedInputNode("type");
            // A negative Value is treated as no connection, leaving typeName empty; an input whose
            // data is not a string becomes null through the as cast.
            if (result.Value >= 0)
                typeName = GetRuntimeInputData(result.Key, result.Value)?.Data as string;

            if (!string.IsNullOrEmpty(typeName))
            {
                var descriptor = Autodesk.AutoCAD.DynamoApp.Services.ObjectDescriptors.GetDescriptorByType(typeName);
                if (descriptor != null && descriptor.RXClass != null)
                {
                    // RXClass is overwritten on every update, so the base check always uses the
                    // class of whatever type name is currently wired in.
                    RXClass = descriptor.RXClass;
                    return base.ReactToObjectUpdate(type, obj);
                }
            }

            return false;
        }

        public override IEnumerable<ProtoCore.AST.AssociativeAST.AssociativeNode> BuildOutputAst(List<ProtoCore.AST.AssociativeAST.AssociativeNode> inputAstNodes)
        {
            // Input AST nodes are passed in port order (type, name, document) to match the
            // delegate's parameters, and unlike the point group node there is no null branch for
            // an unconnected input.
            var function = AstFactory.BuildFunctionCall(
                                new Func<string, string, Autodesk.AutoCAD.DynamoNodes.Document, List<Autodesk.AutoCAD.DynamoNodes.Object>>(Autodesk.AutoCAD.DynamoNodes.Objects.ObjectByName),
                                inputAstNodes);

            var assignment = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), function);
            return new[] { assignment };
        }
    }
}
