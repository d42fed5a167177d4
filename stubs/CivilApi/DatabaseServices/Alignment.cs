// Stand-in for the civil layer: an alignment, a stationed path of straight segments.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// Stations run along the vertices from the starting station; offsets are positive to the
    /// right of the direction of travel.
    /// </summary>
    [Autodesk.AutoCAD.Runtime.RXClassName("AeccDbAlignment")]
    public partial class Alignment : Entity
    {
        [DrawingField]
        private List<Point2d> vertices = new List<Point2d>();

        public Alignment() { }

        public double StartingStation { get; set; }

        public AlignmentType AlignmentType { get; set; } = AlignmentType.Centerline;

        /// <summary>Track width and cants; used where the alignment is a rail alignment.</summary>
        public RailAlignmentInfo RailAlignmentInfo { get; set; } = new RailAlignmentInfo();

        /// <summary>Superelevation: cross slopes given at stations.</summary>
        public List<SuperelevationCrossSlope> SuperelevationCrossSlopes { get; set; } = new List<SuperelevationCrossSlope>();

        /// <summary>
        /// The segment's cross slope at the station, read between the stations that give it
        /// (interpolated or held from the one before); throws InvalidOperationException where the
        /// superelevation gives none.
        /// </summary>
        public double GetCrossSlopeAtStation(double station, Autodesk.Civil.SuperelevationCrossSegmentType segment, bool interpolate)
        {
            SuperelevationCrossSlope before = null, after = null;
            foreach (var slope in SuperelevationCrossSlopes)
            {
                if (slope.Segment != segment)
                    continue;
                if (slope.Station <= station && (before == null || slope.Station > before.Station))
                    before = slope;
                if (slope.Station >= station && (after == null || slope.Station < after.Station))
                    after = slope;
            }
            if (before == null || after == null)
                throw new InvalidOperationException("No superelevation is defined for this segment at this station.");
            if (!interpolate || after.Station == before.Station)
                return before.Slope;
            return before.Slope + (after.Slope - before.Slope) * (station - before.Station) / (after.Station - before.Station);
        }

        /// <summary>Station and offset of a point; throws when it lies beyond either end.</summary>
        public void StationOffset(double easting, double northing, ref double station, ref double offset)
        {
            var point = new Point2d(easting, northing);
            double best = double.MaxValue;
            bool found = false;
            double length = StartingStation;
            for (int i = 0; i + 1 < vertices.Count; i++)
            {
                Vector2d segment = vertices[i + 1] - vertices[i];
                double segmentLength = segment.Length;
                if (segmentLength > 0)
                {
                    Vector2d along = segment / segmentLength;
                    Vector2d toPoint = point - vertices[i];
                    double t = along.DotProduct(toPoint);
                    if (t >= -1e-9 && t <= segmentLength + 1e-9)
                    {
                        // Cross product of travel and the point: negative on the left.
                        double side = along.X * toPoint.Y - along.Y * toPoint.X;
                        if (Math.Abs(side) < best)
                        {
                            best = Math.Abs(side);
                            station = length + t;
                            offset = -side;
                            found = true;
                        }
                    }
                }
                length += segmentLength;
            }
            if (!found)
                throw new PointNotOnEntityException("The point does not project onto the alignment.");
        }

        /// <summary>Location of a station and offset; throws for a station off the alignment.</summary>
        public void PointLocation(double station, double offset, ref double easting, ref double northing)
        {
            double length = StartingStation;
            for (int i = 0; i + 1 < vertices.Count; i++)
            {
                Vector2d segment = vertices[i + 1] - vertices[i];
                double segmentLength = segment.Length;
                if (segmentLength > 0 && station >= length - 1e-9 && station <= length + segmentLength + 1e-9)
                {
                    Vector2d along = segment / segmentLength;
                    Vector2d right = new Vector2d(along.Y, -along.X);
                    Point2d location = vertices[i] + along * (station - length) + right * offset;
                    easting = location.X;
                    northing = location.Y;
                    return;
                }
                length += segmentLength;
            }
            throw new PointNotOnEntityException("The station is not on the alignment.");
        }
    }
}
