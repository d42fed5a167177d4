// Stand-in for the civil layer: the state of a subassembly's definition and where it was made.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class Subassembly
    {
        /// <summary>The state of the subassembly's definition (found, current, needing a rebuild...).</summary>
        public SubassemblyStatus Status { get; set; } = SubassemblyStatus.Healthy;

        /// <summary>True for a subassembly made from a subassembly composer package.</summary>
        public bool IsFromSubassemblyComposer { get; set; }
    }
}
