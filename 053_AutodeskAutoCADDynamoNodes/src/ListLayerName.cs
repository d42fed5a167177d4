using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DynamoNodes.Resources;

using CoreNodeModels;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Node Model for Displaying List of Layer Name in DropDown
    /// </summary>
    [NodeName("Choose Layer Name")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Layer")]
    [NodeDescription("NODE_DESCRIPTION_LAYER_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListLayerName : ListBase
    {
        #region private constants

        /// <summary>
        /// Output port name, passed to ListBase.
        /// </summary>
        private const string OutputName = "Layer Name";

        #endregion

        #region public constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ListLayerName() : base(OutputName) { }

        /// <summary>
        /// Json constructor
        /// </summary>
        /// <param name="inPorts">IEnumerable for Input <see cref="PortModel"/> </param>
        /// <param name="outPorts">IEnumerable for Output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public ListLayerName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        #endregion

        #region overridden methods

        /// <summary>
        /// List of items that populate the dropdown node UI
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Layers are read from the current document and reduced to their names.
            ItemList = Layer.GetLayers(Document.Current).Select(x => x.Name).ToList();

            // Sorted before the base call so that selection matching works on the displayed order.
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }

        #endregion
    }
}
