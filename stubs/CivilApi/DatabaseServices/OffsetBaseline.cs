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

        public override double StartStation => Region.StartStation;

        public override double EndStation => Region.EndStation;

        public override double[] SortedStations() => Region.SortedStations();

        public double OffsetBaselineStationToMainBaselineStation(double station) => station;

        public BaselineFeatureLines RelatedOffsetBaselineFeatureLines => new BaselineFeatureLines(this);
    }
}
