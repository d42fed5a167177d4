/*
 * Dropdown node for MText justification: it fills EnumBase's dictionary with
 * MText.MTextJustification and leaves building the items and the output to EnumBase.
 */
using System.Collections.Generic;
using Dynamo.Graph;
using Dynamo.Graph.Nodes;
using CoreNodeModels;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// A node that allows the user to select a MText justification from a dropdown menu.
    /// </summary>
    [NodeName("Choose MText Justification")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.MText")]
    [NodeDescription("NODE_DESCRIPTION_MTEXT_JUSTIFICATION", typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumMTextAlignment : EnumBase
    {
        private const string OutputName = "Justification";

        public EnumMTextAlignment() : base(OutputName)
        {
        }

        /// <summary>
        /// Used when loading a saved graph; the saved ports are passed through instead of being
        /// created.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public EnumMTextAlignment(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Assigned before the base call so the dictionary is already in place when
            // EnumBase.PopulateItemsCore runs; it is reassigned on every repopulation.
            EnumDictionary = MText.MTextJustification;
            return base.PopulateItemsCore(currentSelection);
        }
    }
}
