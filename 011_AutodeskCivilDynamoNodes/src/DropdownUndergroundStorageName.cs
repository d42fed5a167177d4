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
    /// Node that lists the names of all underground storages in the open drawing, sorted, for
    /// selection.
    /// </summary>
    [NodeName("Choose Underground Storage Name")]
    [NodeCategory(Constants.CATEGORY_DRAINAGE_DESIGN_UNDERGROUND_STORAGE)]
    [NodeDescription("NODE_DESCRIPTION_UNDERGROUND_STORAGE_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class DropdownUndergroundStorageName : ListBase
    {
        /// <summary>
        /// Both constructors pass this name, so new nodes and nodes loaded from JSON keep the same
        /// output port name.
        /// </summary>
        private const string OutputName = "Underground Storage Name";

        /// <summary>
        /// Dropdown node that provides a dropdown list of all underground storage names
        /// </summary>
        public DropdownUndergroundStorageName() : base(OutputName) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DropdownUndergroundStorageName"/> class from Json
        /// </summary>
        /// <param name="inPorts">Corresponding input <see cref="PortModel"/> </param>
        /// <param name="outPorts">Corresponding output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public DropdownUndergroundStorageName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        /// <summary>
        /// The names are reread from the drawing on each population, so the list reflects the
        /// current drawing.
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Assign ItemList before the base call, which builds the selection state from it.
            ItemList = Selection.GetCivilObjectNames(RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.UndergroundStorage)));
            // Sorting in place makes the order alphabetical instead of following drawing order.
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

}
