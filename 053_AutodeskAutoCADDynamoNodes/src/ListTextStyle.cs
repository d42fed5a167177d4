using System.Collections.Generic;

using Autodesk.AutoCAD.DynamoNodes.Resources;

using CoreNodeModels;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Node Model for Displaying List of Text Styles in DropDown
    /// </summary>
    [NodeName("Choose Text Style")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Annotation")]
    [NodeDescription("NODE_DESCRIPTION_TEXT_STYLE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListTextStyle : ListBase
    {
        #region private constants

        /// <summary>
        /// Output port name, passed to ListBase.
        /// </summary>
        private const string OutputName = "Text Style";

        #endregion

        #region public constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ListTextStyle() : base(OutputName) { }

        /// <summary>
        /// Json constructor
        /// </summary>
        /// <param name="inPorts">IEnumerable for Input <see cref="PortModel"/> </param>
        /// <param name="outPorts">IEnumerable for Output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public ListTextStyle(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        #endregion

        #region overridden methods

        /// <summary>
        /// List of items that populate the dropdown node UI
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // ItemList is a copy of the current document's list, which the sort below reorders.
            ItemList = new List<string>(Document.Current.TextStyles);

            // Sorted before the base call so that selection matching works on the displayed order.
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }

        #endregion
    }
}
