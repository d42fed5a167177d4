/*
 * Keeps a loop's repetition count within 0 to 100 on the selected activity by replacing an
 * out-of-range literal value with the nearest limit.
 */
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// LoopRepetitionAttribute:
    /// When loop Repetition out of range, limit it to 0 or 100.
    /// </summary>
    internal class LoopRepetitionAttribute : ArgumentDependenceAttribute
    {
        internal const int MinLoopRepetition = 0;
        internal const int MaxLoopRepetition = 100;
        public override void Execute(ActivityDesigntime designTime, ModelProperty modelProperty)
        {
            if (null != modelProperty.Parent && null != modelProperty.Value && modelProperty.Parent.Equals(designTime.Selection.SelectedModelItem))
            {
                InArgument<int> arg = modelProperty.Value.GetCurrentValue() as InArgument<int>;
                // Only a Literal<int> is checked; an argument holding any other kind of expression
                // passes unchanged.
                if (null != arg && arg.Expression is Literal<int>)
                {
                    Literal<int> loopRepetition = arg.Expression as Literal<int>;
                    // Both checks read the original literal, so at most one of them fires: -5
                    // becomes 0, 150 becomes 100, and 40 is kept.
                    if (loopRepetition.Value < MinLoopRepetition)
                    {
                        modelProperty.SetValue(new InArgument<int>(MinLoopRepetition));
                    }
                    if (loopRepetition.Value > MaxLoopRepetition)
                    {
                        modelProperty.SetValue(new InArgument<int>(MaxLoopRepetition));
                    }
                }
            }
        }
    }
}
