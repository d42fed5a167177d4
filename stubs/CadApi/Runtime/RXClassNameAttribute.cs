// Stand-in for the host CAD program's API: the runtime class name a managed object type carries in the host.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>The host's own name of the class (e.g. "AeccDbAlignment"); RXClass.Name gives it where a type declares one.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class RXClassNameAttribute : Attribute
    {
        public RXClassNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
