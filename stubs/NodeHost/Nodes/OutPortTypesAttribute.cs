// Stand-in for the visual-programming host: the port Types a node model declares.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dynamo.Graph.Nodes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class OutPortTypesAttribute : Attribute
    {
        public OutPortTypesAttribute(params string[] values)
        {
            PortNames = values ?? new string[0];
        }

        public IEnumerable<string> PortNames { get; }
    }
}
