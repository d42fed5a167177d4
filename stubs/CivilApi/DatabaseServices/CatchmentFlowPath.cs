// Stand-in for the civil layer: the time-of-concentration flow path of a catchment.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class CatchmentFlowPath
    {
        private readonly List<FlowSegment> segments;

        internal CatchmentFlowPath(List<FlowSegment> segments)
        {
            this.segments = segments;
        }

        public int FlowSegmentCount => segments.Count;

        public FlowSegment GetFlowSegmentAt(int index) => segments[index];
    }
}
