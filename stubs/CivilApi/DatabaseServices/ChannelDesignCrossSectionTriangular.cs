// Stand-in for the civil layer: a triangular channel cross section.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ChannelDesignCrossSectionTriangular : ChannelDesignCrossSection
    {
        public override CrossSectionType CrossSectionType => CrossSectionType.Triangular;
        public double Height { get; set; }
        /// <summary>Horizontal run of the sloped side per unit of rise.</summary>
        public double SideSlope { get; set; }
        /// <summary>The side that slopes; the other one stands vertical over the invert.</summary>
        public CrossSectionTriangularSide Side { get; set; }

        protected override Point2dCollection GetSectionPoints()
        {
            double run = SideSlope * Height;
            return Side == CrossSectionTriangularSide.Left
                ? Outline(-run, Height, 0, 0, 0, Height)
                : Outline(0, Height, 0, 0, run, Height);
        }
    }
}
