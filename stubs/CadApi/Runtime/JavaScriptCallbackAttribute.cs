// Stand-in for the host CAD program's API: marks a static method the host's web pages may call by name.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavaScriptCallbackAttribute : Attribute
    {
        public JavaScriptCallbackAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
