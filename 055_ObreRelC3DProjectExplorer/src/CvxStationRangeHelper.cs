/*
 * Reads the start and end stations of a Civil 3D alignment and an optional profile once at
 * construction, and keeps copies of them rounded to six decimals. Callers can then compare station
 * ranges without reading the drawing objects again. The coincidence checks use the raw stations
 * through CvxUtilities.IsDifferenceMinimal, not the rounded ones. The curve, line and spiral
 * intervals start at zero and this class never changes them afterwards.
 */
using Autodesk.Civil.DatabaseServices;
using System;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Helper class to check station range and store some results
    /// </summary>
    internal class CvxStationRangeHelper
    {
        /// <summary>
        /// Number of decimal places passed to Math.Round for every rounded station, so 12.34567891
        /// becomes 12.345679.
        /// </summary>
        private const int helperPrecision = 6;

        internal double AlignmentStartStation { get; set; }

        internal double AlignmentEndStation { get ; set; }

        internal double AlignmentStartStationRounded { get; set; }

        internal double AlignmentEndStationRounded { get ; set; }

        /// <summary>
        /// True only when a profile was supplied and it has at least one entity; an empty profile
        /// still fills the station properties but makes both profile coincidence checks return
        /// false.
        /// </summary>
        internal bool HasValidProfile { get; set; }

        internal double ProfileStartStation { get ; set; }

        internal double ProfileEndStation { get ; set; }

        internal double ProfileStartStationRounded { get; set; }

        internal double ProfileEndStationRounded { get ; set; }

        internal double CurveInterval { get; set; }

        internal double LineInterval { get; set; }

        internal double SpiralInterval { get; set; }

        internal bool IsCoincidentStartStation()
        {
            // The HasValidProfile test comes first, so the NaN stations of a missing profile are
            // never compared.
            return HasValidProfile && CvxUtilities.IsDifferenceMinimal(AlignmentStartStation, ProfileStartStation);
        }

        internal bool IsCoincidentEndStation()
        {
            return HasValidProfile && CvxUtilities.IsDifferenceMinimal(AlignmentEndStation, ProfileEndStation);
        }

        /// <summary>
        /// Compares against the unrounded alignment start station, not
        /// AlignmentStartStationRounded.
        /// </summary>
        internal bool IsAlignmentStartStationCoincidentWith(double station)
        {
            return CvxUtilities.IsDifferenceMinimal(AlignmentStartStation, station);
        }

        internal bool IsAlignmentEndStationCoincidentWith(double station)
        {
            return CvxUtilities.IsDifferenceMinimal(AlignmentEndStation, station);
        }

        internal CvxStationRangeHelper(Alignment c3dAlignment, Profile c3dProfile)
        {
            Initialize(c3dAlignment, c3dProfile);
        }

        private void Initialize(Alignment c3dAlignment, Profile c3dProfile)
        {
            AlignmentStartStation       = c3dAlignment.StartingStation;
            AlignmentEndStation         = c3dAlignment.EndingStation;
            AlignmentStartStationRounded = Math.Round(AlignmentStartStation, helperPrecision);
            AlignmentEndStationRounded   = Math.Round(AlignmentEndStation,   helperPrecision);

            if (c3dProfile == null)
            {
                HasValidProfile            = false;
                // With no profile, every profile station becomes NaN, so any arithmetic on it also
                // gives NaN instead of a plausible-looking zero.
                ProfileStartStation        = double.NaN;
                ProfileEndStation          = double.NaN;
                ProfileStartStationRounded = double.NaN;
                ProfileEndStationRounded   = double.NaN;
            }
            else
            {
                HasValidProfile            = c3dProfile.Entities.Count > 0;
                ProfileStartStation        = c3dProfile.StartingStation;
                ProfileEndStation          = c3dProfile.EndingStation;
                ProfileStartStationRounded = Math.Round(ProfileStartStation, helperPrecision);
                ProfileEndStationRounded   = Math.Round(ProfileEndStation,   helperPrecision);
            }

            CurveInterval  = 0.0;
            LineInterval   = 0.0;
            SpiralInterval = 0.0;
        }
    }
}
