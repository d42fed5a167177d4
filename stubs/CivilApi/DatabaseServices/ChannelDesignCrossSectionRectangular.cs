// Stand-in for the civil layer: a rectangular channel cross section.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ChannelDesignCrossSectionRectangular : ChannelDesignCrossSection
    {
        public override CrossSectionType CrossSectionType => CrossSectionType.Rectangular;
        public double Width { get; set; }
        public double Height { get; set; }

        protected override Point2dCollection GetSectionPoints() => Outline(-Width / 2, Height, -Width / 2, 0, Width / 2, 0, Width / 2, Height);
    }
}
