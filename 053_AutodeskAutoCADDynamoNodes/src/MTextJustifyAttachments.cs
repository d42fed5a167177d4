using System.Collections.Generic;
using Autodesk.AutoCAD.DynamoNodes;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;


namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Dropdown base for the deprecated text attachment nodes; unlike the other dropdowns it never
    /// outputs null when items exist.
    /// </summary>
    public abstract class MTextJustifyAttachments : AcDropDownBase
    {
        /// <summary>
        /// Use the WithOutput methods to create a new instance of this class if you want to add an output port.
        /// </summary>
        public MTextJustifyAttachments(string value) : base(value)
        {
            RegisterAllPorts();
        }

        /// <inheritdoc/>
        [JsonConstructor]
        public MTextJustifyAttachments(string value, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(value, inPorts, outPorts)
        {
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // If there are no Items in the dropdown return a null Node.
            if (this.Items.Count == 0)
            {
                // Assign a null node to the output variable.
                return new[]
                {
                    AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode())
                };
            }

            // With no selection the first item is used, so a fresh node outputs its first choice
            // instead of null.
            var outputNode = SelectedIndex >= 0
                ? AstFactory.BuildStringNode(this.Items[SelectedIndex].Item.ToString())
                : AstFactory.BuildStringNode(this.Items[0].Item.ToString());

            return new[]
            {
                // Assign the "outputNode" to the output variable.
                AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), outputNode)
            };
        }
    }
}
