// Stand-in for the visual-programming host: marks a node as obsolete, with the message the host shows.
using System;

namespace Autodesk.DesignScript.Runtime
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class IsObsoleteAttribute : Attribute
    {
        public IsObsoleteAttribute()
        {
        }

        public IsObsoleteAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; protected set; }
    }
}
