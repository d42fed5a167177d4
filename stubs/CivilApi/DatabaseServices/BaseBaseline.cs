// Stand-in for the civil layer: what main and offset baselines of a corridor share.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>Station, offset and elevation are measured along the alignment; elevation is relative to the profile.</summary>
    public abstract partial class BaseBaseline
    {
        public ObjectId AlignmentId { get; set; }

        public ObjectId ProfileId { get; set; }

        /// <summary>The corridor that holds this baseline (set by the corridor, not saved).</summary>
        internal Corridor Corridor { get; set; }

        public ObjectId CorridorId => Corridor?.ObjectId ?? ObjectId.Null;

        public virtual BaselineType BaselineType => BaselineType.None;

        /// <summary>A baseline follows a feature line where it has no alignment.</summary>
        public bool IsFeatureLineBased() => AlignmentId.IsNull;

        public abstract double StartStation { get; set; }

        public abstract double EndStation { get; set; }

        /// <summary>The stations the corridor applied assemblies at, in order.</summary>
        public abstract double[] SortedStations();

        internal Alignment Alignment => (Alignment)AlignmentId.GetObject(OpenMode.ForRead);

        internal double ProfileElevation(double station)
        {
            if (ProfileId.IsNull)
                return 0.0;
            return ((Profile)ProfileId.GetObject(OpenMode.ForRead)).ElevationAt(station);
        }

        /// <summary>The world point at the station and offset, at the profile's elevation plus the elevation given (a baseline on a feature line follows the feature line).</summary>
        public Point3d StationOffsetElevationToXYZ(Point3d soe)
        {
            if (IsFeatureLineBased() && this is Baseline main)
                return main.FeatureLineStationOffsetElevationToXYZ(soe);
            double x = 0, y = 0;
            Alignment.PointLocation(soe.X, soe.Y, ref x, ref y);
            return new Point3d(x, y, ProfileElevation(soe.X) + soe.Z);
        }

        /// <summary>The unit direction of travel at the station, with the profile's grade.</summary>
        public Vector3d GetDirectionAtStation(double station)
        {
            const double step = 0.01;
            double ahead = Math.Min(station + step, Alignment.EndingStation);
            double behind = Math.Max(station - step, Alignment.StartingStation);
            Point3d a = StationOffsetElevationToXYZ(new Point3d(behind, 0, 0));
            Point3d b = StationOffsetElevationToXYZ(new Point3d(ahead, 0, 0));
            return (b - a).GetNormal();
        }
    }
}
