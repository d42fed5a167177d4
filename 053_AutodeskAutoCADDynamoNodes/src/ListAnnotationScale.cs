using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes.Resources;

using CoreNodeModels;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Node Model for Displaying List of Annotation Scale in DropDown
    /// </summary>
    [NodeName("Choose Annotation Scale")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Viewport")]
    [NodeDescription("NODE_DESCRIPTION_ANNOTATION_SCALE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListAnnotationScale : ListBase
    {
        #region private constants

        /// <summary>
        /// Output port name, passed to ListBase.
        /// </summary>
        private const string OutputName = "Annotation Scale";

        #endregion

        #region public constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ListAnnotationScale() : base(OutputName) { }

        /// <summary>
        /// Json constructor
        /// </summary>
        /// <param name="inPorts">IEnumerable for Input <see cref="PortModel"/> </param>
        /// <param name="outPorts">IEnumerable for Output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public ListAnnotationScale(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        #endregion

        #region overridden methods

        /// <summary>
        /// List of items that populate the dropdown node UI
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Names are kept in the order GetAnnotationScales returns them; unlike the other lists
            // this one is not sorted. The base call then applies currentSelection to the new list.
            ItemList = Viewport.GetAnnotationScales().Select(x => x.Name).ToList();
            return base.PopulateItemsCore(currentSelection);
        }

        #endregion
    }
}
