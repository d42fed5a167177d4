/*
 * Numbers superelevation checks: the condition base assigns id, error center and run mode, then a
 * resource display name and a default cross slope are set.
 */
using System.Activities;
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of is superelevation defined activity.
    /// </summary>
    class IsSuperelevationDefinedAutoNumberingAttribute : ConditionActivityAutoNumberingAttribute
    {
        public override void SetActivityProperties(ModelItem modelItem)
        {
            base.SetActivityProperties(modelItem);

            SetDisplayName(modelItem, Resource.DisplayName_IsSuperelevationDefined);

            //Default value set to the right inside lane.
            SetCrossSlopeToCheck(
                modelItem,
                CrossSegmentType.RightInsideLane);
        }

        /// <summary>
        /// Fills CrossSlopeToCheck with a constant InArgument of the given segment type.
        /// </summary>
        private void SetCrossSlopeToCheck(ModelItem modelItem, CrossSegmentType defaultCrossSegment)
        {
            var crossProperty = modelItem.Properties["CrossSlopeToCheck"];
            // Only an empty property is filled, so a slope already chosen on the activity is kept.
            if (crossProperty.Value == null)
            {
                crossProperty.SetValue(
                    new InArgument<CrossSegmentType>()
                    {
                        Expression = defaultCrossSegment
                    });
            }
        }
    }
}
