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
    /// Node that lists the pond storage calculation methods from a fixed dictionary, independent of
    /// the drawing contents.
    /// </summary>
    [NodeName("Choose Storage Calculation Method")]
    [NodeCategory(Constants.CATEGORY_DRAINAGE_DESIGN_POND)]
    [NodeDescription("NODE_DESCRIPTION_STORAGE_CALCULATION_METHOD", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class DropdownStorageCalculationMethod : EnumBase
    {
        /// <summary>
        /// Both constructors use this one name, so the output port stays the same after a save and
        /// reload.
        /// </summary>
        private const string OutputName = "Storage Calculation Method";

        /// <summary>
        /// Dropdown node that provides a dropdown list of pond storage calculation methods
        /// </summary>
        public DropdownStorageCalculationMethod() : base(OutputName) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DropdownStorageCalculationMethod"/> class from Json
        /// </summary>
        /// <param name="inPorts">Corresponding input <see cref="PortModel"/> </param>
        /// <param name="outPorts">Corresponding output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public DropdownStorageCalculationMethod(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        /// <summary>
        /// EnumDictionary must be set before the base call, since the base builds the dropdown
        /// items from it.
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // No sorting is done, so items appear in the dictionary's order.
            EnumDictionary = Pond.StorageCalculationMethodDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

}
