// Stand-in for the visual-programming host's engine: builds the script nodes a node model's output is made of.
using System;
using System.Collections.Generic;
using ProtoCore.DSASM;

namespace ProtoCore.AST.AssociativeAST
{
    public static class AstFactory
    {
        public static IdentifierNode BuildIdentifier(string name) => new IdentifierNode(name);

        public static StringNode BuildStringNode(string str) => new StringNode(str);

        public static DoubleNode BuildDoubleNode(double value) => new DoubleNode(value);

        public static IntNode BuildIntNode(long value) => new IntNode(value);

        public static BooleanNode BuildBooleanNode(bool value) => new BooleanNode(value);

        public static NullNode BuildNullNode() => new NullNode();

        public static ExprListNode BuildExprList(List<AssociativeNode> nodes) => new ExprListNode { Exprs = nodes ?? new List<AssociativeNode>() };

        public static ExprListNode BuildExprList(IEnumerable<AssociativeNode> nodes) => BuildExprList(new List<AssociativeNode>(nodes ?? new AssociativeNode[0]));

        public static BinaryExpressionNode BuildAssignment(AssociativeNode lhs, AssociativeNode rhs) => new BinaryExpressionNode(lhs, rhs, Operator.assign);

        public static BinaryExpressionNode BuildBinaryExpression(AssociativeNode lhs, AssociativeNode rhs, Operator op) => new BinaryExpressionNode(lhs, rhs, op);

        public static FunctionCallNode BuildFunctionCall(string functionName, List<AssociativeNode> arguments) =>
            new FunctionCallNode { Function = BuildIdentifier(functionName), FormalArguments = arguments ?? new List<AssociativeNode>() };

        public static FunctionCallNode BuildFunctionCall(string className, string functionName, List<AssociativeNode> arguments) =>
            new FunctionCallNode { ClassName = className, Function = BuildIdentifier(functionName), FormalArguments = arguments ?? new List<AssociativeNode>() };

        public static FunctionCallNode BuildFunctionCall<TResult>(Func<TResult> func, List<AssociativeNode> arguments) => FromDelegate(func, arguments);

        public static FunctionCallNode BuildFunctionCall<T, TResult>(Func<T, TResult> func, List<AssociativeNode> arguments) => FromDelegate(func, arguments);

        public static FunctionCallNode BuildFunctionCall<T1, T2, TResult>(Func<T1, T2, TResult> func, List<AssociativeNode> arguments) => FromDelegate(func, arguments);

        public static FunctionCallNode BuildFunctionCall<T1, T2, T3, TResult>(Func<T1, T2, T3, TResult> func, List<AssociativeNode> arguments) => FromDelegate(func, arguments);

        public static FunctionCallNode BuildFunctionCall<T1, T2, T3, T4, TResult>(Func<T1, T2, T3, T4, TResult> func, List<AssociativeNode> arguments) => FromDelegate(func, arguments);

        private static FunctionCallNode FromDelegate(Delegate func, List<AssociativeNode> arguments)
        {
            if (func == null)
                throw new ArgumentNullException(nameof(func));
            var method = func.Method;
            return new FunctionCallNode
            {
                ClassName = method.DeclaringType?.FullName,
                Function = BuildIdentifier(method.Name),
                Method = method,
                FormalArguments = arguments ?? new List<AssociativeNode>()
            };
        }
    }
}
