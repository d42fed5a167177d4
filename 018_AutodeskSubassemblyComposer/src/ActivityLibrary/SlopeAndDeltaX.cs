/*
 * Places a new cross-section point from a start point using a horizontal distance and a grade,
 * with the rise derived as distance times grade. The five inputs are workflow arguments kept in
 * the base class's property store rather than in fields. LayoutExecute uses only the grade and
 * distance. RoadwayExecute first lets a superelevation slope replace the grade, then lets an
 * offset target replace the horizontal distance, and finally lets an elevation target replace the
 * rise; each later step overrides the earlier one. Both execute methods return null after
 * recording an error when the grade is infinite. DesigntimeValidation checks the grade and
 * distance expressions against the current point and link names.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Defines the SlopeAndDeltaX class.
    /// </summary>
    /// <seealso cref="CreationRuleBase" />
    /// <seealso cref="IPointRule" />
    /// <seealso cref="ICustomAccessProperty" />
    internal class SlopeAndDeltaX : CreationRuleBase, IPointRule
    {
        /// <summary>
        /// Gets or sets the slope.
        /// </summary>
        /// <value>
        /// The slope.
        /// </value>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_SlopeAndDeltaX_Slope", 2)]
        [Editor(typeof(PropertyEditor.TypeInfoTextBox<Grade>), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> Slope2 { get => GetPropertyValue(this.PropertyName(p => p.Slope2)) as InArgument<double>;
            // Each accessor reads and writes the base class's store under a key taken from the
            // property lambda rather than from a string literal; the four properties below follow
            // the same pattern.
            set => SetPropertyValue(this.PropertyName(p => p.Slope2), value); }

        /// <summary>
        /// Gets or sets the delta.
        /// </summary>
        /// <value>
        /// The delta.
        /// </value>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_SlopeAndDeltaX_DeltaX", 3)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> DeltaX2 { get => GetPropertyValue(this.PropertyName(p => p.DeltaX2)) as InArgument<double>;
            set => SetPropertyValue(this.PropertyName(p => p.DeltaX2), value); }

        /// <summary>
        /// Gets or sets the offset target.
        /// </summary>
        /// <value>
        /// The offset target.
        /// </value>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_SlopeAndDeltaX_OffsetTarget", 4)]
        [Editor(typeof(PropertyEditor.TargetComboBox<OffsetTarget>), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [CanReferParameterName]
        public InArgument<OffsetTarget> OffsetTarget2 { get => GetPropertyValue(this.PropertyName(p => p.OffsetTarget2)) as InArgument<OffsetTarget>;
            set => SetPropertyValue(this.PropertyName(p => p.OffsetTarget2), value); }

        /// <summary>
        /// Gets or sets the elevation target.
        /// </summary>
        /// <value>
        /// The elevation target.
        /// </value>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_SlopeAndDeltaX_ElevationTarget", 5)]
        [Editor(typeof(PropertyEditor.TargetComboBox<ElevationTarget>), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [CanReferParameterName]
        public InArgument<ElevationTarget> ElevationTarget2 { get => GetPropertyValue(this.PropertyName(p => p.ElevationTarget2)) as InArgument<ElevationTarget>;
            set => SetPropertyValue(this.PropertyName(p => p.ElevationTarget2), value); }

        /// <summary>
        /// Gets or sets the superelevation.
        /// </summary>
        /// <value>
        /// The superelevation.
        /// </value>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_SlopeAndDeltaX_Superelevation", 6)]
        [Editor(typeof(PropertyEditor.SuperelevationComboBoxWithNone), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [CanReferParameterName]
        public InArgument<CrossSegmentType> Superelevation2 { get => GetPropertyValue(this.PropertyName(p => p.Superelevation2)) as InArgument<CrossSegmentType>;
            set => SetPropertyValue(this.PropertyName(p => p.Superelevation2), value); }

        /// <summary>
        /// Initializes a new instance of the <see cref="SlopeAndDeltaX" /> class.
        /// </summary>
        public SlopeAndDeltaX()
        {
            // The defaults give a new rule a -2% grade over 10 units, so on either side the point
            // lands 10 units out and 0.2 units lower.
            Slope2 = new InArgument<double>() { Expression = -0.02 };
            DeltaX2 = new InArgument<double>() { Expression = 10 };
            // These three arguments get no expression, so at run time they evaluate to their
            // defaults, and RoadwayExecute's null and default checks skip them until the user sets
            // one.
            OffsetTarget2 = new InArgument<OffsetTarget>();
            ElevationTarget2 = new InArgument<ElevationTarget>();
            Superelevation2 = new InArgument<CrossSegmentType>();
            Init();
        }

        /// <summary>
        /// Defines the main point layout execute.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="geom">The geom.</param>
        /// <param name="fromPoint">From point.</param>
        /// <param name="side">The side.</param>
        /// <param name="recordError">The record error.</param>
        /// <returns>
        /// A Point after laying out.
        /// </returns>
        public Point LayoutExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            // The layout variant ignores targets and superelevation and reads only the two numeric
            // arguments.
            double slope = context.GetValue(Slope2);
            double delta = context.GetValue(DeltaX2);

            // An infinite grade gives no finite rise, so the rule records an error and returns
            // null instead of a point; callers must handle a null result.
            if (Double.IsInfinity(slope))
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_CreatePoint_InfiniteSlope);
                return null;
            }

            // The side carries the direction: side -1 with delta 10 gives x = -10. Because the
            // rise uses Math.Abs(x), slope -0.02 gives y = -0.2 on both sides, so the grade runs
            // away from fromPoint the same way left or right.
            var x = side * delta;
            var y = Math.Abs(x) * slope;

            return new Point(fromPoint.X + x, fromPoint.Y + y);
        }

        /// <summary>
        /// Defines the main roadway point layout execute.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="geom">The geom.</param>
        /// <param name="fromPoint">From point.</param>
        /// <param name="side">The side.</param>
        /// <param name="recordError">The record error.</param>
        /// <returns>
        /// A Point after laying out.
        /// </returns>
        public Point RoadwayExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            // All five arguments are read first; the steps below then override the plain
            // slope-and-distance result in a fixed order.
            double slope = context.GetValue(Slope2);
            double delta = context.GetValue(DeltaX2);
            OffsetTarget offsetTarget = context.GetValue(OffsetTarget2);
            ElevationTarget elevationTarget = context.GetValue(ElevationTarget2);
            CrossSegmentType superelevation = context.GetValue(Superelevation2);

            // A selected superelevation replaces the Slope2 value only when the lookup reports a
            // defined slope; otherwise the user's grade stays in force.
            if (superelevation != default(CrossSegmentType))
            {
                var info = Superelevation.Data.GetSlopeAt(superelevation);
                if (info.IsDefined)
                {
                    slope = info.Slope;
                }
            }

            // The check comes after the superelevation override, so an infinite slope from either
            // source is caught.
            if (Double.IsInfinity(slope))
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_CreatePoint_InfiniteSlope);
                return null;
            }

            var x = side * delta;
            var y = Math.Abs(x) * slope;

            // 0. Use Offset Target.
            if (null != offsetTarget && offsetTarget.IsValid)
            {
                // The offset target fixes the horizontal distance as the target's offset minus
                // fromPoint.Offset, and the rise is then recomputed from the grade. For example,
                // target 25, start offset 15 and slope -0.02 give x = 10 and y = -0.2; that
                // difference is added to fromPoint.X below.
                try
                {
                    x = offsetTarget.Value - fromPoint.Offset;
                    y = Math.Abs(x) * slope;
                }
                catch
                {
                    // If reading the target throws, x was not reassigned and y still holds the
                    // value from the plain calculation; x is reset to side * delta so the two stay
                    // consistent.
                    recordError.RecordErrorInfo(context, ErrorLevel.Warning, Resources.Resource.ErrorHandling_CannotGetOffsetFromOffsetTarget);
                    x = side * delta;
                }
            }

            // 1. Use Elevation Target.
            if (null != elevationTarget && elevationTarget.IsValid)
            {
                // This step runs after the offset target, so an elevation target overrides any
                // earlier rise and the grade no longer affects y; for example, target elevation
                // 102 and start elevation 100 give y = 2 whatever the slope.
                try
                {
                    y = elevationTarget.Value - fromPoint.Elevation;
                }
                catch
                {
                    // On failure the rise is rebuilt from the current x, which may already come
                    // from the offset target.
                    recordError.RecordErrorInfo(context, ErrorLevel.Warning, Resources.Resource.ErrorHandling_CannotGetElevationFromElevationTarget);
                    y = Math.Abs(x) * slope;
                }
            }

            // Both x and y are deltas added to the start point's coordinates.
            return new Point(fromPoint.X + x, fromPoint.Y + y);
        }

        /// <summary>
        /// Defines the main Designtime Validate.
        /// </summary>
        /// <param name="validate">The validate.</param>
        /// <param name="validPointNames">The valid point names.</param>
        /// <param name="validLinkNames">The valid link names.</param>
        /// <returns>
        /// Validation Errors.
        /// </returns>
        public override List<System.Activities.Validation.ValidationError> DesigntimeValidation(IDesigntimeValidate validate,
            ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
        {
            List<System.Activities.Validation.ValidationError> retval = new List<System.Activities.Validation.ValidationError>();

            Collection<string> upperCasePointNames = null;
            Collection<string> upperCaseLinkNames = null;
            // The names are upper-cased into the two collections passed by ref.
            // validateGeometryNameInExpression then uses them to check names referenced in each
            // expression, appending any errors to retval.
            geometryNamesUppCase(validPointNames, validLinkNames, ref upperCasePointNames, ref upperCaseLinkNames);

            // Only the two numeric arguments are checked; the targets and superelevation are not
            // passed to the expression check.
            validateGeometryNameInExpression(validate, upperCasePointNames, upperCaseLinkNames, Slope2, Resources.Resource.DisplayName_SlopeAndDeltaX_Slope, retval);
            validateGeometryNameInExpression(validate, upperCasePointNames, upperCaseLinkNames, DeltaX2, Resources.Resource.DisplayName_SlopeAndDeltaX_DeltaX, retval);

            return retval;
        }
    }
}
