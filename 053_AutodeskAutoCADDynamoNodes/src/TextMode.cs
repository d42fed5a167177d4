/*
 * Supplies dropdown nodes whose single output is the chosen text alignment mode, turned into a
 * string. TextMode turns the current selection into an output AST assignment, and its two
 * subclasses only fill the item list with localized labels paired with AutoCADUtility mode values.
 * Both subclasses are marked deprecated and raise the same warning from each constructor, so nodes
 * placed fresh and nodes loaded from JSON both show it. Each PopulateItemsCore rebuilds the list
 * from scratch and returns SelectionState.Restore.
 */
using System.Collections.Generic;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using ProtoCore.AST.AssociativeAST;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public class TextMode : AcDropDownBase
    {
        public TextMode(string value) : base(value)
        {
            // Ports are registered only in this constructor, because the JSON constructor gets its
            // ports from the serialized inPorts and outPorts handed to the base.
            RegisterAllPorts();
        }

        /// <summary>
        /// Construct a text mode node.
        /// </summary>
        /// <param name="value">In - Text mode.</param>
        /// <param name="inPorts">Input ports</param>
        /// <param name="outPorts">Output ports</param>
        [JsonConstructor]
        public TextMode(string value, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(value, inPorts, outPorts)
        {

        }

        /// <exclude/>
        /// <summary>
        /// Get instruction argument for evaluation.
        /// </summary>
        /// <param name="inputAstNodes"></param>
        /// <returns>Argument</returns>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // An empty list gives a null output here instead of reaching Items[0] below, which
            // would throw on an empty list.
            if (Items.Count == 0)
            {
                return new[]
                {
                    AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode())
                };
            }

            StringNode argument;
            // A negative index means no item is selected, so the first item is used. For
            // HorizontalMode with SelectedIndex -1, the output is Items[0], the Left entry.
            if (SelectedIndex >= 0)
            {
                // Item is the stored mode value, not the localized label, so the output string
                // does not change with the UI language.
                argument = AstFactory.BuildStringNode(Items[SelectedIndex].Item.ToString());
            }
            else
            {
                //Node hasn't inited yet set to default.
                argument = AstFactory.BuildStringNode(Items[0].Item.ToString());
            }

            return new[]
            {
                AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), argument)
            };
        }
    }

    [NodeName("Text Horizontal Mode")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Text")]
    [NodeDescription("NODE_DESCRIPTION_TEXTMODE_HORIZONTAL", typeof(Resources.Resources))]
    [OutPortTypes("string")]
    [NodeDeprecated]
    [IsDesignScriptCompatible]
    public class HorizontalMode : TextMode
    {
        /// <summary>
        /// Both constructors pass this same value to the base, so fresh and deserialized nodes are
        /// built alike.
        /// </summary>
        private const string outputName = "Horizontal Mode";

        public HorizontalMode() : base(outputName)
        {
            // The warning names Text.ByContentsPoint and "Choose Text Justification" to fill the
            // resource's format placeholders.
            Warning(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_MULTI_AND, "Text.ByContentsPoint",
                "Choose Text Justification"), true);
        }

        /// <summary>
        /// Construct a horizontal mode node.
        /// </summary>
        /// <param name="inPorts">Input ports</param>
        /// <param name="outPorts">Output ports</param>
        [JsonConstructor]
        public HorizontalMode(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(outputName, inPorts, outPorts)
        {
            Warning(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_MULTI_AND, "Text.ByContentsPoint",
                "Choose Text Justification"), true);
        }

        protected override CoreNodeModels.DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // The list is cleared first so that each repopulation does not append a second copy of
            // the six entries.
            Items.Clear();
            // SelectedIndex is a position in Items, so the order of these Add calls fixes which
            // mode each index means. Reordering them would map an existing index to a different
            // mode. Left, at index 0, is the fallback when nothing is selected.
            Items.Add(new CoreNodeModels.DynamoDropDownItem(Resources.Resources.TEXT_HORIZONTAL_MODES_LEFT,
                AutoCADUtility.HorizontalModes.Left));
            Items.Add(new CoreNodeModels.DynamoDropDownItem(Resources.Resources.TEXT_HORIZONTAL_MODES_CENTER,
                AutoCADUtility.HorizontalModes.Center));
            Items.Add(new CoreNodeModels.DynamoDropDownItem(Resources.Resources.TEXT_HORIZONTAL_MODES_RIGHT,
                AutoCADUtility.HorizontalModes.Right));
            Items.Add(new CoreNodeModels.DynamoDropDownItem(Resources.Resources.TEXT_HORIZONTAL_MODES_ALIGN,
                AutoCADUtility.HorizontalModes.Align));
            Items.Add(new CoreNodeModels.DynamoDropDownItem(Resources.Resources.TEXT_HORIZONTAL_MODES_MIDDLE,
                AutoCADUtility.HorizontalModes.Middle));
            Items.Add(new CoreNodeModels.DynamoDropDownItem(Resources.Resources.TEXT_HORIZONTAL_MODES_FIT,
                AutoCADUtility.HorizontalModes.Fit));
            // Restore is returned after the list is rebuilt, instead of another SelectionState
            // value.
            return CoreNodeModels.DSDropDownBase.SelectionState.Restore;
        }
    }

    [NodeName("Text Vertical Mode")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Text")]
    [NodeDescription("NODE_DESCRIPTION_TEXTMODE_VERTICAL", typeof(Resources.Resources))]
    [OutPortTypes("string")]
    [NodeDeprecated]
    [IsDesignScriptCompatible]
    public class VerticalMode : TextMode
    {
        private const string outputName = "Vertical Mode";

        public VerticalMode() : base(outputName)
        {
            // The wording matches HorizontalMode, since both deprecated nodes point to the same
            // replacement.
            Warning(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_MULTI_AND, "Text.ByContentsPoint",
                "Choose Text Justification"), true);
        }

        /// <summary>
        /// Construct a vertical mode node.
        /// </summary>
        /// <param name="inPorts">Input ports</param>
        /// <param name="outPorts">Output ports</param>
        [JsonConstructor]
        public VerticalMode(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(outputName, inPorts, outPorts)
        {
            Warning(string.Format(Resources.Resources.DEPRECATE_LEVEL_2_MULTI_AND, "Text.ByContentsPoint",
                "Choose Text Justification"), true);
        }

        protected override CoreNodeModels.DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Clearing keeps repeated population from duplicating the three vertical entries.
            Items.Clear();
            // The indices run 0 to 2 here: Bottom, Middle, Top. Bottom is output when
            // SelectedIndex is negative.
            Items.Add(new CoreNodeModels.DynamoDropDownItem(Resources.Resources.TEXT_VERTICAL_MODES_BOTTOM,
                AutoCADUtility.VerticalModes.Bottom));
            Items.Add(new CoreNodeModels.DynamoDropDownItem(Resources.Resources.TEXT_VERTICAL_MODES_MIDDLE,
                AutoCADUtility.VerticalModes.Middle));
            Items.Add(new CoreNodeModels.DynamoDropDownItem(Resources.Resources.TEXT_VERTICAL_MODES_TOP,
                AutoCADUtility.VerticalModes.Top));
            // As in HorizontalMode, Restore is returned after the list is rebuilt.
            return CoreNodeModels.DSDropDownBase.SelectionState.Restore;
        }
    }
}
