// Stand-in for the visual-programming host's engine: a node of the output script a node model builds.
namespace ProtoCore.AST.AssociativeAST
{
    public abstract class AssociativeNode
    {
    }
}
