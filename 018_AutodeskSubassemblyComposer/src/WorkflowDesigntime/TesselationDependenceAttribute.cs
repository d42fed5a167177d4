/*
 * Keeps a tessellation count within 2 to 100 on the selected activity by replacing an out-of-range
 * literal with the nearest limit. Non-literal expressions and items other than the selection are
 * left unchanged.
 */
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation.Model;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// TesselationDependenceAttribute:
    /// When tessellation out of range, limit to 2 or 100.
    /// </summary>
    internal class TesselationDependenceAttribute : ArgumentDependenceAttribute
    {
        internal const int MinTessellation = 2;
        internal const int MaxTessellation = 100;
        public override void Execute(ActivityDesigntime designTime, ModelProperty modelProperty)
        {
            if (null != modelProperty.Parent && null != modelProperty.Value && modelProperty.Parent.Equals(designTime.Selection.SelectedModelItem))
            {
                InArgument<int> arg = modelProperty.Value.GetCurrentValue() as InArgument<int>;
                if (null != arg && arg.Expression is Literal<int>)
                {
                    Literal<int> tessellation = arg.Expression as Literal<int>;
                    // Examples: 1 becomes 2, 250 becomes 100, and 12 is kept.
                    if (tessellation.Value < MinTessellation)
                    {
                        modelProperty.SetValue(new InArgument<int>(MinTessellation));
                    }
                    else if (tessellation.Value > MaxTessellation)
                    {
                        modelProperty.SetValue(new InArgument<int>(MaxTessellation));
                    }
                }
            }
        }
    }
}
