/*
 * Finds where a named link meets a line drawn from a named point at a given slope. Execute
 * resolves the link and the point from the geometry and turns the slope into an angle. It mirrors
 * that angle for the side and for the reverse flag, then asks GeometryFactory for intersections.
 * If that finds none and slope extension is allowed, it retries with the slope line extended. When
 * several intersections come back, only the one nearest the start point is kept. Arguments live in
 * the base class's property store, and design-time validation checks only the slope expression.
 */
using System;
using System.Activities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{

    /// <summary>
    /// Intersection rule: unlike a point rule it gets no start point from the caller and returns a
    /// list of points rather than one point.
    /// </summary>
    internal class IntersectionLinkPointSlope : CreationRuleBase, IIntersectionRule
    {
        #region InArguments

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_GeometryProperties2", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_IntersectionLinkPointSlope_FirstLink2", 2)]
        [Editor(typeof(LinkComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public InArgument<string> IntersectionLinkPointSlope_FirstLink
        {
            // Stored under the property name taken from the lambda; holds the name of the link
            // that the slope line is intersected with.
            get { return GetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<string>>(this, (expr) => expr.IntersectionLinkPointSlope_FirstLink)) as InArgument<string>; }
            set { SetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<string>>(this, (expr) => expr.IntersectionLinkPointSlope_FirstLink), value); }
        }

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_GeometryProperties2", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_IntersectionLinkPointSlope_Point2", 3)]
        [Editor(typeof(PointComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public InArgument<string> IntersectionLinkPointSlope_Point
        {
            // Holds the name of the point the slope line starts from; the nearest-intersection
            // choice in Execute is also measured from this point.
            get { return GetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<string>>(this, (expr) => expr.IntersectionLinkPointSlope_Point)) as InArgument<string>; }
            set { SetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<string>>(this, (expr) => expr.IntersectionLinkPointSlope_Point), value); }
        }

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_GeometryProperties2", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_IntersectionLinkPointSlope_ExtendFirstLink2", 4)]
        [Editor(typeof(InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<bool> IntersectionLinkPointSlope_ExtendFirstLink
        {
            get { return GetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<bool>>(this, (expr) => expr.IntersectionLinkPointSlope_ExtendFirstLink)) as InArgument<bool>; }
            set { SetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<bool>>(this, (expr) => expr.IntersectionLinkPointSlope_ExtendFirstLink), value); }
        }   

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_GeometryProperties2", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_IntersectionLinkPointSlope_Slope2", 5)]
        [Editor(typeof(TypeInfoTextBox<Grade>), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> Slope2
        {
            // Execute treats this value as a tangent and takes its arctangent, so a grade of 0.02
            // becomes an angle of about 0.019997 radians.
            get { return GetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<double>>(this, (expr) => expr.Slope2)) as InArgument<double>; }
            set { SetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<double>>(this, (expr) => expr.Slope2), value); }
        }

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_GeometryProperties2", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_IntersectionLinkPointSlope_ExtendSlope", 6)]
        [Editor(typeof(InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<bool> IntersectionLinkPointSlope_ExtendSlope
        {
            get { return GetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<bool>>(this, (expr) => expr.IntersectionLinkPointSlope_ExtendSlope)) as InArgument<bool>; }
            set { SetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<bool>>(this, (expr) => expr.IntersectionLinkPointSlope_ExtendSlope), value); }
        }

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_GeometryProperties2", 3)]
        [CustomDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "DisplayName_IntersectionLinkPointSlope_ReverseSlope", 7)]
        [Editor(typeof(InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public InArgument<bool> IntersectionLinkPointSlope_ReverseSlope
        {
            get { return GetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<bool>>(this, (expr) => expr.IntersectionLinkPointSlope_ReverseSlope)) as InArgument<bool>; }
            set { SetPropertyValue(ObjectExt.PropertyName<IntersectionLinkPointSlope, InArgument<bool>>(this, (expr) => expr.IntersectionLinkPointSlope_ReverseSlope), value); }
        }

        #endregion


        public IntersectionLinkPointSlope()
            : base()
        {
            // Link and point names default to empty strings. If a lookup in Execute yields null,
            // an error is recorded and the rule returns null.
            this.IntersectionLinkPointSlope_FirstLink = new InArgument<string>() { Expression = "" };
            this.IntersectionLinkPointSlope_Point = new InArgument<string>() { Expression = "" };
            this.IntersectionLinkPointSlope_ExtendFirstLink = new InArgument<bool>() { Expression = false };
            this.Slope2 = new InArgument<double>() { Expression = 0.0 };
            this.IntersectionLinkPointSlope_ExtendSlope = new InArgument<bool>() { Expression = false };
            this.IntersectionLinkPointSlope_ReverseSlope = new InArgument<bool>() { Expression = false };

            this.Init();
        }

        /// <summary>
        /// Returns null after recording an error when the link or point name cannot be resolved. It
        /// returns an empty list when the factory finds no intersection, and otherwise a list
        /// holding exactly one point.
        /// </summary>
        public List<Point> Execute(CodeActivityContext context, Geometry geom, int side, IRecordError recordError)
        {
            // The link is resolved before the point, so when both names are missing only the link
            // error is recorded.
            Link link = geom.GetLink(context.GetValue<string>(this.IntersectionLinkPointSlope_FirstLink));
            if (null == link)
            {
                // The evaluated name is formatted into the message so the user sees which link
                // name failed to resolve.
                string message = string.Format(Resource.ErrorHandling_IntersectionLinkPointSlope_FirstLink2, context.GetValue<string>(this.IntersectionLinkPointSlope_FirstLink));

                recordError.RecordErrorInfo(context, ErrorLevel.Error, message);
                return null;
            }

            Point fromPoint = geom.GetPoint(context.GetValue<string>(this.IntersectionLinkPointSlope_Point));
            if (null == fromPoint)
            {
                string message = string.Format(Resource.ErrorHandling_IntersectionLinkPointSlope_Point2, context.GetValue<string>(this.IntersectionLinkPointSlope_Point));
                recordError.RecordErrorInfo(context, ErrorLevel.Error, message);
                return null;
            }

            bool bExtendFirstlink = context.GetValue<bool>(this.IntersectionLinkPointSlope_ExtendFirstLink);
            // Math.Atan maps the grade to an angle strictly between -π/2 and π/2; for example a
            // grade of -0.5 gives about -0.4636 radians.
            double slopeRadian = Math.Atan(context.GetValue<double>(this.Slope2));
            bool bExtendSlope = context.GetValue<bool>(this.IntersectionLinkPointSlope_ExtendSlope);
            bool bReverseSlope = context.GetValue<bool>(this.IntersectionLinkPointSlope_ReverseSlope);

            // Only side -1 mirrors the angle about the Y axis; any other side value leaves it
            // unchanged.
            if (side == -1)
                slopeRadian = GeometryMath.AngleMirrorByY(slopeRadian);

            // The reverse flag mirrors independently of the side test above, so with side -1 and
            // reverse set both mirrors are applied in turn.
            if (bReverseSlope)
                slopeRadian = GeometryMath.AngleMirrorByY(slopeRadian);

            // The first search passes false for slope extension, so an intersection found without
            // extending the slope line is used as is. The extended search runs only when this one
            // finds nothing and the user allowed extension. The first-link extension flag is the
            // same in both calls.
            List<Point> pts = GeometryFactory.LinkIntersection(link, fromPoint, slopeRadian, bExtendFirstlink, false);
            if ((pts.Count == 0) && bExtendSlope)
                pts = GeometryFactory.LinkIntersection(link, fromPoint, slopeRadian, bExtendFirstlink, bExtendSlope);

            // Zero or one intersections are returned unchanged, so an empty list is returned
            // rather than null when nothing is found.
            if (pts.Count <= 1)
                return pts;

            // With two or more hits, GetNearestIntersection picks the one closest to the start
            // point, and it is wrapped in a new single-item list.
            Point ptNearest = GeometryFactory.GetNearestIntersection(fromPoint, pts);
            return new List<Point>() { ptNearest };
        }


        /// <summary>
        /// Only the Slope2 expression is checked for geometry names; the link, point and flag
        /// arguments are not passed to the check.
        /// </summary>
        public override List<System.Activities.Validation.ValidationError> DesigntimeValidation(IDesigntimeValidate validate
            , ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
        {
            List<System.Activities.Validation.ValidationError> errors = new List<System.Activities.Validation.ValidationError>();

            Collection<string> pointNamesUppCase = null;
            Collection<string> linkNamesUppCase = null;
            this.geometryNamesUppCase(validPointNames, validLinkNames, ref pointNamesUppCase, ref linkNamesUppCase);

            validateGeometryNameInExpression(validate, pointNamesUppCase, linkNamesUppCase, this.Slope2, Resource.DisplayName_IntersectionLinkPointSlope_Slope2, errors);
            
            return errors;
        }
    }
}
