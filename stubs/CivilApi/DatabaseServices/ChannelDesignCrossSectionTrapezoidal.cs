// Stand-in for the civil layer: a trapezoidal channel cross section.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ChannelDesignCrossSectionTrapezoidal : ChannelDesignCrossSection
    {
        public override CrossSectionType CrossSectionType => CrossSectionType.Trapezoidal;
        public double BottomWidth { get; set; }
        public double SideSlope { get; set; }
        public double Depth { get; set; }
    }
}
