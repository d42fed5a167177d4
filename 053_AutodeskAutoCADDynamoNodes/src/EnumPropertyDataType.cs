/*
 * Dropdown node for property data types: it takes its choices from
 * PropertySetDefinition.PropertyDataTypes and otherwise relies on EnumBase.
 */
using System.Collections.Generic;
using Dynamo.Graph;
using Dynamo.Graph.Nodes;
using CoreNodeModels;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [NodeName("Choose Property Data Type")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.PropertySetDefinition")]
    [NodeDescription("NODE_DESCRIPTION_DATA_TYPE", typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumPropertyDataType : EnumBase
    {
        /// <summary>
        /// Output port name, passed to EnumBase by both constructors.
        /// </summary>
        private const string OutputName = "Data Type";

        public EnumPropertyDataType() : base(OutputName)
        {
        }

        /// <summary>
        /// Deserialization path: the ports from the saved graph are handed to EnumBase unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public EnumPropertyDataType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Assigned first so EnumBase.PopulateItemsCore sees this dictionary when it runs.
            EnumDictionary = PropertySetDefinition.PropertyDataTypes;
            return base.PopulateItemsCore(currentSelection);
        }
    }
}
