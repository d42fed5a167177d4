// Stand-in for the civil layer: a shape a subassembly drew in a corridor section, bounded by its links.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class CalculatedShape
    {
        public string Name { get; set; }
        public List<CalculatedLink> CalculatedLinks { get; set; } = new List<CalculatedLink>();
        public CorridorCodeCollection CorridorCodes { get; set; } = new CorridorCodeCollection();
        public Autodesk.AutoCAD.DatabaseServices.ObjectId CorridorId { get; set; }
        public AppliedSubassembly SubassemblyBelongedTo { get; set; }
        public double Area { get; set; }
    }
}
