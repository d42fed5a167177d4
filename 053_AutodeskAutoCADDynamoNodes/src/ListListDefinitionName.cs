using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DynamoNodes.Resources;

using CoreNodeModels;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Node Model for Displaying List of List Definition Names in DropDown[
    /// </summary>
    [NodeName("Choose List Definition Name")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.ListDefinition")]
    [NodeDescription("NODE_DESCRIPTION_LIST_DEFINITION", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListListDefinitionName : ListBase
    {
        #region private constants

        /// <summary>
        /// Output port name, passed to ListBase.
        /// </summary>
        private const string OutputName = "List Definition";

        #endregion

        #region public constructors

        /// <summary>
        /// Defalut constructor
        /// </summary>
        public ListListDefinitionName() : base(OutputName) { }

        /// <summary>
        /// Json constructor
        /// </summary>
        /// <param name="inPorts">IEnumerable for Input <see cref="PortModel"/> </param>
        /// <param name="outPorts">IEnumerable for Output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public ListListDefinitionName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }
        #endregion

        #region overridden methods

        /// <summary>
        /// List of items that populate the dropdown node UI
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // List definitions are reduced to their names, so the output is a string.
            ItemList = ListDefinition.GetListDefinitions(Document.Current).Select(x => x.Name).ToList();

            // Sorted before the base call so that selection matching works on the displayed order.
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }

        #endregion
    }
}
