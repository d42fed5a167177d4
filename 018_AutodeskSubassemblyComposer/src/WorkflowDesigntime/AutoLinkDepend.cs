/*
 * Reacts to a change of an activity's AutoLink argument by assigning or clearing its
 * AutoLinkGeometryName and rebuilding its DisplayName. The display name is rebuilt from
 * PointNumber, with the new link name appended when auto-link is on. Any comment held in the old
 * display name is carried over.
 */
using System.Activities;
using System.Activities.Presentation.Model;
using System.ComponentModel;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// AutoLinkDepend:
    /// 1. Control AutoLinkGeometryName property available
    /// 2. Automatically fill the Display Name of TargetActivity
    /// </summary>
    internal class AutoLinkDepend : ArgumentDependenceAttribute
    {
        public override void Execute(ActivityDesigntime designTime, ModelProperty modelProperty)
        {
            ModelItem parentModelItem = modelProperty.Parent;
            // The flag is read by parsing the text of the argument's expression, so that text must
            // be something bool.Parse accepts, such as True or False.
            bool autoLinkValue = bool.Parse((modelProperty.Value.GetCurrentValue() as InArgument<bool>).Expression.ToString());
            string displayBase = ActivityHelpers.GetStringPropertyValue(parentModelItem, "DisplayName");
            // The comment is taken from the old display name before displayBase is reused to hold
            // the point number.
            string comment = CommentsConverter.ExtractComment(displayBase);
            displayBase = ActivityHelpers.GetStringPropertyValue(parentModelItem, "PointNumber");
            ModelProperty linkProperty = parentModelItem.Properties["AutoLinkGeometryName"];
            if (autoLinkValue) // set value to AutoLinkGeometryName
            {
                GeometryAutoNumberingAttribute geoAutoNumberObj = TypeDescriptor.GetProperties(parentModelItem.GetCurrentValue())["AutoLinkGeometryName"].Attributes[typeof(GeometryAutoNumberingAttribute)] as GeometryAutoNumberingAttribute;
                // Each switch to true draws a new number from AutoNumberEngine. For example,
                // PointNumber P3 with a next link number of 4 under LinkAutoNumberingAttribute
                // gives L4 and a display name of P3, the separator, then L4.
                string linkName = geoAutoNumberObj.GetNextGeometryName(geoAutoNumberObj.GetType());
                linkProperty.SetValue(new InArgument<string>(linkName));
                if (!string.IsNullOrEmpty(displayBase))
                {
                    displayBase += SubassemblyActivityAutoNumberingAttribute.DisplayNameSeparator;
                }
                displayBase += linkName;
            }
            else
            {
                // Turning auto-link off clears the link name, so the display name falls back to
                // the point number alone.
                linkProperty.SetValue(null);
            }

            displayBase = CommentsConverter.InjectComment(displayBase, comment);
            parentModelItem.Properties["DisplayName"].SetValue(displayBase);
            ActivityDesigntime.Instance.RefreshPropertyGrid();
        }
    }
}
