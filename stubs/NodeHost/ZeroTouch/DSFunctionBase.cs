// Stand-in for the visual-programming host: a node that calls a member of a node library (a zero-touch node).
using System.Reflection;
using Dynamo.Graph.Nodes;

namespace Dynamo.Graph.Nodes.ZeroTouch
{
    public abstract class DSFunctionBase : NodeModel
    {
        protected DSFunctionBase(MemberInfo member)
        {
            Member = member;
        }

        /// <summary>The constructor, method or property the node calls.</summary>
        public MemberInfo Member { get; }

        public bool IsInstanceMember => Member is MethodInfo m ? !m.IsStatic
            : Member is PropertyInfo p && !(p.GetGetMethod(true)?.IsStatic ?? false);
    }
}
