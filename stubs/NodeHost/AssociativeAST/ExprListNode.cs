// Stand-in for the visual-programming host's engine: a list literal in the output script.
using System.Collections.Generic;

namespace ProtoCore.AST.AssociativeAST
{
    public class ExprListNode : AssociativeNode
    {
        public List<AssociativeNode> Exprs { get; set; } = new List<AssociativeNode>();

        public override string ToString() => "[" + string.Join(", ", Exprs) + "]";
    }
}
