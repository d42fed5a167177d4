// Stand-in for the civil layer: a stretch of a pressure pipe between two vertical bends, by parameter along the pipe (0 at the start, 1 at the end).
namespace Autodesk.Civil.DatabaseServices
{
    public class PipeVerticalSegment
    {
        public PipeVerticalSegment() { }

        public double StartParameter { get; set; }

        public double EndParameter { get; set; } = 1.0;

        /// <summary>Centreline elevations at the two ends of the stretch.</summary>
        public double StartElevation { get; set; }

        public double EndElevation { get; set; }
    }
}
