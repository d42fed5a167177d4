// Stand-in for the visual-programming host's engine: a literal of type string in the output script.
namespace ProtoCore.AST.AssociativeAST
{
    public class StringNode : AssociativeNode
    {
        public StringNode(string value)
        {
            Value = value;
        }

        public string Value { get; set; }

        public override string ToString() => """ + Value + """;
    }
}
