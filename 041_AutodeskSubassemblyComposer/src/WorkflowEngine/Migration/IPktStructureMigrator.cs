using Autodesk.SubassemblyComposer;
using Autodesk.SubassemblyComposer.WorkflowEngine;


namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration
{
    /// <summary>
    /// Works on a folder in place rather than on string content, so neither method returns
    /// anything.
    /// </summary>
    internal interface IPktStructureMigrator : IMigrator
    {
        /// <summary>
        /// Upgrade pkt structure like file path, file name and pkt.xml
        /// </summary>
        void UpgradePktStructure(string pktFolder);

        /// <summary>
        /// Downgrade pkt structure like file path, file name and pkt.xml
        /// </summary>
        void DowngradePktStructure(string pktFolder);
    }
}
