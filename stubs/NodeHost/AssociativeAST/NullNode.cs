// Stand-in for the visual-programming host's engine: the null literal in the output script.
namespace ProtoCore.AST.AssociativeAST
{
    public class NullNode : AssociativeNode
    {
        public override string ToString() => "null";
    }
}
