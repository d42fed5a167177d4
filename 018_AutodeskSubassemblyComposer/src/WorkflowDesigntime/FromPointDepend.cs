/*
 * Turns an activity's AutoLink flag off when its FromPoint cannot serve as the start of a link; it
 * never turns the flag on. It acts only on the item currently selected in the designer.
 */
using System;
using System.Activities;
using System.Activities.Presentation.Model;
using System.Text.RegularExpressions;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// FormPointDepend:
    /// When fromPoint properties is empty, the connected with attribute should be false.
    /// </summary>
    internal class FromPointDepend : ArgumentDependenceAttribute
    {
        public override void Execute(ActivityDesigntime designTime, ModelProperty modelProperty)
        {
            // Changes on items other than the current selection are ignored.
            if (null != modelProperty.Parent && modelProperty.Parent.Equals(designTime.Selection.SelectedModelItem))
            {
                ModelProperty autoLinkModelProperty = modelProperty.Parent.Properties["AutoLink"];
                if (null == modelProperty.Value)
                {
                    autoLinkModelProperty.SetValue(new InArgument<bool>()
                    {
                        Expression = false
                    });
                }
                else
                {
                    InArgument<string> arg = modelProperty.Value.GetCurrentValue() as InArgument<string>;
                    // Any of these clears AutoLink: no argument, no expression, the origin name,
                    // or, for a CreatePoint, a name that does not match the point pattern. For
                    // example, AP2 clears it, while P2 or LO3.EndPoint leave it as it was.
                    if (null == arg
                        || null == arg.Expression//when next activity connected PalindromNode[Circle], Argument will be null
                        || arg.Expression.ToString().Equals(GlobleString.String_Origin)
                        || (modelProperty.Parent.ItemType == typeof(CreatePoint)
                        && !Regex.Match(arg.Expression.ToString(), new PointAutoNumberingAttribute().IDPattern).Success)
                        )
                    {
                        autoLinkModelProperty.SetValue(new InArgument<bool>()
                        {
                            Expression = false
                        });
                    }
                }
            }
        }
    }
}
