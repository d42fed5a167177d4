// Stand-in for the civil layer: the cant of a rail alignment at one station.
namespace Autodesk.Civil.DatabaseServices
{
    public class RailCANTInfo
    {
        public double Station { get; set; }
        public RailAlignmentPivotType Pivot { get; set; }
        public double LeftRailElevationDifference { get; set; }
        public double RightRailElevationDifference { get; set; }
    }
}
