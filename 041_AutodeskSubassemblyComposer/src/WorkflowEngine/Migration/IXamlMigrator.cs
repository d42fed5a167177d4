using Autodesk.SubassemblyComposer;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration
{
    /// <summary>
    /// This interface represents a migration mechanism that uses an xml file to represent one or more assemblies
    /// </summary>
    // We use XAML generally, but that could change to be more generic.
    internal interface IXamlMigrator : IMigrator
    {
        /// <summary>
        /// Whole XAML text in, migrated text out. Every migrator shown here throws
        /// NotSupportedException from DowngradeXaml.
        /// </summary>
        string UpgradeXaml(string xamlContent);
        string DowngradeXaml(string xamlContent);
    }
}
