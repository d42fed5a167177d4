/*
 * Offers a deprecated dropdown node with three vertical MText attachment choices, Bottom, Middle
 * and Top, each shown with localized text. Both constructors add a deprecation warning that points
 * to MText.ByContentsPoint and Choose MText Justification. MTextJustifyAttachments outputs the
 * selected item's value as a string, falling back to the first item when no index is selected.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DynamoNodes;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;


namespace Autodesk.AutoCAD.DynamoNodes
{
    [NodeDeprecated]
    [NodeName("MText Vertical Attachment")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.MText")]
    [NodeDescription("NODE_DESCRIPTION_MTEXT_ATTACHMENT_VERTICAL", typeof(Resources.Resources))]
    [OutPortTypes("string")]
    [IsDesignScriptCompatible]
    public class VerticalAttachment : MTextJustifyAttachments
    {
        private const string outputName = "Vertical Attachment";

        public VerticalAttachment() : base(outputName)
        {
            // Repeated in the JSON constructor so nodes loaded from a saved graph carry the same
            // warning.
            Warning(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_MULTI_AND, "MText.ByContentsPoint", "Choose MText Justification"), true);
        }

        /// <inheritdoc/>
        [JsonConstructor]
        public VerticalAttachment(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(outputName, inPorts, outPorts)
        {
            Warning(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_MULTI_AND, "MText.ByContentsPoint", "Choose MText Justification"), true);
        }


        /// <summary>
        /// The list is cleared before it is filled, so repeated calls never duplicate entries.
        /// Bottom comes first and so is the output when nothing is selected.
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            var text = Autodesk.AutoCAD.DynamoNodes.Resources.Resources.TEXT_VERTICAL_MODES_BOTTOM;
            var value = AutoCADUtility.VerticalModes.Bottom;
            Items.Add(new DynamoDropDownItem(text, value));

            text = Autodesk.AutoCAD.DynamoNodes.Resources.Resources.TEXT_VERTICAL_MODES_MIDDLE;
            value = AutoCADUtility.VerticalModes.Middle;
            Items.Add(new DynamoDropDownItem(text, value));

            text = Autodesk.AutoCAD.DynamoNodes.Resources.Resources.TEXT_VERTICAL_MODES_TOP;
            value = AutoCADUtility.VerticalModes.Top;
            Items.Add(new DynamoDropDownItem(text, value));

            // Done is returned rather than Restore, so currentSelection is not used here.
            return SelectionState.Done;
        }
    }
}
