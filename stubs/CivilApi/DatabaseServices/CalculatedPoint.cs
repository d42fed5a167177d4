// Stand-in for the civil layer: a point a subassembly drew in a corridor section.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class CalculatedPoint
    {
        public string Name { get; set; }
        public double Offset { get; set; }
        public double Elevation { get; set; }
        public List<string> CorridorCodes { get; set; } = new List<string>();
    }
}
