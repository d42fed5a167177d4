using Autodesk.SubassemblyComposer;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration
{
    /// <summary>
    /// This interface represents a migration mechanism that uses an xml file to represent one or more assemblies
    /// </summary>
    // We use assmeblies generally, but that could change to be more generic.
    internal interface ICfgMigrator : IMigrator
    {
        /// <summary>
        /// Takes the whole cfg content as a string and returns the migrated content. Downgrade is
        /// the reverse direction.
        /// </summary>
        string UpgradeCfg(string cfgContent);
        string DowngradeCfg(string cfgContent);
    }
}
