/*
 * Places a point by running a slope out from a start point. In layout mode it uses a fixed
 * horizontal offset; in roadway mode it asks a surface target for the point where the slope meets
 * it. Its five inputs are workflow arguments kept in the base class's property store, keyed by
 * property name, and the constructor gives them defaults. LayoutExecute and RoadwayExecute read
 * the same arguments from the activity context and pick the direction from the side and the
 * reverse flag with identical tests. DesigntimeValidation checks the two numeric expressions for
 * geometry names before the workflow runs.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using PropertyEditor = Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Validation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    internal class SlopeToSurface : CreationRuleBase, IPointRule, ICreationRule, ICustomAccessProperty
    {
        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_SlopeToSurface_Slope", 2)]
        [Editor(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor.TypeInfoTextBox<Grade>), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> Slope3
        {
            get
            {
                // The value is stored in the base class's store under the name "Slope3". The as
                // cast yields null rather than throwing if a value of another type was stored
                // there, and the other properties below work the same way.
                return this.GetPropertyValue(this.PropertyName(p => p.Slope3)) as InArgument<double>;
            }
            set
            {
                this.SetPropertyValue(this.PropertyName(p => p.Slope3), value);
            }
        }

        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_SlopeToSurface_ReverseSlopeDirection", 3)]
        [Editor(typeof(PropertyEditor.InlineCheckBox), typeof(PropertyValueEditor))]
        public InArgument<bool> ReverseSlopeDirection3
        {
            get
            {
                return this.GetPropertyValue(this.PropertyName(p => p.ReverseSlopeDirection3)) as InArgument<bool>;
            }
            set
            {
                this.SetPropertyValue(this.PropertyName(p => p.ReverseSlopeDirection3), value);
            }
        }

        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_SlopeToSurface_SurfaceTarget", 4)]
        [Editor(typeof(PropertyEditor.TargetComboBox<SurfaceTarget>), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferParameterName]
        public InArgument<SurfaceTarget> SurfaceTarget3
        {
            get
            {
                return this.GetPropertyValue(this.PropertyName(p => p.SurfaceTarget3)) as InArgument<SurfaceTarget>;
            }
            set
            {
                this.SetPropertyValue(this.PropertyName(p => p.SurfaceTarget3), value);
            }
        }

        [CustomCategory(typeof(Resource), "Category_Misc", 100)]
        [CustomDisplayName(typeof(Resource), "DisplayName_SlopeToSurface_DeltaXForLayout", 2)]
        [RequiredArgument]
        [CanReferParameterName]
        public InArgument<double> DeltaXForLayout3
        {
            get
            {
                return this.GetPropertyValue(this.PropertyName(p => p.DeltaXForLayout3)) as InArgument<double>;
            }
            set
            {
                this.SetPropertyValue(this.PropertyName(p => p.DeltaXForLayout3), value);
            }
        }

        [CustomCategory(typeof(Resource), "Category_Misc", 100)]
        [CustomDisplayName(typeof(Resource), "Show_Errors", 3)]
        [Editor(typeof(PropertyEditor.InlineCheckBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferParameterName]
        public InArgument<bool> ShowErrors
        {
            get
            {
                return this.GetPropertyValue(this.PropertyName(p => p.ShowErrors)) as InArgument<bool>;
            }
            set
            {
                this.SetPropertyValue(this.PropertyName(p => p.ShowErrors), value);
            }
        }

        public SlopeToSurface()
        {
            // The defaults are slope -0.02, no reversal, a layout offset of 5 and errors shown.
            // SurfaceTarget3 gets an argument with no expression, so RoadwayExecute sees no target
            // until one is bound. Init runs only after all five arguments exist.
            this.Slope3 = new InArgument<double>() { Expression = -0.02 };
            this.SurfaceTarget3 = new InArgument<SurfaceTarget>();
            this.ReverseSlopeDirection3 = new InArgument<bool>() { Expression = false };
            this.DeltaXForLayout3 = new InArgument<double>() { Expression = 5 };
            this.ShowErrors = new InArgument<bool>() { Expression = true };
            this.Init();
        }

        /// <summary>
        /// Computes a point without any surface. The horizontal move is DeltaXForLayout3 times a
        /// side sign, and the vertical move is the absolute offset times the slope. For example,
        /// side -1, no reversal, offset 5 and slope -0.02 give xSign -1 and the point (fromPoint.X
        /// - 5, fromPoint.Y - 0.1).
        /// </summary>
        public Point LayoutExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            double slope = context.GetValue(this.Slope3);
            SurfaceTarget target = context.GetValue(this.SurfaceTarget3);
            bool reverseSlopeDirection = context.GetValue(this.ReverseSlopeDirection3);
            recordError.ShowErrors = context.GetValue(this.ShowErrors);
            double deltaXForLayout = context.GetValue(this.DeltaXForLayout3);

            // Figures out whether the X metric should be negated
            double xSign = 1;
            // The sign is negative for side -1 unreversed or side 1 reversed, so the reverse flag
            // flips the direction on either side. Any side value other than -1 or 1 keeps +1.
            if ((side == -1 && !reverseSlopeDirection) || (side == 1 && reverseSlopeDirection != false))
            {
                xSign = -1;
            }

            // Calculates the Y metric from slope and X metric
            double deltaXPositive = Math.Abs(deltaXForLayout);
            // Using the absolute offset ties the rise only to the slope's sign, so -0.02 always
            // lowers the point. A negative DeltaXForLayout3 still flips the horizontal direction,
            // because the raw value is multiplied by xSign.
            double deltaY = deltaXPositive * slope;

            return new Point(fromPoint.X + deltaXForLayout * xSign, fromPoint.Y + deltaY);
        }

        /// <summary>
        /// Returns the point where the slope meets the surface target, or null with a warning in
        /// five cases: the target is missing, the target is not valid, fromPoint is null, the
        /// lookup throws, or the lookup returns null.
        /// </summary>
        public Point RoadwayExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            double slope = context.GetValue(this.Slope3);
            SurfaceTarget target = context.GetValue(this.SurfaceTarget3);
            bool reverseSlopeDirection = context.GetValue(this.ReverseSlopeDirection3);
            // This is set before any RecordErrorInfo call below, so the warnings follow this
            // rule's ShowErrors setting.
            recordError.ShowErrors = context.GetValue(this.ShowErrors);

            // Figures out whether the slope direction should be reversed
            bool slopingUpwards = true;
            // This is the same side and reverse test as in LayoutExecute, but here the result is
            // passed to the target as the slopingUpwards flag instead of a sign.
            if ((side == -1 && !reverseSlopeDirection) || (side == 1 && reverseSlopeDirection != false))
            {
                slopingUpwards = false;
            }

            // Queries the surface target for the intersection point
            Point destPoint = null;
            if (target != null && target.IsValid && fromPoint != null)
            {
                try
                {
                    destPoint = target.getDaylightPoint(fromPoint, slope, slopingUpwards);
                }
                catch
                {
                    // Any exception from the lookup is reduced to this warning and a null point,
                    // so a failed intersection does not end the run with an exception.
                    recordError.RecordErrorInfo(context, ErrorLevel.Warning,
                            Resource.ErrorHandling_NoIntersectionPtWithSurfaceTarget);
                    // Returning here keeps the null check below from recording the same warning a
                    // second time.
                    return null;
                }
            }

            // This branch is also reached when the lookup was skipped because the target or the
            // start point was missing or invalid.
            if (destPoint == null)
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Warning,
                        Resource.ErrorHandling_NoIntersectionPtWithSurfaceTarget);
            }

            return destPoint;
        }

        /// <summary>
        /// Builds the name collections through geometryNamesUppCase, then checks only the Slope3
        /// and DeltaXForLayout3 expressions against them. The other three arguments are not checked
        /// here. The list starts empty and is filled only by those two calls.
        /// </summary>
        override public List<System.Activities.Validation.ValidationError> DesigntimeValidation(IDesigntimeValidate validate, ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
        {
            List<System.Activities.Validation.ValidationError> list = new List<System.Activities.Validation.ValidationError>();
            System.Collections.ObjectModel.Collection<string> validPointNamesUppCase = null;
            System.Collections.ObjectModel.Collection<string> validLinkNamesUppCase = null;
            geometryNamesUppCase(validPointNames, validLinkNames, ref validPointNamesUppCase, ref validLinkNamesUppCase);
            validateGeometryNameInExpression(validate, validPointNamesUppCase, validLinkNamesUppCase, this.Slope3, Resource.DisplayName_SlopeToSurface_Slope, list);
            validateGeometryNameInExpression(validate, validPointNamesUppCase, validLinkNamesUppCase, this.DeltaXForLayout3, Resource.DisplayName_SlopeToSurface_DeltaXForLayout, list);
            return list;
        }
    }
}
