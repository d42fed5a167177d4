using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DynamoNodes.Resources;

using CoreNodeModels;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Node Model for Displaying List of Block Name in DropDown
    /// </summary>
    [NodeName("Choose Block Name")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Block")]
    [NodeDescription("NODE_DESCRIPTION_BLOCK_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListBlockName : ListBase
    {
        #region private constants

        /// <summary>
        /// Output port name, passed to ListBase.
        /// </summary>
        private const string OutputName = "Block Name";

        #endregion

        #region public constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ListBlockName() : base(OutputName) { }

        /// <summary>
        /// Json constructor
        /// </summary>
        /// <param name="inPorts">IEnumerable for Input <see cref="PortModel"/> </param>
        /// <param name="outPorts">IEnumerable for Output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public ListBlockName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        #endregion

        #region overridden methods

        /// <summary>
        /// List of items that populate the dropdown node UI
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Only block names are kept, so the node outputs a string rather than a block object.
            ItemList = Block.GetBlocks(Document.Current).Select(x => x.Name).ToList();

            // Sorted before the base call so the drop-down shows names alphabetically and the
            // selection is matched against the sorted list.
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }

        #endregion
    }
}
