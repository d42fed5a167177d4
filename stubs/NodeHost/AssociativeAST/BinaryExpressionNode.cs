// Stand-in for the visual-programming host's engine: an assignment or operation of two script nodes.
using ProtoCore.DSASM;

namespace ProtoCore.AST.AssociativeAST
{
    public class BinaryExpressionNode : AssociativeNode
    {
        public BinaryExpressionNode(AssociativeNode left, AssociativeNode right, Operator optr = Operator.assign)
        {
            LeftNode = left;
            RightNode = right;
            Optr = optr;
        }

        public AssociativeNode LeftNode { get; set; }

        public AssociativeNode RightNode { get; set; }

        public Operator Optr { get; set; }

        public override string ToString() => LeftNode + (Optr == Operator.assign ? " = " : " " + Optr + " ") + RightNode;
    }
}
