// Stand-in for the visual-programming host: the name the node library shows for a node.
using System;

namespace Dynamo.Graph.Nodes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class NodeNameAttribute : Attribute
    {
        public NodeNameAttribute(string name)
        {
            Value = name;
        }

        public NodeNameAttribute(string name, Type resourceType) : this(name)
        {
            ResourceType = resourceType;
        }

        public string Value { get; }

        public Type ResourceType { get; }
    }
}
