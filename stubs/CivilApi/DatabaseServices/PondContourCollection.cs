// Stand-in for the civil layer: the contours of a pond.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class PondContourCollection : List<PondContour>
    {
        public PondContourCollection() { }

        public PondContourCollection(IEnumerable<PondContour> contours) : base(contours) { }
    }
}
