// Stand-in for the visual-programming host: marks a node model kept only to open old graphs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dynamo.Graph.Nodes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class NodeDeprecatedAttribute : Attribute
    {
    }
}
