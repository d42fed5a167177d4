// Stand-in for the civil layer: an open channel running between two connections.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class Channel : Entity
    {
        [DrawingField]
        private List<ChannelLongitudinalSlope> slopes = new List<ChannelLongitudinalSlope>();

        public Channel() { }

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
