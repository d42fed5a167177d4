// Stand-in for the civil layer's COM interop: the labels of a parcel segment.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccParcelSegmentLabels : IEnumerable
    {
        private readonly List<AeccParcelSegmentLabel> labels = new List<AeccParcelSegmentLabel>();

        public int Count => labels.Count;

        public IEnumerator GetEnumerator() => labels.GetEnumerator();
    }
}
