/*
 * Declares int-backed enumerations that name options for drainage objects: channel baselines,
 * cross sections, feature line extraction, inlets, outfalls, outlets, ponds and storm water
 * controls. They hold no logic; callers compare or cast the integer values, so changing a number
 * changes what any stored integer means.
 */
using System;

namespace Autodesk.Civil.DatabaseServices
{
    public enum ChannelBaselineType : int
    {
        FeatureLine = 1,
        /// <summary>
        /// Alignment below shares the value 2, so comparisons cannot tell the two names apart and
        /// Enum.ToString may return either.
        /// </summary>
        AlignmentProfile = 2,
        // The node library's name for the same baseline.
        Alignment = AlignmentProfile,
    }

    public enum CrossSectionTriangularSide : int
    {
        Left = 0,
        Right = 1,
    }

    public enum CrossSectionType : int
    {
        Trapezoidal = 0,
        /// <summary>
        /// No member has the value 1, so Enum.IsDefined returns false for (CrossSectionType)1.
        /// </summary>
        Triangular = 2,
        Rectangular = 3,
        Custom = 4,
        Undefined = 65535,
    }

    [Flags]
    public enum FeatureLineFromChannelSourceType : int
    {
        Baseline = 1,
        LongitudinalLines = 2,
        /// <summary>
        /// All is Baseline | LongitudinalLines (1 | 2 = 3), so HasFlag succeeds on All for either
        /// flag.
        /// </summary>
        All = 3,
    }

    public enum FeatureLinesExtractionFilterType : int
    {
        /// <summary>
        /// Unlike the flags enum above, All here is 0, the default value, not a combination.
        /// </summary>
        All = 0,
        TopBottom = 1,
    }

    public enum InletDetailCapacityType : int
    {
        NoRestriction = 0,
        LowHighFlow = 1,
        RatedByFlow = 2,
        HEC22 = 3,
    }

    public enum InletDetailDestinationType : int
    {
        PondingArea = 0,
        SubsurfaceArea = 1,
    }

    public enum OutfallDetailOutfallType : int
    {
        FreeDischarge = 0,
        FixedSurchargedElevation = 1,
        VariableSurchargedElevation = 2,
    }

    public enum OutletDetailFlowControlType : int
    {
        FreeDischarge = 0,
        Orifice = 1,
        Weir = 2,
    }

    public enum PondStageStorageCalculationMethod : int
    {
        SurfaceVolume = 0,
        ConicApproximation = 1,
        AverageEndArea = 2,
        // The node library's names for the same methods.
        BySurfaceVolume = SurfaceVolume,
        ByAreaElevationsUsingConicApproximations = ConicApproximation,
        AverageEndAreaMethod = AverageEndArea,
    }

    public enum PondType : int
    {
        Unknown = 0,
        ContourBased = 1,
        SurfaceBased = 2,
    }

    public enum StormWaterControlInfiltrationType : int
    {
        BottomAndSide = 0,
        Side = 1,
        Bottom = 2,
    }

    public enum StormWaterControlPerimeterType : int
    {
        Circular = 0,
        Rectangular = 1,
        Square = 2,
    }

    public enum StormWaterControlVelocityType : int
    {
        Manning = 0,
        ColebrookWhite = 1,
    }
}
