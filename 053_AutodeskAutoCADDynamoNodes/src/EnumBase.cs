using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Autodesk.AutoCAD.DynamoNodes;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;


namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Base class for enum dropdown nodes. Uses an ImmutableDictionary to store a mapping from enum values to display strings.
    /// The display strings are used for the dropdown items, and the enum values are used for selection.
    /// The selected enum value is converted to its underlying string representation for use in the AST.
    /// This allows the dropdown to present user-friendly text while still producing a string value usable in node logic.
    /// </summary>
    [OutPortTypes("string")]
    [IsDesignScriptCompatible]
    public class EnumBase : AcDropDownBase
    {
        /// <summary>
        /// Stores the mapping between enum values and their display strings.
        /// The display string is shown in the dropdown UI.
        /// The enum value itself is what gets converted into the output string.
        /// </summary>
        public ImmutableDictionary<object, String> EnumDictionary { get; set; }

        /// <summary>
        /// Use the WithOutput methods to create a new instance of this class if you want to add an output port.
        /// </summary>
        public EnumBase(string outputName) : base(outputName)
        {
            // Ports are registered only here; the JSON constructor receives its ports from the
            // saved graph, so registering them there too would duplicate them.
            RegisterAllPorts();
        }

        /// <inheritdoc/>
        [JsonConstructor]
        public EnumBase(string outputName, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(outputName, inPorts, outPorts)
        {
        }

        /// <summary>
        /// Populates the dropdown UI with all enum values from the dictionary.
        /// The display string is used as the dropdown text,
        /// while the enum value is used as the item token.
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Clearing first keeps repeated populate calls from appending the same entries again.
            Items.Clear();

            // Iterate through the enum dictionary and add each value/display pair
            // to the dropdown items list.
            foreach (var enumValue in EnumDictionary)
            {
                // Display string shown in the dropdown
                string itemDisplay = enumValue.Value;
                // Enum value stored as the item token
                string itemValue = enumValue.Key.ToString();
                // The key's ToString becomes the item token, so the output string is the enum
                // member name, not the display text; renaming a member changes the output.
                Items.Add(new DynamoDropDownItem(itemDisplay, itemValue));
            }

            // Done is returned whatever currentSelection was, and an empty EnumDictionary leaves
            // Items empty, which BuildOutputAst turns into a null output.
            return SelectionState.Done;
        }

        /// <summary>
        /// Builds the output AST by assigning the selected enum value as a string.
        /// The stored enum value is converted to its underlying string representation.
        /// If no item is selected, the output is set to null.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Handle cases where no dropdown items exist or nothing is selected.
            if (this.Items.Count == 0 || this.SelectedIndex < 0)
            {
                // A negative SelectedIndex would throw when indexing Items, so both empty and
                // unselected states yield null instead.
                return new[]
                {
                    AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode())
                };
            }

            // Retrieve the selected enum value from the dropdown items and convert it to string.
            string outputValue = this.Items[this.SelectedIndex].Item.ToString();
            // The output is always a string literal, matching the string out-port type.
            var outputNode = AstFactory.BuildStringNode(outputValue);

            // Assign the resulting string to the node's output variable.
            return new[]
            {
                AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), outputNode)
            };
        }
    }
}
