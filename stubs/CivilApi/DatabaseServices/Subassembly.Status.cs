// Stand-in for the civil layer: the state of a subassembly's definition, where it was made, and running it.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class Subassembly
    {
        /// <summary>The state of the subassembly's definition (found, current, needing a rebuild...).</summary>
        public SubassemblyStatus Status { get; set; } = SubassemblyStatus.Healthy;

        /// <summary>True for a subassembly made from a subassembly composer package.</summary>
        public bool IsFromSubassemblyComposer { get; set; }

        /// <summary>
        /// Runs the subassembly's generator: the stand-in's subassemblies keep their points, links
        /// and shapes as given, so running brings one whose definition is found back up to date.
        /// </summary>
        public void Run()
        {
            if (Status == SubassemblyStatus.OutOfDate || Status == SubassemblyStatus.Rebuild || Status == SubassemblyStatus.OlderVersion)
                Status = SubassemblyStatus.UpToDate;
        }
    }
}
