// Stand-in for the civil layer: a link a subassembly drew in a corridor section, through its points.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class CalculatedLink
    {
        public string Name { get; set; }
        public List<CalculatedPoint> CalculatedPoints { get; set; } = new List<CalculatedPoint>();
        public CorridorCodeCollection CorridorCodes { get; set; } = new CorridorCodeCollection();
        public Autodesk.AutoCAD.DatabaseServices.ObjectId CorridorId { get; set; }
        public AppliedSubassembly SubassemblyBelongedTo { get; set; }
    }
}
