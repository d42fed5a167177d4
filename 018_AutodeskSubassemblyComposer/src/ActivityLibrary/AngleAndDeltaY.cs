/*
 * Places a new point from a start point using an angle and a vertical offset, for both layout and
 * roadway runs. LayoutExecute and RoadwayExecute both funnel into InternalExecute. It reads the
 * five arguments from the activity context, rejects angles of 0 or 180 degrees, and in roadway
 * mode may replace the offset with a target elevation. It then picks a reference direction and
 * hands everything to GeometryFactory.AddPointByAngleElevation. Errors are reported through
 * IRecordError and give a null point, and DesigntimeValidation checks only the Angle7 and DeltaY7
 * expressions.
 */
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Validation;
using System.Collections.ObjectModel;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using System;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    internal class AngleAndDeltaY : CreationRuleBase, IPointRule
    {
        /// <summary>
        /// Names the point that sets the direction the angle is measured from. The constructor
        /// defaults it to the None string, and when InternalExecute's lookup finds no point, a
        /// horizontal direction is used instead.
        /// </summary>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_AngleBase_ReferencePoint", 2)]
        [System.ComponentModel.Editor(typeof(RefPointComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [CanReferGeometryName]
        public InArgument<string> AngleReferencePoint7
        {
            get { return GetPropertyValue(this.PropertyName(p => p.AngleReferencePoint7)) as InArgument<string>; }
            set { SetPropertyValue(this.PropertyName(p => p.AngleReferencePoint7), value); }
        }

        /// <summary>
        /// Read in InternalExecute and passed unchanged as the last argument of
        /// AddPointByAngleElevation.
        /// </summary>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_AngleBase_ReverseAngleReference", 3)]
        [System.ComponentModel.Editor(typeof(InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<bool> ReverseAngleReference7
        {
            get { return GetPropertyValue(this.PropertyName(p => p.ReverseAngleReference7)) as InArgument<bool>; }
            set { SetPropertyValue(this.PropertyName(p => p.ReverseAngleReference7), value); }
        }

        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_AngleBase_Angle", 4)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> Angle7
        {
            get { return GetPropertyValue(this.PropertyName(p => p.Angle7)) as InArgument<double>; }
            set { SetPropertyValue(this.PropertyName(p => p.Angle7), value); }
        }

        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_AngleAndDeltaY_DeltaY", 5)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> DeltaY7
        {
            get { return GetPropertyValue(this.PropertyName(p => p.DeltaY7)) as InArgument<double>; }
            set { SetPropertyValue(this.PropertyName(p => p.DeltaY7), value); }
        }

        /// <summary>
        /// Consulted only in roadway mode, where a valid target overrides DeltaY7; layout runs
        /// ignore it.
        /// </summary>
        [CustomCategory(typeof(Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_AngleAndDeltaY_ElevationTarget", 6)]
        [System.ComponentModel.Editor(typeof(TargetComboBox<ElevationTarget>), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [CanReferParameterName]
        public InArgument<ElevationTarget> ElevationTarget7
        {
            get { return GetPropertyValue(this.PropertyName(p => p.ElevationTarget7)) as InArgument<ElevationTarget>; }
            set { SetPropertyValue(this.PropertyName(p => p.ElevationTarget7), value); }
        }

        /// <summary>
        /// Every argument gets a default expression before Init runs, so Angle7 and DeltaY7 start
        /// at 0.0 and ReverseAngleReference7 at false.
        /// </summary>
        public AngleAndDeltaY()
            : base()
        {
            AngleReferencePoint7 = new InArgument<string>() { Expression = Resources.GlobleString.String_None };
            ReverseAngleReference7 = new InArgument<bool>() { Expression = false };
            Angle7 = new InArgument<double>() { Expression = 0.0 };
            DeltaY7 = new InArgument<double>() { Expression = 0.0 };
            ElevationTarget7 = new InArgument<ElevationTarget>();

            Init();
        }

        /// <summary>
        /// Both entry points share InternalExecute; the run mode they pass decides only whether
        /// ElevationTarget7 is read.
        /// </summary>
        public Point LayoutExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            return InternalExecute(context, geom, fromPoint, side, recordError, WorkflowEngine.SubassemblyRunMode.LayoutMode);
        }

        public Point RoadwayExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            return InternalExecute(context, geom, fromPoint, side, recordError, WorkflowEngine.SubassemblyRunMode.RoadwayMode);
        }

        private Point InternalExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError, SubassemblyRunMode runMode)
        {
            Point refPoint = geom.GetPoint(context.GetValue(AngleReferencePoint7));

            bool reverseAngleReference = context.GetValue(ReverseAngleReference7);

            double angle = context.GetValue(Angle7);
            double deltaY = context.GetValue(DeltaY7);

            // The value as entered is kept so the error messages below report what the user typed
            // rather than the adjusted angle.
            double oriAngle = angle;

            angle = GeometryFactory.AdjustAngel_Degree(angle);
            // After AdjustAngel_Degree, an angle within 1e-5 of 0 is rejected: the error is
            // recorded and no point is made.
            if (Math.Abs(angle - 0.0) < 1e-5)
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Error, string.Format(Resources.Resource.ErrorHandling_AngleCannotZero,
                    Resources.Resource.PointGeometryType_DisplayName_AngleAndDeltaY, oriAngle));
                return null;
            }

            // An angle within 1e-5 of 180 is rejected the same way, with the same message text.
            if (Math.Abs(angle - 180.0) < 1e-5)
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Error, string.Format(Resources.Resource.ErrorHandling_AngleCannotZero,
                    Resources.Resource.PointGeometryType_DisplayName_AngleAndDeltaY, oriAngle));
                return null;
            }

            // In roadway mode a valid elevation target replaces the entered offset with the height
            // difference to it; for a target at 105 and a from point at 100, deltaY becomes 5. Any
            // exception while reading the target becomes a warning, and the entered DeltaY7 is
            // kept.
            if (runMode == WorkflowEngine.SubassemblyRunMode.RoadwayMode)
            {
                try
                {
                    ElevationTarget eleTarget = context.GetValue(ElevationTarget7);
                    if (eleTarget != null && eleTarget.IsValid)
                    {
                        if (fromPoint != null)
                        {
                            deltaY = eleTarget.Value - fromPoint.Elevation;
                        }
                    }
                }
                catch
                {
                    recordError.RecordErrorInfo(context, ErrorLevel.Warning, Resources.Resource.ErrorHandling_CannotGetElevationFromElevationTarget);
                }
            }

            GeomPoint fromPt = new GeomPoint(fromPoint.X, fromPoint.Y);
            GeomPoint refPt;

            // Without a reference point the direction is a horizontal one 10 units toward the
            // side: with side 1 from (2, 4) the reference is (12, 4), with side -1 it is (-8, 4).
            if (refPoint == null)
            {
                refPt = new GeomPoint(fromPt.X + side * 10, fromPt.Y);
            }
            else
            {
                refPt = new GeomPoint(refPoint.X, refPoint.Y);
                // A reference point at the from point's position gives no direction, so coincident
                // points are an error.
                if (Math.Abs(fromPt.Distance(refPt)) < 1e-5)
                {
                    string error = string.Format(Resources.Resource.ErrorHandling_OverlappedPoints, refPoint.GeometryId, fromPoint.GeometryId);
                    recordError.RecordErrorInfo(context, ErrorLevel.Error, error);
                    return null;
                }
            }

            // The angle is multiplied by side so it mirrors across the sides, e.g. 30 on side -1
            // becomes -30.
            return GeometryFactory.AddPointByAngleElevation(fromPt, refPt, angle * side, deltaY, reverseAngleReference);
        }

        public override System.Collections.Generic.List<System.Activities.Validation.ValidationError> DesigntimeValidation(IDesigntimeValidate validate, ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
        {
            var errors = new System.Collections.Generic.List<System.Activities.Validation.ValidationError>();

            // Angle is required, however it's a more important check in the overloading InternalExecute method
            // and we should run the check there. So the DesigntimeValidation method should focus on whether 
            // the expression referred sub-assembly parameter is valid or not.

            Collection<string> pts = null, lnks = null;
            // The point and link name collections are built once and shared by both expression
            // checks, which add any problems to errors.
            geometryNamesUppCase(validPointNames, validLinkNames, ref pts, ref lnks);

            validateGeometryNameInExpression(validate, pts, lnks, Angle7, Resources.Resource.DisplayName_AngleBase_Angle, errors);
            validateGeometryNameInExpression(validate, pts, lnks, DeltaY7, Resources.Resource.DisplayName_AngleAndDeltaY_DeltaY, errors);

            return errors;
        }
    }
}
