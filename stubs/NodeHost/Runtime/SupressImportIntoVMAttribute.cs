// Stand-in for the visual-programming host: marks a member the host does not import as a node.
using System;

namespace Autodesk.DesignScript.Runtime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class SupressImportIntoVMAttribute : Attribute
    {
    }
}
