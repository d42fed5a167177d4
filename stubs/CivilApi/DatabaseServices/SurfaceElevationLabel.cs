// Stand-in for the civil layer: a surface spot elevation label.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class SurfaceElevationLabel : Label
    {
        public SurfaceElevationLabel() { }

        /// <summary>The labelled point in plan.</summary>
        public Point2d Location
        {
            get => new Point2d(AnchorInfo.Location.X, AnchorInfo.Location.Y);
            set => AnchorInfo.Location = new Point3d(value.X, value.Y, 0);
        }

        /// <summary>The surface's elevation at the point.</summary>
        public double Elevation => ((Surface)FeatureId.GetObject(OpenMode.ForRead)).FindElevationAtXY(Location.X, Location.Y);

        /// <summary>A spot elevation label of the surface at the point.</summary>
        public static ObjectId Create(ObjectId surfaceId, Point2d location, ObjectId labelStyleId, ObjectId markerStyleId)
        {
            var label = new SurfaceElevationLabel { FeatureId = surfaceId, StyleId = labelStyleId, AnchorMarkerStyleId = markerStyleId, Location = location };
            return AddLabel(surfaceId.Database, label);
        }
    }
}
