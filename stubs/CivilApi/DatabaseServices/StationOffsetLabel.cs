// Stand-in for the civil layer: an alignment station and offset label.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class StationOffsetLabel : Label
    {
        public StationOffsetLabel() { }

        /// <summary>The labelled point in plan.</summary>
        public Point2d Location
        {
            get => new Point2d(AnchorInfo.Location.X, AnchorInfo.Location.Y);
            set => AnchorInfo.Location = new Point3d(value.X, value.Y, 0);
        }

        /// <summary>A label of the alignment's station and offset at the point.</summary>
        public static ObjectId Create(ObjectId alignmentId, ObjectId labelStyleId, ObjectId markerStyleId, Point2d location)
        {
            var label = new StationOffsetLabel { FeatureId = alignmentId, StyleId = labelStyleId, AnchorMarkerStyleId = markerStyleId, Location = location };
            return AddLabel(alignmentId.Database, label);
        }
    }
}
