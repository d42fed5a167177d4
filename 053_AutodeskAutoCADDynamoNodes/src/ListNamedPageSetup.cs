using System.Collections.Generic;

using Autodesk.AutoCAD.DynamoNodes.Resources;

using CoreNodeModels;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Node Model for Displaying List of Named Page Setups in DropDown
    /// </summary>
    [NodeName("Choose Named Page Setup")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Layout")]
    [NodeDescription("NODE_DESCRIPTION_NAMED_PAGE_SETUP", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListNamedPageSetup : ListBase
    {
        #region private constants

        /// <summary>
        /// Output port name, passed to ListBase.
        /// </summary>
        private const string OutputName = "Named Page Setup";

        #endregion

        #region public constructors

        /// <summary>
        /// Defalut constructor
        /// </summary>
        public ListNamedPageSetup() : base(OutputName) { }

        /// <summary>
        /// Json constructor
        /// </summary>
        /// <param name="inPorts">IEnumerable for Input <see cref="PortModel"/> </param>
        /// <param name="outPorts">IEnumerable for Output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public ListNamedPageSetup(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }
        #endregion

        #region overridden methods

        /// <summary>
        /// List of items that populate the dropdown node UI
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Page setups come from Layout, not from the current document object.
            ItemList = new List<string>(Layout.PageSetups);

            // Sorted before the base call so that selection matching works on the displayed order.
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }

        #endregion
    }
}
