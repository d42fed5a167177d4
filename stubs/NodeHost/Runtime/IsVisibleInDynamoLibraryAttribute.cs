// Stand-in for the visual-programming host: whether a member of a node library shows in the node library.
using System;

namespace Autodesk.DesignScript.Runtime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class IsVisibleInDynamoLibraryAttribute : Attribute
    {
        public IsVisibleInDynamoLibraryAttribute(bool visible)
        {
            Visible = visible;
        }

        public bool Visible { get; }
    }
}
