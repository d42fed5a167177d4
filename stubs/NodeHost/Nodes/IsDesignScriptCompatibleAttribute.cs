// Stand-in for the visual-programming host: marks a node model that builds its output as script.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dynamo.Graph.Nodes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class IsDesignScriptCompatibleAttribute : Attribute
    {
    }
}
