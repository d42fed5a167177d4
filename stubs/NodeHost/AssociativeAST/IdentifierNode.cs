// Stand-in for the visual-programming host's engine: a name in the output script (a variable or a function).
namespace ProtoCore.AST.AssociativeAST
{
    public class IdentifierNode : AssociativeNode
    {
        public IdentifierNode()
        {
        }

        public IdentifierNode(string identName)
        {
            Value = identName;
            Name = identName;
        }

        public string Value { get; set; }

        public string Name { get; set; }

        public override string ToString() => Value;
    }
}
