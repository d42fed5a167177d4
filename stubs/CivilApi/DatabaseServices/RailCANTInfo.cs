// Stand-in for the civil layer: the cant of a rail alignment at one station.
namespace Autodesk.Civil.DatabaseServices
{
    public class RailCANTInfo
    {
        public double Station { get; set; }
        public RailAlignmentPivotType Pivot { get; set; }
        public double LeftRailElevationDifference { get; set; }
        public double RightRailElevationDifference { get; set; }
        public double AppliedCANT { get; set; }
        public double DesignSpeed { get; set; }
        public double CurveRadius { get; set; }
        public double EquilibriumCant { get; set; }
        public double CantDeficiency { get; set; }
        public double CantRatio { get; set; }
        public double CantGradient { get; set; }
        public double EquilibriumCantGradient { get; set; }
        public double CantDeficiencyGradient { get; set; }
        public double VerticalSpeed { get; set; }
        public double EquilibriumCantVerticalSpeed { get; set; }
        public double CantDeficiencyVerticalSpeed { get; set; }
        public double LateralAcceleration { get; set; }
        public double CantJerk { get; set; }
    }
}
