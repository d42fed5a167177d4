// Stand-in for the visual-programming host: the port descriptions a node model declares, as text or resource keys.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dynamo.Graph.Nodes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class OutPortDescriptionsAttribute : Attribute
    {
        private readonly string[] values;
        private readonly Type resourceType;

        public OutPortDescriptionsAttribute(params string[] values)
        {
            this.values = values ?? new string[0];
        }

        public OutPortDescriptionsAttribute(Type resourceType, params string[] resourceNames)
        {
            this.resourceType = resourceType;
            values = resourceNames ?? new string[0];
        }

        /// <summary>The descriptions; resource keys are looked up on the resource type's static properties.</summary>
        public IEnumerable<string> PortDescriptions => resourceType == null ? values
            : values.Select(key => resourceType.GetProperty(key, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)?.GetValue(null) as string ?? key);
    }
}
