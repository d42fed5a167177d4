// Stand-in for the visual-programming host's engine: a literal of type long in the output script.
namespace ProtoCore.AST.AssociativeAST
{
    public class IntNode : AssociativeNode
    {
        public IntNode(long value)
        {
            Value = value;
        }

        public long Value { get; set; }

        public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
