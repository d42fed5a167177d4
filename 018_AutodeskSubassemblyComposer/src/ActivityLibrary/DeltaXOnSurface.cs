/*
 * Creates a point offset horizontally from a given point, with the vertical value found
 * differently in the two modes. LayoutExecute shifts by DeltaX4, scaled by side, and by a fixed
 * DeltaYForLayout4, and ignores both targets. RoadwayExecute may replace the horizontal delta with
 * an offset taken from an optional offset target. It then takes the whole result point from the
 * surface target at the final offset. Every roadway failure is reported through recordError. A
 * failed offset target only gives a warning, while any surface problem gives an error and a null
 * point.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Validation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Rule to create a point from an offset to a point using given offset in x direction - and the z-coordinate is taken from a surface.
    /// </summary>
    class DeltaXOnSurface : CreationRuleBase, IPointRule
    {
        [RequiredArgument]
        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DeltaXOnSurface_DeltaX", 2)]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> DeltaX4
        {
            get
            {
                return GetPropertyValue(this.PropertyName(p => p.DeltaX4)) as InArgument<double>;
            }
            set
            {
                SetPropertyValue(this.PropertyName(p => p.DeltaX4), value);
            }
        }

        /// <summary>
        /// The surface target is required, but the constructor gives it no expression, so its value
        /// can still be null at run time, and RoadwayExecute checks for that.
        /// </summary>
        [RequiredArgument]
        [Editor(typeof(PropertyEditor.TargetComboBox<SurfaceTarget>), typeof(PropertyValueEditor))]
        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DeltaXOnSurface_SurfaceTarget", 3)]
        [CanReferParameterName]
        public InArgument<SurfaceTarget> SurfaceTarget4
        {
            get
            {
                return GetPropertyValue(this.PropertyName(p => p.SurfaceTarget4)) as InArgument<SurfaceTarget>;
            }
            set
            {
                SetPropertyValue(this.PropertyName(p => p.SurfaceTarget4), value);
            }
        }
        /// <summary>
        /// The offset target is optional; no RequiredArgument is set, and RoadwayExecute uses it
        /// only when it is present and valid.
        /// </summary>
        [Editor(typeof(PropertyEditor.TargetComboBox<OffsetTarget>), typeof(PropertyValueEditor))]
        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DeltaXOnSurface_OffsetTarget", 4)]
        [CanReferParameterName]
        public InArgument<OffsetTarget> OffsetTarget4
        {
            get
            {
                return GetPropertyValue(this.PropertyName(p => p.OffsetTarget4)) as InArgument<OffsetTarget>;
            }
            set
            {
                SetPropertyValue(this.PropertyName(p => p.OffsetTarget4), value);
            }
        }

        /// <summary>
        /// This vertical delta is read only by LayoutExecute; roadway runs take their elevation
        /// from the surface.
        /// </summary>
        [RequiredArgument]
        [CustomCategory(typeof(Resource), "Category_Misc", 100)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DeltaXOnSurface_DeltaYForLayout", 2)]
        [CanReferParameterName]
        public InArgument<double> DeltaYForLayout4
        {
            get
            {
                return GetPropertyValue(this.PropertyName(p => p.DeltaYForLayout4)) as InArgument<double>;
            }
            set
            {
                SetPropertyValue(this.PropertyName(p => p.DeltaYForLayout4), value);
            }
        }

        public DeltaXOnSurface()
        {
            DeltaX4 = new InArgument<double>() { Expression = 0.0 };
            SurfaceTarget4 = new InArgument<SurfaceTarget>();
            OffsetTarget4 = new InArgument<OffsetTarget>();
            DeltaYForLayout4 = new InArgument<double>() { Expression = 0.0 };
            Init();
        }

        public Point LayoutExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            // With side 1, DeltaX4 3, DeltaYForLayout4 -0.5 and fromPoint (5, 2), the layout point
            // is (8, 1.5).
            double deltaX = context.GetValue(DeltaX4) * side;
            var deltaY = context.GetValue(DeltaYForLayout4);
            return new Point(fromPoint.X + deltaX, fromPoint.Y + deltaY);
        }

        public Point RoadwayExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            // This side-scaled delta is kept unless a valid offset target replaces it below.
            var deltaX = context.GetValue(DeltaX4) * side;
            var surfaceTarget = context.GetValue(SurfaceTarget4);
            var offsetTarget = context.GetValue(OffsetTarget4);

            Point endPoint = null;

            // get offsetOffset value from offsetTarget
            if (offsetTarget != null && offsetTarget.IsValid)
            {
                // A valid offset target makes the delta the distance from fromPoint to the
                // target's value, so side has no effect. For a target value of 12 and
                // fromPoint.Offset 4, deltaX becomes 8, and the surface is later sampled at offset
                // 12.
                if (!(fromPoint is null))
                {
                    try
                    {
                        deltaX = offsetTarget.Value - fromPoint.Offset;
                    }
                    catch
                    {
                        // A failure while reading the target is only a warning, and deltaX keeps
                        // its side-scaled value.
                        recordError.RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_CannotGetOffsetFromOffsetTarget);
                    }
                }
            }

            // get endPoint from surfaceTarget
            if (surfaceTarget != null && surfaceTarget.IsValid && !(fromPoint is null))
            {
                try
                {
                    endPoint = surfaceTarget.getPointOnOffset(fromPoint.Offset + deltaX);
                }
                catch
                {
                    recordError.RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_CannotGetElevationFromSurfaceTarget);
                    return null;
                }
            }
            else
            {
                // A missing or invalid surface target and a null fromPoint both end here with the
                // same error.
                recordError.RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_NoSpecifiedSurfaceTarget);
                return null;
            }

            // A surface that gives no point at that offset counts as an elevation failure.
            if (endPoint is null && !(fromPoint is null))
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_CannotGetElevationFromSurfaceTarget);
                return null;
            }

            // The point comes entirely from the surface target; fromPoint's own elevation is not
            // used.
            return endPoint;
        }

        #region DesigntimeValidation
        public override List<ValidationError> DesigntimeValidation(IDesigntimeValidate validate, ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
        {
            var errorList = new List<ValidationError>();

            Collection<string> validPointNamesUppCase = null;
            Collection<string> validLinkNamesUppCase = null;
            geometryNamesUppCase(validPointNames, validLinkNames, ref validPointNamesUppCase, ref validLinkNamesUppCase);
            // Only the two numeric deltas are checked for geometry names; the target arguments are
            // not part of this validation.
            validateGeometryNameInExpression(validate, validPointNamesUppCase, validLinkNamesUppCase, DeltaX4, Resource.DisplayName_DeltaXOnSurface_DeltaX, errorList);
            validateGeometryNameInExpression(validate, validPointNamesUppCase, validLinkNamesUppCase, DeltaYForLayout4, Resource.DisplayName_DeltaXOnSurface_DeltaYForLayout, errorList);
            return errorList;
        }
        #endregion
    }
}
