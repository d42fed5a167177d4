// Stand-in for the visual-programming host: what a node model declares for one of its ports.
using ProtoCore.AST.AssociativeAST;

namespace Dynamo.Graph.Nodes
{
    public class PortData
    {
        public PortData(string name, string toolTip) : this(name, toolTip, null)
        {
        }

        public PortData(string name, string toolTip, AssociativeNode defaultValue)
        {
            Name = name;
            ToolTipString = toolTip;
            DefaultValue = defaultValue;
        }

        public string Name { get; set; }

        public string ToolTipString { get; set; }

        public AssociativeNode DefaultValue { get; set; }
    }
}
