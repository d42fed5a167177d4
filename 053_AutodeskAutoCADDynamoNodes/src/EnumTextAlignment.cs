/*
 * Dropdown node for single-line text justification, built the same way as the MText justification
 * node but taking its choices from Text.DbTextJustification.
 */
using System.Collections.Generic;
using Dynamo.Graph;
using Dynamo.Graph.Nodes;
using CoreNodeModels;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// A node that allows the user to select a text justification from a dropdown menu.
    /// </summary>
    [NodeName("Choose Text Justification")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Text")]
    [NodeDescription("NODE_DESCRIPTION_TEXT_JUSTIFICATION", typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources))]
    [IsDesignScriptCompatible]
    public class EnumTextAlignment : EnumBase
    {
        private const string OutputName = "Justification";

        public EnumTextAlignment() : base(OutputName)
        {
        }

        /// <summary>
        /// Loading path for saved graphs; unlike a new node, this one reuses the existing ports.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public EnumTextAlignment(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Must come before the base call so EnumBase works from this dictionary when it
            // rebuilds the items.
            EnumDictionary = Text.DbTextJustification;
            return base.PopulateItemsCore(currentSelection);
        }
    }
}
