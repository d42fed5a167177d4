// Stand-in for the civil layer: a profile view, the grid a profile is drawn in: stations along x from its location, elevations along y.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfileView : Entity
    {
        public ObjectId AlignmentId { get; set; }

        public string AlignmentName => AlignmentId.IsNull ? string.Empty : ((Alignment)AlignmentId.GetObject(OpenMode.ForRead)).Name;

        public Point3d Location { get; set; }

        public ElevationRangeType ElevationRangeMode { get; set; }

        public StationRangeType StationRangeMode { get; set; }

        public double ElevationMin { get; set; }

        public double ElevationMax { get; set; }

        public double StationStart { get; set; }

        public double StationEnd { get; set; }

        /// <summary>Vertical exaggeration of the grid.</summary>
        public double VerticalScale { get; set; } = 10.0;

        /// <summary>Creates a profile view of the alignment with its lower left corner at the point, spanning the alignment's stations.</summary>
        public static ObjectId Create(ObjectId alignmentId, Point3d insertionPoint)
        {
            var alignment = (Alignment)alignmentId.GetObject(OpenMode.ForRead);
            var view = new ProfileView
            {
                AlignmentId = alignmentId,
                Location = insertionPoint,
                StationStart = alignment.StartingStation,
                StationEnd = alignment.EndingStation,
                Name = alignment.Name + " profile view",
            };
            return DrawingObjects.AddToModelSpace(alignment.Database, view);
        }

        public void FindStationAndElevationAtXY(double x, double y, ref double station, ref double elevation)
        {
        station = StationStart + (x - Location.X);

        elevation = ElevationMin + (y - Location.Y) / VerticalScale;

        }

        public bool FindXYAtStationAndElevation(double station, double elevation, ref double x, ref double y)
        {
        x = Location.X + (station - StationStart);

        y = Location.Y + (elevation - ElevationMin) * VerticalScale;

            return true;
        }
    }
}
