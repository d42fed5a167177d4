/*
 * Builds a curved link that runs through the start and end points and a third point named by
 * ArcPoint2, with the arc detail set by noIncrements.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.GeomMath;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    internal class Arc3Points : CreationRuleBase, ICurveRule
    {
        [CustomCategory(typeof(Resources.Resource), "Category_GeometryProperties", 3)]
        [CustomDisplayName(typeof(Resources.Resource), "DisplayName_ArcPoint", 3)]
        [System.ComponentModel.Editor(typeof(PointComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public InArgument<string> ArcPoint2
        {
            get { return GetPropertyValue(this.PropertyName(p => p.ArcPoint2)) as InArgument<string>; }
            set { SetPropertyValue(this.PropertyName(p => p.ArcPoint2), value); }
        }

        public Arc3Points()
            : base()
        {
            ArcPoint2 = new InArgument<string>() { Expression = "" };
            Init();
        }

        /// <summary>
        /// The named point is resolved in the geometry; if no point has that name, the error is
        /// recorded with the name as given and null is returned instead of a link.
        /// </summary>
        public Link Execute(CodeActivityContext context, Geometry geometry, Point startPoint, Point endPoint, int side, int noIncrements, IRecordError recordError)
        {
            string cntPointName = context.GetValue(ArcPoint2);
            Point pcnt = geometry.GetPoint(cntPointName);
            if (pcnt == null)
            {
                recordError.RecordErrorInfo(context, ErrorLevel.Error,
                    string.Format(Resources.Resource.ErrorHandling_Arc3Points_ArcPoint, context.GetValue(ArcPoint2)));
                return null;
            }

            // Side 1 passes start then end to AddArc3Points; any other side value swaps them, so
            // the arc is built in the opposite order.
            if (side == 1)
            {
                return GeometryFactory.AddArc3Points(startPoint, endPoint, pcnt, noIncrements);
            }
            else
            {
                return GeometryFactory.AddArc3Points(endPoint, startPoint, pcnt, noIncrements);
            }
        }
    }
}
