// Stand-in for the visual-programming host: names the outputs of a node that returns a dictionary.
using System;

namespace Autodesk.DesignScript.Runtime
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    public sealed class MultiReturnAttribute : Attribute
    {
        public MultiReturnAttribute(params string[] keys)
        {
            Keys = keys ?? new string[0];
        }

        public string[] Keys { get; }
    }
}
