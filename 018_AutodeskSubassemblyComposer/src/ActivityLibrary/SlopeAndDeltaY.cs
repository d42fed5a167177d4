/*
 * Places a new cross-section point from a start point using a vertical rise and a grade, solving
 * for the horizontal distance as rise divided by grade. The shared helper CalDistance does that
 * division and rejects combinations where the rise direction contradicts the grade sign.
 * ReverseSlopeDirection5 together with the side argument decides whether the distance is negated.
 * RoadwayExecute first lets a superelevation slope replace the grade. An elevation target can then
 * replace the rise, and an offset target can replace the solved distance outright, bypassing
 * CalDistance. When no point can be solved, both execute methods record an error and return null.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Defines the SlopeAndDeltaY class.
    /// </summary>
    /// <seealso cref="CreationRuleBase" />
    /// <seealso cref="IPointRule" />
    /// <seealso cref="ICustomAccessProperty" />
    internal class SlopeAndDeltaY : CreationRuleBase, IPointRule
    {
        /// <summary>
        /// Gets or sets the slope
        /// </summary>
        /// <value>
        /// The slope.
        /// </value>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_SlopeAndDeltaY_Slope", 2)]
        [Editor(typeof(PropertyEditor.TypeInfoTextBox<Grade>), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> Slope5 { get => GetPropertyValue(this.PropertyName(p => p.Slope5)) as InArgument<double>;
            // Like the other properties here, the argument lives in the base class's store under a
            // key derived from the property lambda.
            set => SetPropertyValue(this.PropertyName(p => p.Slope5), value); }

        /// <summary>
        /// Gets or sets the delta
        /// </summary>
        /// <value>
        /// The delta.
        /// </value>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_SlopeAndDeltaY_DeltaY", 3)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> DeltaY5 { get => GetPropertyValue(this.PropertyName(p => p.DeltaY5)) as InArgument<double>;
            set => SetPropertyValue(this.PropertyName(p => p.DeltaY5), value); }

        /// <summary>
        /// Gets or sets a value indicating whether [reverse slope direction]
        /// </summary>
        /// <value>
        /// <c>true</c> if [reverse slope direction]; otherwise, <c>false</c>.
        /// </value>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_SlopeAndDeltaY_ReverseSlopeDirection", 4)]
        [Editor(typeof(PropertyEditor.InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<bool> ReverseSlopeDirection5 { get => GetPropertyValue(this.PropertyName(p => p.ReverseSlopeDirection5)) as InArgument<bool>;
            set => SetPropertyValue(this.PropertyName(p => p.ReverseSlopeDirection5), value); }

        /// <summary>
        /// Gets or sets the offset target.
        /// </summary>
        /// <value>
        /// The offset target.
        /// </value>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_SlopeAndDeltaY_OffsetTarget", 5)]
        [CanReferParameterName]
        [Editor(typeof(PropertyEditor.TargetComboBox<OffsetTarget>), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<OffsetTarget> OffsetTarget5 { get => GetPropertyValue(this.PropertyName(p => p.OffsetTarget5)) as InArgument<OffsetTarget>;
            set => SetPropertyValue(this.PropertyName(p => p.OffsetTarget5), value); }

        /// <summary>
        /// Gets or sets the elevation target.
        /// </summary>
        /// <value>
        /// The elevation target.
        /// </value>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_SlopeAndDeltaY_ElevationTarget", 6)]
        [CanReferParameterName]
        [Editor(typeof(PropertyEditor.TargetComboBox<ElevationTarget>), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<ElevationTarget> ElevationTarget5 { get => GetPropertyValue(this.PropertyName(p => p.ElevationTarget5)) as InArgument<ElevationTarget>;
            set => SetPropertyValue(this.PropertyName(p => p.ElevationTarget5), value); }

        /// <summary>
        /// Gets or sets the superelevation.
        /// </summary>
        /// <value>
        /// The superelevation.
        /// </value>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_SlopeAndDeltaY_Superelevation", 7)]
        [CanReferParameterName]
        [Editor(typeof(PropertyEditor.SuperelevationComboBoxWithNone), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<CrossSegmentType> Superelevation5 { get => GetPropertyValue(this.PropertyName(p => p.Superelevation5)) as InArgument<CrossSegmentType>;
            set => SetPropertyValue(this.PropertyName(p => p.Superelevation5), value); }

        /// <summary>
        /// Initializes a new instance of the <see cref="SlopeAndDeltaY" /> class.
        /// </summary>
        public SlopeAndDeltaY()
        {
            // With the defaults, grade 0.5 and rise 10 give a point 20 units out and 10 units up,
            // on the side chosen by side and ReverseSlopeDirection5.
            Slope5 = new InArgument<double>() { Expression = 0.5 };
            DeltaY5 = new InArgument<double>() { Expression = 10 };
            // The targets and superelevation get no expression, so they evaluate to their defaults
            // and stay unused until set.
            OffsetTarget5 = new InArgument<OffsetTarget>();
            ElevationTarget5 = new InArgument<ElevationTarget>();
            Superelevation5 = new InArgument<CrossSegmentType>();
            ReverseSlopeDirection5 = new InArgument<bool>() { Expression = false };
            Init();
        }

        /// <summary>
        /// Returns false when no finite run can reach the given rise along the grade; otherwise it
        /// sets distance to |height / slope|, negated for the left side. For example, slope 0.5 and
        /// height 10 give 20, slope -0.02 and height 10 fail, and slope 0 succeeds only for height
        /// 0 with distance 0.
        /// </summary>
        private bool CalDistance(double slope, double height, bool isRightSide, out double distance)
        {
            distance = 0;
            // A rising grade can only reach a positive height, and a zero or negative height is
            // rejected.
            if (slope > 0)
            {
                if (height <= 0)
                    return false;
                distance = Math.Abs(height / slope);
            }
            else if (slope < 0)
            {
                // A falling grade needs a negative height; for example, slope -0.5 and height -10
                // give distance 20.
                if (height >= 0)
                    return false;
                distance = Math.Abs(height / slope);
            }
            else
            {
                // A flat grade can reach only zero height, so any nonzero rise fails and a zero
                // rise gives zero distance.
                if (height < 0 || height > 0)
                    return false;
                distance = 0;
            }

            // The magnitude is computed first and the sign applied last, so both branches above
            // share the same side rule.
            if (!isRightSide) distance = -distance;
            return true;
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
            double slope = context.GetValue(Slope5);
            double dY = context.GetValue(DeltaY5);
            bool reverse = context.GetValue(ReverseSlopeDirection5);

            // The point goes left when side is -1 without reversal, or side is 1 with reversal.
            // Side -1 with reversal, side 1 without, and any other side value give the right side.
            bool isRightSide = true;
            if ((side == -1 && !reverse) || (side == 1 && reverse != false))
            {
                isRightSide = false;
            }

            // The rise is fixed by DeltaY5, and x is solved from it by CalDistance.
            double y = dY;
            double x = 0;

            // The call fails when the rise direction contradicts the grade, for example slope 0.5
            // with DeltaY5 -10; the rule then records an error and returns null instead of a
            // point.
            if (!CalDistance(slope, y, isRightSide, out x))
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Error, Resources.Resource.ErrorHandling_CannotComputePointBySlopeAndElevation);
                return null;
            }

            // With the defaults on the left side, x = -20 and y = 10 are added to the start point.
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
            // The roadway variant reads every argument first, including the reverse flag, then
            // applies overrides in a fixed order.
            double slope = context.GetValue(Slope5);
            double dY = context.GetValue(DeltaY5);
            OffsetTarget offsetTarget = context.GetValue(OffsetTarget5);
            ElevationTarget elevationTarget = context.GetValue(ElevationTarget5);
            CrossSegmentType superelevation = context.GetValue(Superelevation5);
            bool reverse = context.GetValue(ReverseSlopeDirection5);

            bool isRightSide = true;
            if ((side == -1 && !reverse) || (side == 1 && reverse != false))
            {
                isRightSide = false;
            }

            // A zero value means no superelevation is selected; a selected one replaces the grade
            // only when the lookup reports a defined slope.
            if (superelevation != 0)
            {
                var info = Superelevation.Data.GetSlopeAt(superelevation);
                if (info.IsDefined)
                {
                    slope = info.Slope;
                }
            }

            double y = dY;
            double x = 0;

            // 0. Use Elevation Target.
            if (null != elevationTarget && elevationTarget.IsValid)
            {
                // The elevation target is applied before any distance is solved, because
                // CalDistance needs the final rise; for example, target 95 and start elevation 100
                // give y = -5.
                try
                {
                    y = elevationTarget.Value - fromPoint.Elevation;
                }
                catch
                {
                    recordError.RecordErrorInfo(context, ErrorLevel.Warning, Resources.Resource.ErrorHandling_CannotGetElevationFromElevationTarget);
                    // On failure the rise returns to the DeltaY5 value, and the warning is
                    // recorded without stopping the layout.
                    y = dY;
                }
            }

            // The flag is set only after the target value has been read successfully, so a
            // throwing target falls through to the height calculation.
            bool isOffsetValid = false;
            // 1. Use Offset Target.
            if (null != offsetTarget && offsetTarget.IsValid)
            {
                // A readable offset target sets x directly as the target's offset minus
                // fromPoint.Offset, and CalDistance is skipped, so the grade is not used and the
                // rise is not checked against it. For example, target 30 and start offset 20 give
                // x = 10 with y unchanged.
                try
                {
                    x = offsetTarget.Value - fromPoint.Offset;
                    isOffsetValid = true;
                }
                catch
                {
                    // No fallback is assigned here; leaving isOffsetValid false sends the rule on
                    // to CalDistance.
                    recordError.RecordErrorInfo(context, ErrorLevel.Warning, Resources.Resource.ErrorHandling_CannotGetOffsetFromOffsetTarget);
                }
            }

            // 2. Use height.
            if (!isOffsetValid && !CalDistance(slope, y, isRightSide, out x))
            {
                // CalDistance runs only when the offset target did not supply x. It fails when the
                // rise and grade disagree, for example a superelevation slope of -0.02 with an
                // elevation target above the start point.
                recordError.RecordErrorInfo(context, ErrorLevel.Error, Resources.Resource.ErrorHandling_CannotComputePointBySlopeAndElevation);
                return null;
            }

            // The point is the start point shifted by the chosen x and y deltas.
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
            // The point and link names are upper-cased into the two collections passed by ref, and
            // each expression check below appends its errors to retval.
            geometryNamesUppCase(validPointNames, validLinkNames, ref upperCasePointNames, ref upperCaseLinkNames);

            // Only the grade and rise expressions are validated; the reverse flag, targets and
            // superelevation are not passed to the expression check.
            validateGeometryNameInExpression(validate, upperCasePointNames, upperCaseLinkNames, Slope5, 
                Resources.Resource.DisplayName_SlopeAndDeltaY_Slope, retval);
            validateGeometryNameInExpression(validate, upperCasePointNames, upperCaseLinkNames, DeltaY5, 
                Resources.Resource.DisplayName_SlopeAndDeltaY_DeltaY, retval);

            return retval;
        }
    }
}
