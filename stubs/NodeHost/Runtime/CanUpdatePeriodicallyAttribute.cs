// Stand-in for the visual-programming host: marks a node whose value may change between runs (periodic updates).
using System;

namespace Autodesk.DesignScript.Runtime
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
    public sealed class CanUpdatePeriodicallyAttribute : Attribute
    {
        public CanUpdatePeriodicallyAttribute(bool canUpdatePeriodically)
        {
            CanUpdatePeriodically = canUpdatePeriodically;
        }

        public bool CanUpdatePeriodically { get; }
    }
}
