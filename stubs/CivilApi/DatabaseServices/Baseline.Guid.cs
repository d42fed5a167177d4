// Stand-in for the civil layer: the lasting identity of a corridor baseline.
using System;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Baseline
    {
        public Guid BaselineGuid { get; set; } = Guid.NewGuid();
    }
}
