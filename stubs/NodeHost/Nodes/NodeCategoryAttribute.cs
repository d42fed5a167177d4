// Stand-in for the visual-programming host: the category the node library shows for a node.
using System;

namespace Dynamo.Graph.Nodes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class NodeCategoryAttribute : Attribute
    {
        public NodeCategoryAttribute(string category)
        {
            Value = category;
        }

        public NodeCategoryAttribute(string category, Type resourceType) : this(category)
        {
            ResourceType = resourceType;
        }

        public string Value { get; }

        public Type ResourceType { get; }
    }
}
