/*
 * Implements a workflow condition that is true when a named point in the shared geometry lies
 * below a target surface. At run time it resolves the point by name and samples the surface at the
 * point's offset. The result is the comparison of their elevations. A missing point or an invalid
 * surface records an error and returns without setting Result. The static constructor attaches
 * designer metadata to the inherited DisplayName property. Design-time validation checks the Point
 * name against the point names available at this activity's place in the code path tree.
 */
using System;
using System.Activities;
using System.Activities.Presentation.Metadata;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Conditional activity to check the point is below the surface
    /// </summary>
    [Designer(typeof(CutOrFillConditionDesigner))]
    [CutOrFillConditionAutoNumbering]
    [System.Drawing.ToolboxBitmap(typeof(CutOrFillCondition), "Resources.Icons.CutOrFill_toolbox.ico")]
    public class CutOrFillCondition : CustomCondition
    {
        #region public properties

        /// <summary>
        /// Runs once, when the type is first used. It builds one attribute table that puts
        /// DisplayName under the misc category with a resource-based label. It then registers that
        /// table in the designer MetadataStore instead of placing attributes on the member.
        /// </summary>
        static CutOrFillCondition()
        {
            AttributeTableBuilder builder = new AttributeTableBuilder();
            builder.AddCustomAttributes(
                typeof(CutOrFillCondition),
                (typeof(CutOrFillCondition)).GetProperty("DisplayName", typeof(string)),
                new CustomCategoryAttribute(typeof(Resource), "Category_Misc", 1));
            builder.AddCustomAttributes(
                typeof(CutOrFillCondition),
                (typeof(CutOrFillCondition)).GetProperty("DisplayName", typeof(string)),
                new CustomDisplayNameAttribute(typeof(Resource), "DisplayName", 1));
            MetadataStore.AddAttributeTable(builder.CreateTable());
        }

        [CustomCategory(typeof(Resource), "Category_Condition", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_CutOrFill_Point", 1)]
        [RequiredArgument]
        [CanReferGeometryName]
        [Editor(typeof(PointComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<string> Point { get; set; }

        [CustomCategory(typeof(Resource), "Category_Condition", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_CutOrFill_Surface", 2)]
        [RequiredArgument]
        [CanReferParameterName]
        [Editor(typeof(TargetComboBox<SurfaceTarget>), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<SurfaceTarget> Surface { get; set; }

        /// <summary>
        /// Hidden from the property grid. SubExecute reads this geometry to turn the Point name
        /// into a Point object.
        /// </summary>
        [RequiredArgument]
        [Browsable(false)]
        public InOutArgument<Geometry> Geometry { get; set; }
        #endregion

        /// <summary>
        /// Used as the member name of validation errors, so it must match the Point property's name
        /// for the error to attach to that property.
        /// </summary>
        public const string PointArgumentName = "Point";
        public const string SurfaceArgumentname = "Surface";

        /// <summary>
        /// Only Point is checked here. Reading CodePathTree may rebuild the tree if the designer
        /// marked it dirty. The final false asks for names from this activity's code path. An empty
        /// returned list means the activity is valid.
        /// </summary>
        public override List<System.Activities.Validation.ValidationError> SubValidateInDesigntime(int activityId)
        {
            List<System.Activities.Validation.ValidationError> errors = new List<System.Activities.Validation.ValidationError>();
            ObservableCollection<string> validPointNames = ValidGeometryNamesHelper.GetAllValidPointNames(ActivityDesigntime.Instance.CodePathTree, activityId, false);
            if (DesigntimeValidationExtension.PointArgumentValidate(this, this.Point, validPointNames) == false)
            {
                string description = String.Format(
                        Resource.Message_Validate_Invalid_Value,
                        PointArgumentName);
                errors.Add(new System.Activities.Validation.ValidationError(description, false, PointArgumentName));
            }

            return errors;
        }

        public override string TrueLabel
        {
            get
            {
                return Resource.CutOrFillCondition_TrueLable;
            }
        }

        public override string FalseLabel
        {
            get
            {
                return Resource.CutOrFillCondition_FalseLable;
            }
        }

        protected override void SubExecute(NativeActivityContext context)
        {
            // Every failing step below returns early, so Result keeps whatever value it had
            // before.
            Geometry geometry = context.GetValue(this.Geometry);
            Point point = geometry.GetPoint(context.GetValue(this.Point));
            if (point == null)
            {
                RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_CutOrFillCondition_PointNotFound);
                return;
            }

            SurfaceTarget targetSurface = context.GetValue(this.Surface);
            if (targetSurface == null || targetSurface.IsValid == false)
            {
                RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_CutOrFillCondition_SurfaceNotFound);
                return;
            }

            // The surface is sampled at the point's horizontal offset, giving the surface point
            // directly above or below it.
            Point onOffset = null;
            if (targetSurface != null && targetSurface.IsValid)
            {
                onOffset = targetSurface.getPointOnOffset(point.Offset);
            }

            // When the surface yields no point at that offset, the condition is false rather than
            // an error.
            if (onOffset == null)
            {
                context.SetValue(this.Result, false);
            }
            else
            {
                // Strictly below: a point at elevation 10.0 under a surface at 12.5 gives true. A
                // point exactly on the surface (12.5 and 12.5) gives false.
                context.SetValue(this.Result, point.Elevation < onOffset.Elevation);
            }
        }
    }
}
