/*
 * Sets the condition's Boolean result from superelevation data: either for the single cross
 * segment type chosen in CrossSlopeToCheck, or, when that value is All, for every segment type
 * that GetAvailableSegmentTypes returns for All.
 */
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.ComponentModel;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(IsSuperelevationDefinedDesigner))]
    [IsSuperelevationDefinedAutoNumbering]
    public class IsSuperelevationDefined : CustomCondition
    {
        /// <summary>
        /// Constant holding the argument's property name, for use wherever code must refer to the
        /// CrossSlopeToCheck property by string.
        /// </summary>
        public const string CrossSlopeToCheckArgumentName = "CrossSlopeToCheck";

        /// <summary>
        /// Gets and sets the cross slope segment type.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Condition", 1)]
        [Editor(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor.SuperelevationComboBoxWithAll),typeof(PropertyValueEditor))]
        public InArgument<CrossSegmentType> CrossSlopeToCheck { get; set; }
         
        protected override void SubExecute(NativeActivityContext context)
        {
            CrossSegmentType segmenttype = context.GetValue(this.CrossSlopeToCheck);

            bool result = false;
            // All is treated as a request to check every available segment rather than being
            // looked up as a segment of its own.
            if (segmenttype == CrossSegmentType.All)
            {
                result = IsAllCrossSlopeDefined();
            }
            else
            {
                result = Superelevation.Data.GetSlopeAt(segmenttype).IsDefined;
            }

            context.SetValue(this.Result, result);
        }

        /// <summary>
        /// Stops at the first segment whose slope is not defined; if the available list is empty
        /// the result is true.
        /// </summary>
        private static bool IsAllCrossSlopeDefined()
        {
            foreach (var crossSegmentType in CrossSegmentTypeExtension.GetAvailableSegmentTypes(CrossSegmentType.All))
            {
                if (!Superelevation.Data.GetSlopeAt(crossSegmentType).IsDefined)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
