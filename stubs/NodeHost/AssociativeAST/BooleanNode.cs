// Stand-in for the visual-programming host's engine: a literal of type bool in the output script.
namespace ProtoCore.AST.AssociativeAST
{
    public class BooleanNode : AssociativeNode
    {
        public BooleanNode(bool value)
        {
            Value = value;
        }

        public bool Value { get; set; }

        public override string ToString() => Value ? "true" : "false";
    }
}
