namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration
{
    /// <summary>
    /// This interface represents a migration mechanism that uses an xml file to represent one or more assemblies
    /// </summary>
    // We use assmeblies generally, but that could change to be more generic.
    internal interface IPvdMigrator : IMigrator
    {
        /// <summary>
        /// Whole pvd text in, migrated text out.
        /// </summary>
        string UpgradePvd(string pvdContent);
        string DowngradePvd(string pvdContent);
    }
}
