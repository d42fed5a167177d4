using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DynamoNodes;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;


namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Dropdown over a plain text list where each entry serves as both display text and output
    /// value.
    /// </summary>
    [OutPortTypes("string")]
    [IsDesignScriptCompatible]
    public class ListBase : AcDropDownBase
    {
        public List<String> ItemList { get; set; }

        /// <summary>
        /// Use the WithOutput methods to create a new instance of this class if you want to add an output port.
        /// </summary>
        public ListBase(string outputName) : base(outputName)
        {
            // Ports are registered only in this constructor; the JSON constructor gets them from
            // the saved graph.
            RegisterAllPorts();
        }

        /// <inheritdoc/>
        [JsonConstructor]
        public ListBase(string outputName, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(outputName, inPorts, outPorts)
        {
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();
            // ItemList must be set before items are populated; duplicates in it become duplicate
            // dropdown entries.
            foreach (var item in ItemList)
            {
                var itemDName = item;
                var itemValue = item;
                Items.Add(new DynamoDropDownItem(itemDName, itemValue));
            }
            return SelectionState.Restore;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // If there are no Items in the dropdown or nothing is selected return a null Node.
            if (this.Items.Count == 0 ||this.SelectedIndex < 0)
            {
                // Assign a null node to the output variable.
                return new[]
                {
                    AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode())
                };
            }
            // SelectedIndex is known to be in range here because the guard above returned for
            // negative indexes and empty lists.
            var outputValue =
                this.Items[this.SelectedIndex].Item.ToString();

            // Build the string node from the stored value
            var outputNode = AstFactory.BuildStringNode(outputValue);

            return new[]
            {
                // Assign the "outputNode" to the output variable.
                AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), outputNode)
            };
        }
    }
}
