// Stand-in for the civil layer: a rectangular channel cross section.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ChannelDesignCrossSectionRectangular : ChannelDesignCrossSection
    {
        public override CrossSectionType CrossSectionType => CrossSectionType.Rectangular;
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
