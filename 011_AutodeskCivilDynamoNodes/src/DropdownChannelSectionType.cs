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
    /// Node that lists channel section types from a fixed dictionary rather than from objects in
    /// the drawing.
    /// </summary>
    [NodeName("Choose Channel Section Type")]
    [NodeCategory(Constants.CATEGORY_DRAINAGE_DESIGN_CHANNEL)]
    [NodeDescription("NODE_DESCRIPTION_CHANNEL_SECTION_TYPE", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class DropdownChannelSectionType : EnumBase
    {
        /// <summary>
        /// The same name is passed by both constructors, so the output port matches for new nodes
        /// and for nodes loaded from JSON.
        /// </summary>
        private const string OutputName = "Section Type";

        /// <summary>
        /// Dropdown node that provides a dropdown list of channel section types
        /// </summary>
        public DropdownChannelSectionType() : base(OutputName) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DropdownChannelSectionType"/> class from Json
        /// </summary>
        /// <param name="inPorts">Corresponding input <see cref="PortModel"/> </param>
        /// <param name="outPorts">Corresponding output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public DropdownChannelSectionType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        /// <summary>
        /// The dictionary must be assigned before the base call, because the base reads
        /// EnumDictionary to build the items.
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // The dictionary's own order is kept and no sort is applied here.
            EnumDictionary = ChannelSection.ChannelSectionTypeDictionary;
            return base.PopulateItemsCore(currentSelection);
        }
    }

}
