// Stand-in for the civil layer: a surface slope label, at one point or between two.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class SurfaceSlopeLabel : Label
    {
        public SurfaceSlopeLabel() { }

        public SurfaceSlopeLabelType SlopeLabelType { get; set; }

        /// <summary>The (first) labelled point in plan.</summary>
        public Point2d Location
        {
            get => new Point2d(AnchorInfo.Location.X, AnchorInfo.Location.Y);
            set => AnchorInfo.Location = new Point3d(value.X, value.Y, 0);
        }

        /// <summary>The second point, for a two-point label.</summary>
        public Point2d Location2 { get; set; }

        /// <summary>A one-point slope label of the surface.</summary>
        public static ObjectId Create(ObjectId surfaceId, Point2d location, ObjectId labelStyleId)
        {
            var label = new SurfaceSlopeLabel { FeatureId = surfaceId, StyleId = labelStyleId, Location = location, SlopeLabelType = SurfaceSlopeLabelType.OnePoint };
            return AddLabel(surfaceId.Database, label);
        }

        /// <summary>A two-point slope label of the surface.</summary>
        public static ObjectId Create(ObjectId surfaceId, Point2d location1, Point2d location2, ObjectId labelStyleId)
        {
            var label = new SurfaceSlopeLabel { FeatureId = surfaceId, StyleId = labelStyleId, Location = location1, Location2 = location2, SlopeLabelType = SurfaceSlopeLabelType.TwoPoint };
            return AddLabel(surfaceId.Database, label);
        }
    }
}
