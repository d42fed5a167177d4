// Stand-in for the civil layer: one cross slope of an alignment's superelevation at a station.
namespace Autodesk.Civil.DatabaseServices
{
    public class SuperelevationCrossSlope
    {
        public double Station { get; set; }
        public Autodesk.Civil.SuperelevationCrossSegmentType Segment { get; set; }
        public double Slope { get; set; }
    }
}
