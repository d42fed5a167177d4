// Stand-in for the civil layer: a shape a subassembly drew in a corridor section, bounded by its links.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class CalculatedShape
    {
        public string Name { get; set; }
        public List<CalculatedLink> CalculatedLinks { get; set; } = new List<CalculatedLink>();
        public List<string> CorridorCodes { get; set; } = new List<string>();
    }
}
