/*
 * Numbers point-creating activities: a new point gets the shared id, geometry name and display
 * name, then a Side argument bound to the workflow's Side, and its GeometryTypeChanged hook is
 * wired to refresh the property inspector.
 */
using System;
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of create point activity
    /// </summary>
    class CreatePointAutoNumberingAttribute : SubassemblyActivityAutoNumberingAttribute
    {
        /// <summary>
        /// An existing PointNumber means the point was numbered before, so the base class leaves it
        /// alone.
        /// </summary>
        protected override bool IsNewActivity(ModelItem modelItem)
        {
            var currentValue = modelItem.GetCurrentValue() as CreatePoint;
            if (currentValue != null && currentValue.PointNumber != null)
            {
                return false;
            }
            return true;
        }

        protected override void SubSetActivityProperties(ModelItem modelItem, string displayName)
        {
            SetDisplayName(modelItem, displayName);

            SetSideProperty(modelItem);
            var currentValue = modelItem.GetCurrentValue() as CreatePoint;

            // The handler is attached only while no handler is present, so running this again on
            // the same activity does not subscribe it twice.
            if (currentValue is CreatePoint && currentValue.GeometryTypeChanged == null)
            {
                currentValue.GeometryTypeChanged += new EventHandler<EventArgs>(currentValue.RefreshPropertyInspector);
            }
        }
    }
}
