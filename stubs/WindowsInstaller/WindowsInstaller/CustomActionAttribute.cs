// Stand-in for the installer's custom-action library: marks a static method the installer may call as a custom action.
using System;

namespace Microsoft.Deployment.WindowsInstaller
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CustomActionAttribute : Attribute
    {
        public CustomActionAttribute() { }

        public CustomActionAttribute(string name)
        {
            Name = name;
        }

        /// <summary>Entry-point name the installer uses; the method's name when not given.</summary>
        public string Name { get; }
    }
}
