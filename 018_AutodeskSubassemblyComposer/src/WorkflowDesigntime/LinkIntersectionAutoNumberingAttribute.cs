/*
 * Reuses the point numbering for link intersections, changing only how an already numbered
 * activity is recognized.
 */
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of link intersection activity
    /// </summary>
    class LinkIntersectionAutoNumberingAttribute : CreatePointAutoNumberingAttribute
    {
        /// <summary>
        /// Checked against LinkIntersection rather than CreatePoint, so a non-null PointNumber on
        /// this type marks it as numbered.
        /// </summary>
        protected override bool IsNewActivity(ModelItem modelItem)
        {
            var currentValue = modelItem.GetCurrentValue() as LinkIntersection;
            if (currentValue != null && currentValue.PointNumber != null)
            {
                return false;
            }
            return true;
        }
    }
}
