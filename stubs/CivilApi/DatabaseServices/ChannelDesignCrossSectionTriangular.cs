// Stand-in for the civil layer: a triangular channel cross section.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ChannelDesignCrossSectionTriangular : ChannelDesignCrossSection
    {
        public override CrossSectionType CrossSectionType => CrossSectionType.Triangular;
        public double Height { get; set; }
        public double SideSlope { get; set; }
        public CrossSectionTriangularSide Side { get; set; }
    }
}
