/*
 * Declares a Dynamo selection node for picking one AutoCAD entity, built on AcObjectSelectionBase
 * with single selection at element level and resource strings for its prompt and prefix. Both
 * constructors point ByObjectHandleFunc at SelectionByQuery.GetObjectByObjectHandle. The JSON
 * constructor also hands the stored selection identifiers and ports to the base. The view
 * customization and the helper close their generic bases over Entity and Object.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using CoreNodeModels;
using Dynamo.Controls;
using Dynamo.Graph.Nodes;
using Dynamo.Logging;
using Dynamo.Wpf;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [NodeName("Select Object")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Selection")]
    [NodeDescription("NODE_DESCRIPTION_OBJECT_SELECTION", typeof(Resources.Resources))]

    [OutPortNames("Object")]
    [OutPortTypes("Object")]
    [OutPortDescriptions(typeof(Resources.Resources), "NODE_TOOLTIP_SELECTOBJECT_OUT_OBJECT")]
    [IsDesignScriptCompatible]
    public class ObjectSelection : AcObjectSelectionBase<Entity, Object>
    {
        public ObjectSelection() : base(SelectionType.One, SelectionObjectType.Element, Resources.Resources.NODE_STRING_OBJECT_SELECTION_SELECTION_MESSAGE, Resources.Resources.NODE_STRING_OBJECT_SELECTION_PREFIX)
        {
            // Set in both constructors, so a node created fresh and one loaded from a graph
            // resolve objects by handle through the same function.
            ByObjectHandleFunc = SelectionByQuery.GetObjectByObjectHandle;

            InPorts.Clear();
            OutPorts.Clear();
            RegisterAllPorts();
        }

        [JsonConstructor]
        public ObjectSelection(IEnumerable<string> selectionIdentifier, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(SelectionType.One, SelectionObjectType.Element, Resources.Resources.NODE_STRING_OBJECT_SELECTION_SELECTION_MESSAGE, Resources.Resources.NODE_STRING_OBJECT_SELECTION_PREFIX, selectionIdentifier, inPorts, outPorts)
        {
            // The base receives selectionIdentifier here, so the loaded node starts from its saved
            // selection instead of an empty one.
            ByObjectHandleFunc = SelectionByQuery.GetObjectByObjectHandle;
        }
    }

    public class ObjectSelectionNodeViewCustomization : AcObjectSelectionNodeViewCustomization<Entity, Object>
    {
        public ObjectSelectionNodeViewCustomization() : base()
        {
        }
    }

    internal class AcObjectsSelectionHelper<T> : LogSourceBase, IModelSelectionHelper<T> where T : Entity
    {
        /// <summary>
        /// One instance per closed type T, created when that generic type is first initialized.
        /// </summary>
        public static AcObjectsSelectionHelper<T> Instance { get; } = new AcObjectsSelectionHelper<T>();

        public AcObjectsSelectionHelper()
        {
        }
    }
}
