// Stand-in for the civil layer: the cant of a rail alignment at several stations at once, in the order given.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class RailAlignmentInfo
    {
        public RailCANTInfo[] GetCantInfoAtStations(IEnumerable<double> stations) => stations.Select(GetCantInfoAtStation).ToArray();
    }
}
