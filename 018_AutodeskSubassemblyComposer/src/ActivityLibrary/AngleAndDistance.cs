/*
 * Computes a new subassembly point from a start point by an angle and a distance, optionally
 * measured against a named reference point. The four inputs are workflow arguments kept in the
 * base class's property store and shown in the designer's property grid. Layout and roadway
 * execution both go through one shared routine. That routine evaluates the arguments from the
 * activity context, scales the angle by the side and hands the calculation to GeometryFactory.
 * Design-time validation checks only the angle and distance expressions.
 */
using System;
using System.Activities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Point creation rule whose result starts from a point supplied by the caller, not from an
    /// argument of its own.
    /// </summary>
    internal class AngleAndDistance : CreationRuleBase, IPointRule
    {
        #region InArguments

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_AngleBase_ReferencePoint", 2)]
        [Editor(typeof(RefPointComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [CanReferGeometryName]
        public InArgument<string> AngleReferencePoint8
        {
            // Each accessor reads or writes the base class's property store under the name taken
            // from the lambda, so the stored key follows the property name; the as-cast yields
            // null if the stored value has another type.
            get { return GetPropertyValue(ObjectExt.PropertyName<AngleAndDistance, InArgument<string>>(this, (expr) => expr.AngleReferencePoint8)) as InArgument<string>; }
            set { SetPropertyValue(ObjectExt.PropertyName<AngleAndDistance, InArgument<string>>(this, (expr) => expr.AngleReferencePoint8), value); }
        }

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_AngleBase_ReverseAngleReference", 3)]
        [Editor(typeof(InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<bool> ReverseAngleReference8
        {
            get { return GetPropertyValue(ObjectExt.PropertyName<AngleAndDistance, InArgument<bool>>(this, (expr) => expr.ReverseAngleReference8)) as InArgument<bool>; }
            set { SetPropertyValue(ObjectExt.PropertyName<AngleAndDistance, InArgument<bool>>(this, (expr) => expr.ReverseAngleReference8), value); }
        }

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_AngleBase_Angle", 4)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> Angle8
        {
            get { return GetPropertyValue(ObjectExt.PropertyName<AngleAndDistance, InArgument<double>>(this, (expr) => expr.Angle8)) as InArgument<double>; }
            set { SetPropertyValue(ObjectExt.PropertyName<AngleAndDistance, InArgument<double>>(this, (expr) => expr.Angle8), value); }
        }

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_AngleAndDistance_Distance", 5)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> Distance8
        {
            get { return GetPropertyValue(ObjectExt.PropertyName<AngleAndDistance, InArgument<double>>(this, (expr) => expr.Distance8)) as InArgument<double>; }
            set { SetPropertyValue(ObjectExt.PropertyName<AngleAndDistance, InArgument<double>>(this, (expr) => expr.Distance8), value); }
        }


        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public AngleAndDistance()
            : base()
        {
            // Defaults: the reference point starts as the resource's "none" text, the reverse flag
            // false, and angle and distance 0.0, so every argument is set before Init runs.
            this.AngleReferencePoint8 = new InArgument<string>() { Expression = Autodesk.SubassemblyComposer.ActivityLibrary.Resources.GlobleString.String_None };
            this.ReverseAngleReference8 = new InArgument<bool>() { Expression = false };
            this.Angle8 = new InArgument<double>() { Expression = 0.0 };
            this.Distance8 =new InArgument<double>() { Expression = 0.0 };

            this.Init();
        }


        /// <summary>
        /// Layout and roadway execution share InternalExecute, so both give the same point for the
        /// same inputs.
        /// </summary>
        public Point LayoutExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side
            , IRecordError recordError)
        {
            return this.InternalExecute(context, geom, fromPoint, side, recordError);
        }

        public Point RoadwayExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side
            , IRecordError recordError)
        {
            return this.InternalExecute(context, geom, fromPoint, side, recordError);
        }

        private Point InternalExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side
            , IRecordError recordError)
        {
            // GetPoint may yield null for the evaluated name; that case is handled below by using
            // an empty reference point instead of failing.
            Point referPoint = geom.GetPoint(context.GetValue<string>(this.AngleReferencePoint8));
            bool reverseReferSlope = context.GetValue<bool>(this.ReverseAngleReference8);
            double angleRadian = context.GetValue<double>(this.Angle8);
            double dist = context.GetValue<double>(this.Distance8);

            // The evaluated angle goes through AdjustAngel_Degree before it is scaled by side; the
            // variable keeps the same name before and after.
            angleRadian = GeometryFactory.AdjustAngel_Degree(angleRadian);
            GeomPoint fromP = new GeomPoint(fromPoint.X, fromPoint.Y);
            // Without a reference point, GeomPoint.Empty is passed as the reference and no overlap
            // check is made. The angle is multiplied by side, so an angle of 30 with side -1
            // reaches the factory as -30.
            if (null == referPoint)
                return GeometryFactory.AddPointByAngleDistance(fromP, GeomPoint.Empty, angleRadian * side, dist, reverseReferSlope);

            GeomPoint pt1 = new GeomPoint(referPoint.X, referPoint.Y);

            // A reference point closer than 0.00001 to the start point is treated as overlapping
            // it. In that case an error naming both geometry ids is recorded and null is returned
            // instead of a point.
            if (Math.Abs(fromP.Distance(pt1)) < 0.00001)
            {
                string message = string.Format(Resource.ErrorHandling_OverlappedPoints, referPoint.GeometryId, fromPoint.GeometryId);
                recordError.RecordErrorInfo(context, ErrorLevel.Error, message);
                return null;
            }
            // The normal path passes the same side-scaled angle, distance and reverse flag as the
            // no-reference branch, differing only in the real reference point.
            return GeometryFactory.AddPointByAngleDistance(fromP, pt1, angleRadian * side, dist, reverseReferSlope);
        }


        /// <summary>
        /// Upper-cases the valid point and link names through the base helper, then checks the
        /// angle and distance expressions against them, appending to one list. The reference point
        /// and reverse flag are not passed to the check. The list is empty when the helper reports
        /// nothing.
        /// </summary>
        public override List<System.Activities.Validation.ValidationError> DesigntimeValidation(IDesigntimeValidate validate
            , ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
        {
            List<System.Activities.Validation.ValidationError> errors = new List<System.Activities.Validation.ValidationError>();

            Collection<string> pointNamesUppCase = null;
            Collection<string> linkNamesUppCase = null;
            this.geometryNamesUppCase(validPointNames, validLinkNames, ref pointNamesUppCase, ref linkNamesUppCase);

            validateGeometryNameInExpression(validate, pointNamesUppCase, linkNamesUppCase, this.Angle8, Resource.DisplayName_AngleBase_Angle, errors);
            validateGeometryNameInExpression(validate, pointNamesUppCase, linkNamesUppCase, this.Distance8, Resource.DisplayName_AngleAndDistance_Distance, errors);
            return errors;
        }
    }
}
