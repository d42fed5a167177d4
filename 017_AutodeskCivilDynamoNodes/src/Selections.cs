/*
 * Ten dropdown nodes each offer the sorted names of one kind of Civil object in the drawing as
 * their choices. Each class passes a fixed output name to its ListBase constructors and overrides
 * PopulateItemsCore. That method rebuilds ItemList, sorts it, and then hands the list and the
 * current selection to the base method. Five classes collect names through
 * Selection.GetCivilObjectNames with a runtime class. The other five read Document.Current, call a
 * static getter for that object kind and take each result's Name. Both paths replace ItemList
 * outright, so entries from an earlier populate never carry over.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;

namespace Autodesk.Civil.DynamoNodes
{
    [NodeName("Choose Bridge Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Bridge")]
    [NodeDescription("NODE_DESCRIPTION_BRIDGE_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListBridgeName : Autodesk.AutoCAD.DynamoNodes.ListBase
    {
        /// <summary>
        /// The same constant goes to both base constructors, so a new node and a deserialized node
        /// show the same output name.
        /// </summary>
        private const string OutputName = "Bridge Name";

        public ListBridgeName() : base(OutputName) { }

        /// <summary>
        /// This deserialization path keeps the saved ports and still supplies the output name.
        /// </summary>
        [JsonConstructor]
        public ListBridgeName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        : base(OutputName, inPorts, outPorts) { }

        /// <summary>
        /// ItemList is rebuilt on every call, and the base method runs last so that it sees the
        /// refreshed, sorted list together with currentSelection.
        /// </summary>
        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            // Despite its name, this variable holds the runtime class of Bridge, which is the key
            // GetCivilObjectNames filters by.
            var objectId = RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Bridge));
            ItemList = Selection.GetCivilObjectNames(objectId);
            // Sort uses the default string comparer, which is culture-sensitive. For example,
            // "bridge 2" and "Bridge 1" order by letters first and case second, giving "Bridge 1"
            // before "bridge 2".
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

    [NodeName("Choose Catchment Group Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.CatchmentGroup")]
    [NodeDescription("NODE_DESCRIPTION_CATCHMENT_GROUP_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListCatchmentGroupName : Autodesk.AutoCAD.DynamoNodes.ListBase
    {
        private const string OutputName = "Catchment Group Name";

        public ListCatchmentGroupName() : base(OutputName) { }

        [JsonConstructor]
        public ListCatchmentGroupName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        : base(OutputName, inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            // Names come from the current document rather than from a class lookup, and the
            // document is read again on each populate, so a document switch shows up at the next
            // refresh.
            var doc = Autodesk.AutoCAD.DynamoNodes.Document.Current;
            // Every group's Name is taken as is; no Distinct is applied, so two groups with the
            // same name produce two equal entries.
            ItemList = CatchmentGroup.GetCatchmentGroups(doc).Select(x => x.Name).ToList();
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

    [NodeName("Choose Catchment Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Catchment")]
    [NodeDescription("NODE_DESCRIPTION_CATCHMENT_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListCatchmentName : Autodesk.AutoCAD.DynamoNodes.ListBase
    {
        private const string OutputName = "Catchment Name";

        public ListCatchmentName() : base(OutputName) { }

        [JsonConstructor]
        public ListCatchmentName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        : base(OutputName, inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            // This is the same class-based lookup as for bridges, keyed on Catchment's runtime
            // class.
            var objectId = RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Catchment));
            ItemList = Selection.GetCivilObjectNames(objectId);
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

    [NodeName("Choose COGO Point Group Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.CogoPointGroup")]
    [NodeDescription("NODE_DESCRIPTION_COGO_POINT_GROUP_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListCogoPointGroupName : Autodesk.AutoCAD.DynamoNodes.ListBase
    {
        private const string OutputName = "COGO Point Group Name";

        public ListCogoPointGroupName() : base(OutputName) { }

        [JsonConstructor]
        public ListCogoPointGroupName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        : base(OutputName, inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            var doc = Autodesk.AutoCAD.DynamoNodes.Document.Current;
            // This is the same getter the point group node calls, fed here with Document.Current
            // instead of an input port.
            ItemList = CogoPointGroup.GetCogoPointGroups(doc).Select(x => x.Name).ToList();
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

    [NodeName("Choose Corridor Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Corridor")]
    [NodeDescription("NODE_DESCRIPTION_CORRIDOR_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListCorridorName : Autodesk.AutoCAD.DynamoNodes.ListBase
    {
        private const string OutputName = "Corridor Name";

        public ListCorridorName() : base(OutputName) { }

        [JsonConstructor]
        public ListCorridorName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        : base(OutputName, inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            // Corridor names are gathered by runtime class, the same way as bridges and
            // catchments.
            var objectId = RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Corridor));
            ItemList = Selection.GetCivilObjectNames(objectId);
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

    [NodeName("Choose Feature Line Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.FeatureLine")]
    [NodeDescription("NODE_DESCRIPTION_FEATURE_LINE_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListFeatureLineName : Autodesk.AutoCAD.DynamoNodes.ListBase
    {
        private const string OutputName = "Feature Line Name";

        public ListFeatureLineName() : base(OutputName) { }

        [JsonConstructor]
        public ListFeatureLineName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        : base(OutputName, inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            // Feature line names are gathered by the runtime class of FeatureLine.
            var objectId = RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.FeatureLine));
            ItemList = Selection.GetCivilObjectNames(objectId);
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

    [NodeName("Choose Pipe Network Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.PipeNetwork")]
    [NodeDescription("NODE_DESCRIPTION_PIPE_NETWORK_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListPipeNetworkName : Autodesk.AutoCAD.DynamoNodes.ListBase
    {
        private const string OutputName = "Pipe Network Name";

        public ListPipeNetworkName() : base(OutputName) { }

        [JsonConstructor]
        public ListPipeNetworkName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        : base(OutputName, inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            // The list follows the current document, as in the catchment group and point group
            // lists.
            var doc = Autodesk.AutoCAD.DynamoNodes.Document.Current;
            // The pipe network wrappers are projected to their names and sorted below in place.
            ItemList = PipeNetwork.GetPipeNetworks(doc).Select(x => x.Name).ToList();
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

    [NodeName("Choose Pressure Network Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.PressureNetwork")]
    [NodeDescription("NODE_DESCRIPTION_PRESSURE_NETWORK_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListPressureNetworkName : Autodesk.AutoCAD.DynamoNodes.ListBase
    {
        private const string OutputName = "Pressure Network Name";

        public ListPressureNetworkName() : base(OutputName) { }

        [JsonConstructor]
        public ListPressureNetworkName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        : base(OutputName, inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            var doc = Autodesk.AutoCAD.DynamoNodes.Document.Current;
            // Pressure networks use their own getter, separate from the pipe networks list above.
            ItemList = PressureNetwork.GetPressureNetworks(doc).Select(x => x.Name).ToList();
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

    [NodeName("Choose Site Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.Site")]
    [NodeDescription("NODE_DESCRIPTION_SITE_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListSiteName : Autodesk.AutoCAD.DynamoNodes.ListBase
    {
        private const string OutputName = "Site Name";

        public ListSiteName() : base(OutputName) { }

        [JsonConstructor]
        public ListSiteName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        : base(OutputName, inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            var doc = Autodesk.AutoCAD.DynamoNodes.Document.Current;
            // Site names are projected from the wrappers in the order they are returned and are
            // only sorted afterwards.
            ItemList = Site.GetSites(doc).Select(x => x.Name).ToList();
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

    [NodeName("Choose TIN Surface Name")]
    [NodeCategory("Civil3DNodes.Autodesk.Civil.DynamoNodes.TinSurface")]
    [NodeDescription("NODE_DESCRIPTION_TIN_SURFACE_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListTinSurfaceName : Autodesk.AutoCAD.DynamoNodes.ListBase
    {
        private const string OutputName = "TIN Surface Name";

        public ListTinSurfaceName() : base(OutputName) { }

        [JsonConstructor]
        public ListTinSurfaceName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        : base(OutputName, inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            // TIN surfaces are gathered by runtime class like the other class-based lists.
            var objectId = RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.TinSurface));
            ItemList = Selection.GetCivilObjectNames(objectId);
            ItemList.Sort();
            // The base method receives the rebuilt, sorted TIN surface names together with the
            // current selection.
            return base.PopulateItemsCore(currentSelection);
        }
    }
}
