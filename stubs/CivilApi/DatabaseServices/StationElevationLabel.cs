// Stand-in for the civil layer: a profile view station and elevation label.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class StationElevationLabel : Label
    {
        public StationElevationLabel() { }

        public double Station { get; set; }

        public double Elevation { get; set; }

        public ObjectId Profile1Id { get; set; }

        public ObjectId Profile2Id { get; set; }

        /// <summary>A label at the station and elevation of the profile view.</summary>
        public static ObjectId Create(ObjectId profileViewId, ObjectId labelStyleId, ObjectId markerStyleId, double station, double elevation)
        {
            var view = (ProfileView)profileViewId.GetObject(OpenMode.ForRead);
            double x = 0, y = 0;
            view.FindXYAtStationAndElevation(station, elevation, ref x, ref y);
            var label = new StationElevationLabel { FeatureId = profileViewId, StyleId = labelStyleId, AnchorMarkerStyleId = markerStyleId, Station = station, Elevation = elevation };
            label.AnchorInfo.Location = new Point3d(x, y, 0);
            return AddLabel(profileViewId.Database, label);
        }
    }
}
