// Stand-in for the civil layer: a channel cross section given by its points.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ChannelDesignCrossSectionCustom : ChannelDesignCrossSection
    {
        public override CrossSectionType CrossSectionType => CrossSectionType.Custom;
        public Point2dCollection Points { get; set; } = new Point2dCollection();
        /// <summary>The section points as the drainage analysis reads them (offset, elevation).</summary>
        public Point2dCollection SectionPointsForDrainageAnalysis => Points;
    }
}
