// Stand-in for the visual-programming host: the description the node library shows for a node.
using System;

namespace Dynamo.Graph.Nodes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class NodeDescriptionAttribute : Attribute
    {
        public NodeDescriptionAttribute(string description)
        {
            Value = description;
        }

        public NodeDescriptionAttribute(string description, Type resourceType) : this(description)
        {
            ResourceType = resourceType;
        }

        public string Value { get; }

        public Type ResourceType { get; }
    }
}
