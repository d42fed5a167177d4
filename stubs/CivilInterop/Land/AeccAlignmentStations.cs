// Stand-in for the civil layer's COM interop: the stations GetStations gives.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccAlignmentStations : IEnumerable
    {
        private readonly List<AeccAlignmentStation> stations;

        public AeccAlignmentStations(List<AeccAlignmentStation> stations)
        {
            this.stations = stations;
        }

        public int Count => stations.Count;

        public AeccAlignmentStation Item(int index) => stations[index];

        public IEnumerator GetEnumerator() => stations.GetEnumerator();
    }
}
