// Stand-in for the visual-programming host's engine: a literal of type double in the output script.
namespace ProtoCore.AST.AssociativeAST
{
    public class DoubleNode : AssociativeNode
    {
        public DoubleNode(double value)
        {
            Value = value;
        }

        public double Value { get; set; }

        public override string ToString() => Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
    }
}
