/*
 * Offers a fixed set of six value operators in a dropdown and compiles the chosen one into a
 * string on the single output. PopulateItemsCore rebuilds Items on every call. BuildOutputAst
 * reads Items and SelectedIndex, so its output reflects whatever list was last populated.
 */
using System.Collections.Generic;

using static Autodesk.AutoCAD.DynamoNodes.AutoCADUtility;
using Autodesk.AutoCAD.DynamoNodes.Resources;

using CoreNodeModels;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using ProtoCore.AST.AssociativeAST;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [NodeName("Choose Value Operator")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Objects")]
    [NodeDescription("NODE_DESCRIPTION_VALUE_OPERATORS", typeof(Resources.Resources))]
    [OutPortTypes("string")]
    [IsDesignScriptCompatible]
    public class ValueOperators : AcDropDownBase
    {
        #region private constants

        private const string outputName = "Value Operator";

        #endregion

        #region public constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ValueOperators() : base(outputName)
        {
            // Only the default constructor registers ports; the JSON constructor passes the ports
            // it receives to the base.
            RegisterAllPorts();
        }

        /// <summary>
        /// Json constructor
        /// </summary>
        /// <param name="inPorts">IEnumerable for Input <see cref="PortModel"/> </param>
        /// <param name="outPorts">IEnumerable for Output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public ValueOperators(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(outputName, inPorts, outPorts)
        {
        }

        #endregion

        #region overridden methods

        /// <summary>
        /// List of items that populate the dropdown node UI
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Clearing first keeps repeated population calls from appending a second copy of each
            // operator.
            Items.Clear();
            // For the first five entries, the display text and the item value are the same
            // operator constant.
            Items.Add(new DynamoDropDownItem(AutoCADUtility.ValueOperators.Equal, AutoCADUtility.ValueOperators.Equal));
            Items.Add(new DynamoDropDownItem(AutoCADUtility.ValueOperators.GreaterThan, AutoCADUtility.ValueOperators.GreaterThan));
            Items.Add(new DynamoDropDownItem(AutoCADUtility.ValueOperators.GreaterThanOrEqual, AutoCADUtility.ValueOperators.GreaterThanOrEqual));
            Items.Add(new DynamoDropDownItem(AutoCADUtility.ValueOperators.LessThan, AutoCADUtility.ValueOperators.LessThan));
            Items.Add(new DynamoDropDownItem(AutoCADUtility.ValueOperators.LessThanOrEqual, AutoCADUtility.ValueOperators.LessThanOrEqual));
            // Contains shows localized resource text but stores the constant as its item, so the
            // output stays the same in every language.
            Items.Add(new DynamoDropDownItem(Resources.Resources.VALUE_OPERATORS_CONTAINS, AutoCADUtility.ValueOperators.Contains));

            // Returns Done without calling the base, so currentSelection is not used here.
            return DSDropDownBase.SelectionState.Done;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // With no items or no selection (a SelectedIndex of -1, for example), output 0 is
            // assigned null instead of a string.
            if (Items.Count == 0 || SelectedIndex < 0)
                return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode()) };

            StringNode nameNode;
            if (SelectedIndex >= 0)
            {
                // The output uses the item value, not the display text; selecting index 5 emits
                // the Contains constant.
                nameNode = AstFactory.BuildStringNode(Items[SelectedIndex].Item.ToString());
            }
            else
            {
                nameNode = AstFactory.BuildStringNode(Items[0].Item.ToString());
            }
            var assign = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), nameNode);
            return new[] { assign };
        }

        #endregion
    }
}
