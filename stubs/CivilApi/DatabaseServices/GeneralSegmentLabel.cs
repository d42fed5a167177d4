// Stand-in for the civil layer: a label on a line or arc segment, at a ratio along it.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class GeneralSegmentLabel : Label
    {
        public GeneralSegmentLabel() { }

        /// <summary>Where along the segment the label sits, 0 at its start and 1 at its end.</summary>
        public double Ratio { get; set; }

        public ObjectId LineLabelStyleId { get; set; }

        public ObjectId CurveLabelStyleId { get; set; }

        /// <summary>A label on the curve at the ratio along it.</summary>
        public static ObjectId Create(ObjectId featureId, double ratio, ObjectId lineLabelStyleId, ObjectId curveLabelStyleId)
        {
            var curve = (Curve)featureId.GetObject(OpenMode.ForRead);
            var label = new GeneralSegmentLabel { FeatureId = featureId, Ratio = ratio, LineLabelStyleId = lineLabelStyleId, CurveLabelStyleId = curveLabelStyleId, StyleId = lineLabelStyleId };
            label.AnchorInfo.Location = curve.GetPointAtParameter(curve.StartParam + (curve.EndParam - curve.StartParam) * ratio);
            return AddLabel(featureId.Database, label);
        }
    }
}
