/*
 * Creates a point by shifting a given point by a horizontal and a vertical delta. Layout and
 * roadway runs both call InternalExecute, so the two modes always give the same point. Only the
 * horizontal delta is multiplied by the side, which mirrors the shift to the other side while the
 * vertical shift stays as entered. Design-time validation checks both delta expressions against
 * the valid point and link names and collects any problems into one list.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Validation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Rule to create a point from an offset to a point using given offsets in x and y direction.
    /// </summary>
    class DeltaXAndDeltaY : CreationRuleBase, IPointRule
    {
        /// <summary>
        /// The delta may be written as an expression that names parameters or variables. Its value
        /// is read from the activity context at run time.
        /// </summary>
        [RequiredArgument]
        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DeltaXAndDeltaY_DeltaX", 2)]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> DeltaX1
        {
            get
            {
                return GetPropertyValue(this.PropertyName(p => p.DeltaX1)) as InArgument<double>;
            }
            set
            {
                SetPropertyValue(this.PropertyName(p => p.DeltaX1), value);
            }
        }

        [RequiredArgument]
        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DeltaXAndDeltaY_DeltaY", 3)]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> DeltaY1
        {
            get
            {
                return GetPropertyValue(this.PropertyName(p => p.DeltaY1)) as InArgument<double>;
            }
            set
            {
                SetPropertyValue(this.PropertyName(p => p.DeltaY1), value);
            }
        }

        public DeltaXAndDeltaY()
        {
            // Both deltas default to 0.0, so a newly placed rule returns a point with the same
            // coordinates as fromPoint.
            DeltaX1 = new InArgument<double>() { Expression = 0.0 };
            DeltaY1 = new InArgument<double>() { Expression = 0.0 };
            Init();
        }

        public Point LayoutExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            return InternalExecute(context, geom, fromPoint, side, recordError);
        }

        public Point RoadwayExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            return InternalExecute(context, geom, fromPoint, side, recordError);
        }

        private Point InternalExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
        {
            // With side -1, DeltaX1 2, DeltaY1 0.5 and fromPoint (10, 3), the result is (8, 3.5).
            double deltaX = side * context.GetValue(DeltaX1);
            double deltaY = context.GetValue(DeltaY1);
            return new Point(fromPoint.X + deltaX, fromPoint.Y + deltaY);
        }


        #region DesigntimeValidation
        /// <summary>
        /// The results depend on the caller's current point and link name lists, so they may change
        /// as the geometry is edited.
        /// </summary>
        public override List<ValidationError> DesigntimeValidation(IDesigntimeValidate validate, ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
        {
            var errorList = new List<ValidationError>();
            Collection<string> validPointNamesUppCase = null;
            Collection<string> validLinkNamesUppCase = null;
            // Both collections start as null and are passed by ref for the helper to fill. The
            // checks that follow read them.
            geometryNamesUppCase(validPointNames, validLinkNames, ref validPointNamesUppCase, ref validLinkNamesUppCase);
            // Each check appends its errors to errorList, labelled with the property's display
            // name.
            validateGeometryNameInExpression(validate, validPointNamesUppCase, validLinkNamesUppCase, DeltaX1, Resource.DisplayName_DeltaXAndDeltaY_DeltaX, errorList);
            validateGeometryNameInExpression(validate, validPointNamesUppCase, validLinkNamesUppCase, DeltaY1, Resource.DisplayName_DeltaXAndDeltaY_DeltaY, errorList);
            return errorList;
        }
        #endregion
    }
}
