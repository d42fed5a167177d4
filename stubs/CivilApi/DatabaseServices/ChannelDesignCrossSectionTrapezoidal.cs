// Stand-in for the civil layer: a trapezoidal channel cross section.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ChannelDesignCrossSectionTrapezoidal : ChannelDesignCrossSection
    {
        public override CrossSectionType CrossSectionType => CrossSectionType.Trapezoidal;
        public double BottomWidth { get; set; }
        /// <summary>Horizontal run of each side per unit of rise.</summary>
        public double SideSlope { get; set; }
        public double Depth { get; set; }

        protected override Point2dCollection GetSectionPoints()
        {
            double half = BottomWidth / 2, top = half + SideSlope * Depth;
            return Outline(-top, Depth, -half, 0, half, 0, top, Depth);
        }
    }
}
