// Stand-in for the IFC interop framework: an IFC alignment with its horizontal layout.
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwAlignment : FwObjectBase
    {
        /// <summary>Station at the start of the first segment.</summary>
        public double StartDistAlong { get; set; }

        /// <summary>Horizontal segments in order along the alignment.</summary>
        public List<FwAlignmentHorizontalSegment> HorizontalSegments { get; } = new List<FwAlignmentHorizontalSegment>();
    }
}
