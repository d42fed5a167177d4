// Stand-in for the civil layer: a section view depth label, between two points of the view.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class SectionViewDepthLabel : Label
    {
        public SectionViewDepthLabel() { }

        public new Point2d StartPoint { get; set; }

        public new Point2d EndPoint { get; set; }

        /// <summary>A depth label between the points of the view.</summary>
        public static ObjectId Create(ObjectId viewId, Point2d startPoint, Point2d endPoint, ObjectId labelStyleId)
        {
            var label = new SectionViewDepthLabel { FeatureId = viewId, StyleId = labelStyleId, StartPoint = startPoint, EndPoint = endPoint };
            label.AnchorInfo.Location = new Point3d(startPoint.X, startPoint.Y, 0);
            return AddLabel(viewId.Database, label);
        }
    }
}
