// Stand-in for the civil layer: a target of an applied subassembly in a baseline region.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SubassemblyTargetInfo
    {
        public SubassemblyLogicalNameType TargetType { get; set; }

        public string SubassemblyName { get; set; } = string.Empty;

        public ObjectIdCollection TargetIds { get; set; } = new ObjectIdCollection();

        public string AssemblyGroupName { get; set; } = string.Empty;

        /// <summary>The target's name as the subassembly shows it.</summary>
        public string DisplayName { get; set; } = string.Empty;

        /// <summary>The subassembly parameter the target feeds.</summary>
        public string LogicalName { get; set; } = string.Empty;

        public SubassemblyTargetToOption TargetToOption { get; set; } = SubassemblyTargetToOption.Nearest;

        public bool UseSameSideTarget { get; set; }

        internal SubassemblyTargetInfo Copy()
        {
            var copy = (SubassemblyTargetInfo)MemberwiseClone();
            copy.TargetIds = new ObjectIdCollection(TargetIds);
            return copy;
        }
    }
}
