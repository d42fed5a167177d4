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
    /// Node that lists the names of all ponds in the open drawing, sorted, so the user can pick
    /// one.
    /// </summary>
    [NodeName("Choose Pond Name")]
    [NodeCategory(Constants.CATEGORY_DRAINAGE_DESIGN_POND)]
    [NodeDescription("NODE_DESCRIPTION_POND_NAME", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class DropdownPondName : ListBase
    {
        /// <summary>
        /// Both constructors pass this name, so new nodes and nodes loaded from JSON expose the
        /// same output port.
        /// </summary>
        private const string OutputName = "Pond Name";

        /// <summary>
        /// Dropdown node that provides a dropdown list of all pond names
        /// </summary>
        public DropdownPondName() : base(OutputName) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DropdownPondName"/> class from Json
        /// </summary>
        /// <param name="inPorts">Corresponding input <see cref="PortModel"/> </param>
        /// <param name="outPorts">Corresponding output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public DropdownPondName(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        /// <summary>
        /// Pond names are reread from the drawing on every population, so the list follows edits to
        /// the drawing.
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Set ItemList before calling the base, which builds the selection from it.
            ItemList = Selection.GetCivilObjectNames(RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Pond)));
            // Sorting in place gives a stable alphabetical order whatever order the drawing
            // returns.
            ItemList.Sort();
            return base.PopulateItemsCore(currentSelection);
        }
    }

}
