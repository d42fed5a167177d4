// Stand-in for the civil layer: a target of an applied subassembly in a baseline region.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SubassemblyTargetInfo
    {
        public SubassemblyLogicalNameType TargetType { get; set; }

        public string SubassemblyName { get; set; } = string.Empty;

        public ObjectIdCollection TargetIds { get; set; } = new ObjectIdCollection();
    }
}
