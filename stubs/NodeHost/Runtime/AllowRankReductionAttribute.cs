// Stand-in for the visual-programming host: lets a node that returns a one-item list hand on the item.
using System;

namespace Autodesk.DesignScript.Runtime
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class AllowRankReductionAttribute : Attribute
    {
    }
}
