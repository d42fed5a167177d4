// Stand-in for the civil layer: one straight piece of a surface section sampled across an alignment.
namespace Autodesk.Civil.Runtime
{
    public class SampledSectionLink
    {
        public SampledSectionLink(double startOffset, double startElevation, double endOffset, double endElevation)
        {
            StartPointOffset = startOffset;
            StartPointElevation = startElevation;
            EndPointOffset = endOffset;
            EndPointElevation = endElevation;
        }

        public double StartPointOffset { get; }
        public double StartPointElevation { get; }
        public double EndPointOffset { get; }
        public double EndPointElevation { get; }
    }
}
