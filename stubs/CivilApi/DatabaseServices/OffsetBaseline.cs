// Stand-in for the civil layer: an offset baseline of a corridor region.
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>An offset baseline runs along its own alignment; its stations match the main baseline's one to one.</summary>
    public partial class OffsetBaseline : BaseBaseline
    {
        public OffsetBaseline() { }

        internal BaselineRegion Region { get; set; }

        public override BaselineType BaselineType => BaselineType.OffsetBaseline;

        private double? startStation, endStation;

        public override double StartStation { get => startStation ?? Region.StartStation; set => startStation = value; }

        public override double EndStation { get => endStation ?? Region.EndStation; set => endStation = value; }

        public override double[] SortedStations() => Region.SortedStations();

        public double OffsetBaselineStationToMainBaselineStation(double station) => station;

        public BaselineFeatureLines RelatedOffsetBaselineFeatureLines => new BaselineFeatureLines(this);
    }
}
