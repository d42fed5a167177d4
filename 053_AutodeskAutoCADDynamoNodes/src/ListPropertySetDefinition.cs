using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DynamoNodes.Resources;

using CoreNodeModels;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Node Model for Displaying List of Property Set Definition Names in DropDown[
    /// </summary>
    [NodeName("Choose Property Set Definition Name")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.PropertySetDefinition")]
    [NodeDescription("NODE_DESCRIPTION_PROPERTY_SET_DEFINITION", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListPropertySetDefinition : ListBase
    {
        #region private constants

        /// <summary>
        /// Output port name, passed to ListBase.
        /// </summary>
        private const string OutputName = "Property Set Definition Name";

        #endregion

        #region public constructors

        /// <summary>
        /// Detault constructor
        /// </summary>
        public ListPropertySetDefinition() : base(OutputName) { }

        /// <summary>
        /// Json constructor
        /// </summary>
        /// <param name="inPorts">IEnumerable for Input <see cref="PortModel"/> </param>
        /// <param name="outPorts">IEnumerable for Output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public ListPropertySetDefinition(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }
        #endregion

        #region overridden methods

        /// <summary>
        /// List of items that populate the dropdown node UI
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Property set definitions are reduced to their names, so the output is a string.
            ItemList = PropertySetDefinition.GetPropertySetDefinitions(Document.Current).Select(x => x.Name).ToList();

            // Sorted before the base call so that selection matching works on the displayed order.
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }

        #endregion
    }
}
