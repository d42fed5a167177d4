// Stand-in for the civil layer: a superelevation critical station's slopes and smoothing lengths read by the cross segments as the civil namespace names them.
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>The two segment enums list the same eight segments in the same order (left outside shoulder to right outside shoulder).</summary>
    public partial class SuperelevationCriticalStation
    {
        private static SuperelevationCrossSegmentType SegmentOf(Autodesk.Civil.SuperelevationCrossSegmentType segment) => (SuperelevationCrossSegmentType)(int)segment;

        public double GetSlope(Autodesk.Civil.SuperelevationCrossSegmentType segment) => GetSlope(SegmentOf(segment));

        public double GetSmoothingLength(Autodesk.Civil.SuperelevationCrossSegmentType segment) => GetSmoothingLength(SegmentOf(segment));
    }
}
