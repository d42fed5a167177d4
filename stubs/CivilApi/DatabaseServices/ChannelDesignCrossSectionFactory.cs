// Stand-in for the civil layer: makes an empty channel cross section of a type.
using System;

namespace Autodesk.Civil.DatabaseServices
{
    public static class ChannelDesignCrossSectionFactory
    {
        public static ChannelDesignCrossSection CreateCrossSectionData(CrossSectionType type)
        {
            switch (type)
            {
                case CrossSectionType.Trapezoidal:
                    return new ChannelDesignCrossSectionTrapezoidal();
                case CrossSectionType.Triangular:
                    return new ChannelDesignCrossSectionTriangular();
                case CrossSectionType.Rectangular:
                    return new ChannelDesignCrossSectionRectangular();
                case CrossSectionType.Custom:
                    return new ChannelDesignCrossSectionCustom();
                default:
                    throw new ArgumentException("Unsupported cross section type " + type + ".", nameof(type));
            }
        }
    }
}
