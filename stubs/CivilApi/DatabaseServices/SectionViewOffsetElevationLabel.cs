// Stand-in for the civil layer: a section view offset and elevation label.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class SectionViewOffsetElevationLabel : Label
    {
        public SectionViewOffsetElevationLabel() { }

        public double Offset { get; set; }

        public double Elevation { get; set; }

        public ObjectId Section1Id { get; set; }

        public ObjectId Section2Id { get; set; }

        /// <summary>A label at the offset and elevation of the section view.</summary>
        public static ObjectId Create(ObjectId sectionViewId, double offset, double elevation, ObjectId labelStyleId, ObjectId markerStyleId)
        {
            var view = (SectionView)sectionViewId.GetObject(OpenMode.ForRead);
            double x = 0, y = 0;
            view.FindXYAtOffsetAndElevation(offset, elevation, ref x, ref y);
            var label = new SectionViewOffsetElevationLabel { FeatureId = sectionViewId, StyleId = labelStyleId, AnchorMarkerStyleId = markerStyleId, Offset = offset, Elevation = elevation };
            label.AnchorInfo.Location = new Point3d(x, y, 0);
            return AddLabel(sectionViewId.Database, label);
        }
    }
}
