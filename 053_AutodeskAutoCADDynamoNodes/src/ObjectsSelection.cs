/*
 * Node that lets the user select many AutoCAD entities and outputs them as a list. The graph does
 * not embed the entities: BuildOutputAst emits one ByObjectHandleFunc call per valid selection,
 * with the entity's handle as text. The objects are therefore looked up by handle each time the
 * graph runs.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using ProtoCore.AST.AssociativeAST;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using dynRevitNodes = Autodesk.DesignScript.Runtime;
using System;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [NodeName("Select Objects")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Selection")]
    [NodeDescription(nameof(Resources.Resources.NODE_DESCRIPTION_OBJECTS_SELECTION), typeof(Resources.Resources))]
    [OutPortNames("Objects")]
    [OutPortTypes("Object[]")]
    [OutPortDescriptions(typeof(Resources.Resources), nameof(Resources.Resources.NODE_TOOLTIP_SELECTOBJECTS_OUT_OBJECTS))]
    [IsDesignScriptCompatible]
    public class ObjectsSelection : AcObjectSelectionBase<Entity, object>
    {
        private static string message = Resources.Resources.SELECTION_MESSAGE_MESSAGE;
        private static string prefix = Resources.Resources.SELECTION_MESSAGE_PREFIX;

        [JsonConstructor]
        public ObjectsSelection(
            IEnumerable<string> selectionIdentifier,
            IEnumerable<PortModel> inPorts,
            IEnumerable<PortModel> outPorts)
            : base(SelectionType.Many, CoreNodeModels.SelectionObjectType.Element, message, prefix, selectionIdentifier, inPorts, outPorts)
        {
            // Both constructors set the lookup function that BuildOutputAst calls.
            ByObjectHandleFunc = SelectionByQuery.GetObjectByObjectHandle;
        }

        public ObjectsSelection()
            : base(SelectionType.Many, CoreNodeModels.SelectionObjectType.Element, message, prefix)
        {
            ByObjectHandleFunc = SelectionByQuery.GetObjectByObjectHandle;
            // Clearing and re-registering rebuilds the ports from the class's port attributes.
            InPorts.Clear();
            OutPorts.Clear();
            RegisterAllPorts();
        }

        public override IModelSelectionHelper<Entity> SelectionHelper
        {
            get { return AcObjectsSelectionHelper<Entity>.Instance; }
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Null entries and entries with an invalid ObjectId are dropped, so no call is built
            // for them.
            var selections = SelectionResults
                .Where(x => x != null && x.ObjectId.IsValid)
                .ToList();

            AssociativeNode funcResultNode;

            if (SelectionResults == null || !(selections.Any()))
            {
                funcResultNode = AstFactory.BuildNullNode();
            }
            else
            {
                // Two selected entities give a two-item list of calls, each with its handle
                // string, and the list is assigned to output 0. With none left the output is null.
                funcResultNode = AstFactory.BuildExprList(
                        selections.Select(el => AstFactory.BuildFunctionCall(
                        ByObjectHandleFunc,
                        new List<AssociativeNode>
                        {
                            AstFactory.BuildStringNode(el.Handle.ToString())
                        }))
                        .ToList());
            }
            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), funcResultNode) };
        }
    }
}
