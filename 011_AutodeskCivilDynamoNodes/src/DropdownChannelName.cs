using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Node that lists the names of all channels in the open drawing, sorted, so the user can pick
    /// one.
    /// </summary>
    [NodeName("Choose Channel Name")]
    [NodeCategory(Constants.CATEGORY_DRAINAGE_DESIGN_CHANNEL)]
    [NodeDescription("NODE_DESCRIPTION_CHANNEL_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class DropdownChannelName : ListBase
    {
        /// <summary>
        /// Both constructors pass this name to the base, so nodes created new and nodes loaded from
        /// JSON get the same output port name.
        /// </summary>
        private const string OutputName = "Channel Name";

        /// <summary>
        /// Dropdown node that provides a dropdown list of all channel names
        /// </summary>
        public DropdownChannelName() : base(OutputName) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DropdownChannelName"/> class from Json
        /// </summary>
        /// <param name="inPorts">Corresponding input <see cref="PortModel"/> </param>
        /// <param name="outPorts">Corresponding output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public DropdownChannelName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        /// <summary>
        /// The list is rebuilt from the drawing each time the items are populated, so channels
        /// added or renamed since the last population show up.
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Assign the list before the base call, because the base builds the selection state
            // from ItemList.
            ItemList = Selection.GetCivilObjectNames(RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Channel)));
            // The list is sorted in place with the default string comparer, so the order does not
            // depend on drawing order.
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

}
