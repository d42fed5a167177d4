// Stand-in for the civil layer: an open channel running between two connections.
using System.Collections.Generic;
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class Channel : Entity
    {
        [DrawingField]
        private List<ChannelLongitudinalSlope> slopes = new List<ChannelLongitudinalSlope>();

        [DrawingField]
        private double startStation;

        [DrawingField]
        private double endStation;

        [DrawingField]
        private bool stationRangeDefined;

        public Channel() { }

        /// <summary>The feature line, or the alignment with its profile, the channel runs along.</summary>
        public ObjectId BaselineId { get; set; }
        public ChannelBaselineType BaselineType { get; set; }
        public ObjectId ProfileId { get; set; }

        /// <summary>Where the section's invert sits from the baseline (offset, height).</summary>
        public Point2d CrossSectionBaseOffset { get; set; }

        /// <summary>Rise over run from the start of the channel to its end.</summary>
        public double LongitudinalSlope => Length2D == 0 ? 0 : (EndElevation - StartElevation) / Length2D;

        /// <summary>The stations the channel runs between: the whole baseline unless a range is defined.</summary>
        public double StartStation
        {
            get => startStation;
            set { startStation = value; Update(); }
        }

        public double EndStation
        {
            get => endStation;
            set { endStation = value; Update(); }
        }

        public bool IsStationRangeDefined
        {
            get => stationRangeDefined;
            set { stationRangeDefined = value; Update(); }
        }

        /// <summary>Creates a channel along the feature line, in its drawing's model space.</summary>
        public static ObjectId CreateFromFeatureLine(string name, ObjectId featureLineId) =>
            Create(name, featureLineId, ChannelBaselineType.FeatureLine, ObjectId.Null);

        /// <summary>Creates a channel along the alignment at the elevations of the profile, in its drawing's model space.</summary>
        public static ObjectId CreateFromAlignment(string name, ObjectId alignmentId, ObjectId profileId) =>
            Create(name, alignmentId, ChannelBaselineType.AlignmentProfile, profileId);

        private static ObjectId Create(string name, ObjectId baselineId, ChannelBaselineType type, ObjectId profileId)
        {
            var channel = new Channel { Name = name, BaselineId = baselineId, BaselineType = type, ProfileId = profileId };
            channel.Update();
            return DrawingObjects.AddToModelSpace(baselineId.Database, channel);
        }

        /// <summary>Length and end elevations along the baseline between the channel's stations.</summary>
        private void Update()
        {
            if (!BaselineId.IsValid)
                return;
            var baseline = BaselineId.GetObject(OpenMode.ForRead);
            if (baseline is Alignment alignment && ProfileId.IsValid)
            {
                var profile = (Profile)ProfileId.GetObject(OpenMode.ForRead);
                double start = stationRangeDefined ? startStation : alignment.StartingStation;
                double end = stationRangeDefined ? endStation : alignment.EndingStation;
                if (!stationRangeDefined)
                {
                    startStation = start;
                    endStation = end;
                }
                Length2D = end - start;
                StartElevation = profile.ElevationAt(start);
                EndElevation = profile.ElevationAt(end);
            }
            else if (baseline is FeatureLine featureLine && featureLine.Vertices.Count > 1)
            {
                // Stations along a feature line run from 0 at its first point.
                var stations = new List<double> { 0 };
                for (int i = 1; i < featureLine.Vertices.Count; i++)
                {
                    Point3d a = featureLine.Vertices[i - 1], b = featureLine.Vertices[i];
                    stations.Add(stations[i - 1] + new Point2d(a.X, a.Y).GetDistanceTo(new Point2d(b.X, b.Y)));
                }
                double start = stationRangeDefined ? startStation : 0;
                double end = stationRangeDefined ? endStation : stations[stations.Count - 1];
                if (!stationRangeDefined)
                {
                    startStation = start;
                    endStation = end;
                }
                double ElevationAt(double station)
                {
                    int i = Math.Max(1, stations.FindIndex(s => s >= station));
                    if (i >= stations.Count || stations.All(s => s < station))
                        i = stations.Count - 1;
                    double span = stations[i] - stations[i - 1];
                    double t = span <= 0 ? 0 : (station - stations[i - 1]) / span;
                    return featureLine.Vertices[i - 1].Z + t * (featureLine.Vertices[i].Z - featureLine.Vertices[i - 1].Z);
                }
                Length2D = end - start;
                StartElevation = ElevationAt(start);
                EndElevation = ElevationAt(end);
            }
        }

        public override string Name { get; set; } = string.Empty;
        public ObjectId StartConnectionId { get; set; }
        public ObjectId EndConnectionId { get; set; }
        /// <summary>Invert elevations at the ends and plan length, in drawing units.</summary>
        public double StartElevation { get; set; }
        public double EndElevation { get; set; }
        public double Length2D { get; set; }
        public double ManningCoefficient { get; set; }
        public double EntryLossCoefficient { get; set; }
        public double ExitLossCoefficient { get; set; }
        public double AverageLossCoefficient { get; set; }

        /// <summary>The channel's design cross section.</summary>
        public ChannelDesignCrossSection CrossSectionData { get; set; } = new ChannelDesignCrossSectionRectangular();

        public ChannelLongitudinalSlope[] LongitudinalSlopes
        {
            get => slopes.ToArray();
            set => slopes = new List<ChannelLongitudinalSlope>(value ?? new ChannelLongitudinalSlope[0]);
        }

        /// <summary>True when the slopes run on from one another over the channel's length.</summary>
        public bool IsLongitudinalSlopesValid
        {
            get
            {
                for (int i = 1; i < slopes.Count; i++)
                    if (System.Math.Abs(slopes[i].StartStation - slopes[i - 1].EndStation) > 1e-6)
                        return false;
                return true;
            }
        }
    }
}
