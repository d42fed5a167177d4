// Stand-in for the civil layer's COM interop: the parcel segment a loop segment lies on, with its labels.
namespace Autodesk.AECC.Interop.Land
{
    public class AeccParcelSegment
    {
        internal AeccParcelSegment() { }

        /// <summary>The labels on the segment (the stand-in draws no segment labels: none).</summary>
        public AeccParcelSegmentLabels SegmentLabels { get; } = new AeccParcelSegmentLabels();
    }
}
