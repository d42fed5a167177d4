// Stand-in for the civil layer: a section point held in memory (station, offset, elevation).
using Autodesk.Civil.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
    public class PointInMem : IPoint
    {
        public double Station { get; set; }
        public double Offset { get; set; }
        public double Elevation { get; set; }
    }
}
