// Stand-in for the visual-programming host's engine: a call in the output script, by name or by the method it names.
using System.Collections.Generic;
using System.Reflection;

namespace ProtoCore.AST.AssociativeAST
{
    public class FunctionCallNode : AssociativeNode
    {
        public AssociativeNode Function { get; set; }

        /// <summary>The class whose static member is called, by full name, when the call names one.</summary>
        public string ClassName { get; set; }

        /// <summary>The method called, when the call was built from a delegate.</summary>
        public MethodInfo Method { get; set; }

        public List<AssociativeNode> FormalArguments { get; set; } = new List<AssociativeNode>();

        public override string ToString() => (ClassName == null ? string.Empty : ClassName + ".") + Function + "(" + string.Join(", ", FormalArguments) + ")";
    }
}
