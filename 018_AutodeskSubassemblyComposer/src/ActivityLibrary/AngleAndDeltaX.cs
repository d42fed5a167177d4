/*
 * Computes a point from a start point using an angle, measured against a reference direction, and
 * a horizontal distance. In roadway mode the distance can be replaced by an offset target. Each
 * property is read from and written to a base-class store keyed by the property's name.
 * LayoutExecute and RoadwayExecute both delegate to InternalExecute, which reads the arguments,
 * rejects angles of 90 or 270 and coincident reference points, and then hands the geometry to
 * GeometryFactory. Design-time validation checks only the angle expression for geometry-name
 * references.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using System;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.ComponentModel;

using System.Activities.Presentation.PropertyEditing;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Resource = Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource;
using System.Activities.Validation;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Each property below uses `new`, so code that reaches this rule through its own type sees
    /// these members rather than the base ones.
    /// </summary>
    class AngleAndDeltaX : CreationRuleBase, IPointRule
    {

        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_AngleBase_ReferencePoint", 2)]
        [Editor(typeof(RefPointComboBox), typeof(PropertyValueEditor))]
        [CanReferGeometryName]
        public new InArgument<string> AngleReferencePoint6
        {
            // The `as` cast makes the getter return null when nothing is stored under this name or
            // the stored value has another type.
            get { return GetPropertyValue(this.PropertyName(p => p.AngleReferencePoint6)) as InArgument<string>; }
            set { SetPropertyValue(this.PropertyName(p => p.AngleReferencePoint6), value); }
        }

        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_AngleBase_ReverseAngleReference", 3)]
        [Editor(typeof(InlineCheckBox), typeof(PropertyValueEditor))]
        public new InArgument<bool> ReverseAngleReference6
        {
            get { return GetPropertyValue(this.PropertyName(p => p.ReverseAngleReference6)) as InArgument<bool>; }
            set { SetPropertyValue(this.PropertyName(p => p.ReverseAngleReference6), value); }
        }

        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_AngleBase_Angle", 4)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public new InArgument<double> Angle6
        {
            get { return GetPropertyValue(this.PropertyName(p => p.Angle6)) as InArgument<double>; }
            set { SetPropertyValue(this.PropertyName(p => p.Angle6), value); }

        }

        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_AngleAndDeltaX_DeltaX", 5)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public new InArgument<double> DeltaX6
        {
            get { return GetPropertyValue(this.PropertyName(p => p.DeltaX6)) as InArgument<double>; }
            set { SetPropertyValue(this.PropertyName(p => p.DeltaX6), value); }
        }

        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_AngleAndDeltaX_OffsetTarget", 6)]
        [Editor(typeof(TargetComboBox<OffsetTarget>), typeof(PropertyValueEditor))]
        [CanReferParameterName]
        public new InArgument<OffsetTarget> OffsetTarget6
        {
            get { return GetPropertyValue(this.PropertyName(p => p.OffsetTarget6)) as InArgument<OffsetTarget>; }
            set { SetPropertyValue(this.PropertyName(p => p.OffsetTarget6), value); }
        }

        public AngleAndDeltaX()
        {

            // The reference point defaults to the "none" string; whenever the geometry lookup
            // yields no point for the name, InternalExecute falls back to a horizontal reference
            // direction.
            AngleReferencePoint6 = new InArgument<string>()
            {
                Expression = Autodesk.SubassemblyComposer.ActivityLibrary.Resources.GlobleString.String_None
            };

            ReverseAngleReference6 = new InArgument<bool>()
            {
                Expression = false
            };

            Angle6 = new InArgument<double>()
            {
                Expression = 0.0
            };

            DeltaX6 = new InArgument<double>()
            {
                Expression = 0.0,
            };
            // The offset target starts with no expression, so DeltaX6 alone sets the horizontal
            // distance until a target is chosen.
            OffsetTarget6 = new InArgument<OffsetTarget>();

            // Init runs only after every default argument has been assigned.
            Init();

        }

        /// <summary>
        /// Both public entry points share InternalExecute. The run mode is the only difference, and
        /// it decides whether an offset target may override DeltaX6.
        /// </summary>
        public new Point LayoutExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            return InternalExecute(context, geom, fromPoint, side, recordError, WorkflowEngine.SubassemblyRunMode.LayoutMode);

        }
        public new Point RoadwayExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {

            return InternalExecute(context, geom, fromPoint, side, recordError, WorkflowEngine.SubassemblyRunMode.RoadwayMode);

        }

        private Point InternalExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError, SubassemblyRunMode runMode)
        {

            // anglePoint may be null here; that case is handled when the reference direction is
            // built below.
            Point anglePoint = geom.GetPoint((context.GetValue<string>(AngleReferencePoint6)));
            bool reverseAngle = context.GetValue<bool>(ReverseAngleReference6);
            double angle = context.GetValue<double>(Angle6);
            double dx = context.GetValue<double>(DeltaX6);
            // The unadjusted input is kept so that error messages report the angle the user
            // entered, not the adjusted one.
            var angle0 = angle;
            // Only the adjusted value is tested against 90 and 270 and passed to the point
            // construction.
            angle = GeometryFactory.AdjustAngel_Degree(angle);
            // Angles within 1e-5 of 90 or 270 are errors. For example, an adjusted 90.000004
            // differs by 4e-6 and is rejected. The caller receives null instead of a point.
            if (Math.Abs(angle - 90) < 1e-05)
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Error, string.Format(Resource.ErrorHandling_AngleCannotZero, Resource.PointGeometryType_DisplayName_AngleAndDeltaX, angle0));
                return null;
            }
            if (Math.Abs(angle - 270) < 1e-05)
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Error, string.Format(Resource.ErrorHandling_AngleCannotZero, Resource.PointGeometryType_DisplayName_AngleAndDeltaX, angle0));
                return null;
            }
            // Only in roadway mode can a valid offset target replace DeltaX6 with the distance
            // from the start point's offset. For example, a target value of 12 and a start offset
            // of 5 give dx = 7.
            if (runMode == WorkflowEngine.SubassemblyRunMode.RoadwayMode)
                try
                {
                    OffsetTarget target = context.GetValue<OffsetTarget>(OffsetTarget6);
                    // A null or invalid target, or a null fromPoint, leaves dx at the DeltaX6
                    // value.
                    if (target != null)
                    {
                        if (target.IsValid && fromPoint != null)
                        {
                            dx = target.Value - fromPoint.Offset;
                        }
                    }
                }catch
                {
                    recordError.RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_CannotGetOffsetFromOffsetTarget);
                    
                }

            GeomPoint pt1 = new GeomPoint(fromPoint.X, fromPoint.Y);
            GeomPoint pt2;
            if (anglePoint == null)
            {
                // With no reference point, pt2 is placed 10 units along X toward the side, giving
                // a horizontal reference. With side = -1, pt2.X is pt1.X - 10.
                pt2 = new GeomPoint(pt1.X + side * 10, pt1.Y);
            }
            else
            {
                pt2 = new GeomPoint(anglePoint.X, anglePoint.Y);
                // A reference point within 1e-5 of the start point gives no direction. The error
                // names both geometry ids, and null is returned.
                if (Math.Abs(pt1.Distance(pt2)) < 1e-05)
                {
                    string errorMessage = string.Format(Resource.ErrorHandling_OverlappedPoints, anglePoint.GeometryId, fromPoint.GeometryId);
                    recordError.RecordErrorInfo(context, ErrorLevel.Error, errorMessage);
                    return null;
                }
            }

            // The angle is multiplied by side, so the direction is mirrored for the other side.
            // For example, 30 with side = -1 is passed as -30. dx and reverseAngle are passed
            // unchanged.
            return GeometryFactory.AddPointByAngleOffset(pt1, pt2, angle * side, dx, reverseAngle);
        }


        /// <summary>
        /// Only Angle6 is checked for geometry names. The two name collections are filled through
        /// the ref arguments first and then used for that check.
        /// </summary>
        public override List<ValidationError> DesigntimeValidation(
                IDesigntimeValidate validate, ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
        {
            List<ValidationError> result = new List<ValidationError>();

            Collection<string> validPointNamesUpp = null, validLinkNamesUpp = null;
            geometryNamesUppCase(validPointNames, validLinkNames, ref validPointNamesUpp, ref validLinkNamesUpp);

			//angle
			validateGeometryNameInExpression(validate, validPointNamesUpp, validLinkNamesUpp, Angle6, Resource.DisplayName_AngleBase_Angle, result);
			return result;
        }

    }
}
