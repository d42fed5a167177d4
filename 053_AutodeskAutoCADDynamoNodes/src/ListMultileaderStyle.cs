using System.Collections.Generic;

using Autodesk.AutoCAD.DynamoNodes.Resources;

using CoreNodeModels;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Node Model for Displaying List of Multileader Styles in DropDown
    /// </summary>
    [NodeName("Choose Multileader Style")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Multileader")]
    [NodeDescription("NODE_DESCRIPTION_MULTILEADER_STYLE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListMultileaderStyle : ListBase
    {
        #region private constants

        /// <summary>
        /// Output port name, passed to ListBase.
        /// </summary>
        private const string OutputName = "Multileader Style";

        #endregion

        #region public constructors

        /// <summary>
        /// Detault constructor
        /// </summary>
        public ListMultileaderStyle() : base(OutputName) { }

        /// <summary>
        /// Json constructor
        /// </summary>
        /// <param name="inPorts">IEnumerable for Input <see cref="PortModel"/> </param>
        /// <param name="outPorts">IEnumerable for Output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public ListMultileaderStyle(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }
        #endregion

        #region overridden methods

        /// <summary>
        /// List of items that populate the dropdown node UI
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // ItemList is a copy of the current document's list, which the sort below reorders.
            ItemList = new List<string>(Document.Current.MultileaderStyles);

            // Sorted before the base call so that selection matching works on the displayed order.
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }

        #endregion
    }
}
