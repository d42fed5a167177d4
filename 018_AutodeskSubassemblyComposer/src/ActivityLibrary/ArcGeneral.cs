/*
 * Resolves a point named by the user and builds an arc link through two given points around it as
 * centre. CenterPoint is kept in the base class's property store through GetPropertyValue and
 * SetPropertyValue, not in a field. Execute looks the name up in the current geometry. If no point
 * is found, it records an error and returns null. Otherwise the side flag decides which of the two
 * endpoints the arc starts from.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.ComponentModel;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Rule to create point on an arc with given center.
    /// </summary>
    class ArcGeneral : CreationRuleBase, ICurveRule
    {
        /// <summary>
        /// The argument holds a point name, not coordinates; Execute turns it into a point with
        /// geometry.GetPoint.
        /// </summary>
        [RequiredArgument]
        [Editor(typeof(PropertyEditor.PointComboBox), typeof(PropertyValueEditor))]
        [CustomCategory(typeof(Resource), "Category_GeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_CenterPoint", 3)]
        [CanReferGeometryName]
        public InArgument<string> CenterPoint
        {
            get
            {
                return GetPropertyValue(this.PropertyName(p => p.CenterPoint)) as InArgument<string>;
            }
            set
            {
                SetPropertyValue(this.PropertyName(p => p.CenterPoint), value);
            }
        }

        public ArcGeneral()
        {
            // An empty expression is set before Init so the argument exists from the start.
            CenterPoint = new InArgument<string>() { Expression = ""};
            Init();
        }

        public Link Execute(CodeActivityContext context, Geometry geometry, Point startPoint, Point endPoint, int side, int noIncrements, IRecordError recordError)
        {
            Point center = geometry.GetPoint(context.GetValue(CenterPoint));
            // When the name matches no point, the error message quotes the name as entered, and
            // the caller gets a null link.
            if(center is null)
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Error, string.Format(Resource.ErrorHandling_ArcGeneral_CenterPoint, context.GetValue(CenterPoint)));
                return null;
            }
            // Side 1 keeps the start-to-end order. Any other value, such as -1 for the mirrored
            // side, swaps the endpoints so the arc runs from endPoint to startPoint.
            if (side == 1)
            {
                return GeometryFactory.AddArcGeneral(center, startPoint, endPoint, noIncrements);
            }
            else
            {
                return GeometryFactory.AddArcGeneral(center, endPoint, startPoint, noIncrements);
            }
        }
    }
}
