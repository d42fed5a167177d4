/*
 * Defines a curve creation rule that builds a parabola link between two points using a
 * mid-ordinate value. The value defaults to 0.0 and is kept in the base class's property store,
 * not in a field. At run time, Execute rejects a mid-ordinate that is not positive, records an
 * error and returns null. Otherwise it orders the end points by side before calling the geometry
 * factory. Design-time validation checks the names used in the MidOrdinate expression against the
 * known geometry names.
 */
using System.Activities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    internal class ParabolaGeneral : CreationRuleBase, ICurveRule
    {
        public ParabolaGeneral()
        {
            // The default 0.0 fails the positive check in Execute, so a rule left at its default
            // records an error and produces no link.
            this.MidOrdinate = new InArgument<double>() { Expression = (Activity<double>)0.0 };
            Init();
        }

        [CustomCategory(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "Category_GeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_MidOrdinate", 11)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> MidOrdinate
        {
            get
            {
                // The property is keyed by the name taken from the lambda, so renaming the
                // property keeps the get and set keys in step.
                return this.GetPropertyValue(ObjectExt.PropertyName(this, p => p.MidOrdinate)) as InArgument<double>;
            }

            set
            {
                SetPropertyValue(ObjectExt.PropertyName(this, p => p.MidOrdinate), value);
            }
        }

        public Link Execute(CodeActivityContext context, Geometry geometry, Point startPoint, Point endPoint, int side, int noIncrements, IRecordError recordError)
        {
            double mid = context.GetValue(MidOrdinate);

            // Zero and negative values are both rejected; for example, -1.5 records the
            // MidOrdinate error and yields null.
            if (mid <= 0)
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_ParabolaGeneral_MidOrdinate);
                return null;
            }

            // Side 1 passes start then end. Any other side value, such as 0 or -1, swaps them, so
            // the parabola is built from the end point.
            return side == 1? GeometryFactory.AddParabolaGeneral(startPoint, endPoint, mid, noIncrements) : GeometryFactory.AddParabolaGeneral(endPoint, startPoint, mid, noIncrements);
        }

        public override List<System.Activities.Validation.ValidationError> DesigntimeValidation(IDesigntimeValidate validate, ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
        {
            List<System.Activities.Validation.ValidationError> error = new List<System.Activities.Validation.ValidationError>();

            Collection<string> varNames = null;
            Collection<string> paramNames = null;
            // Fills varNames and paramNames through ref from the valid point and link names. They
            // then serve as the allowed names for the expression check below.
            geometryNamesUppCase(validPointNames, validLinkNames, ref varNames, ref paramNames);

            //validate parameters names at designtime
            validateGeometryNameInExpression(validate, varNames, paramNames, MidOrdinate, Resource.DisplayName_MidOrdinate, error);

            return error;
        }
    }
}
