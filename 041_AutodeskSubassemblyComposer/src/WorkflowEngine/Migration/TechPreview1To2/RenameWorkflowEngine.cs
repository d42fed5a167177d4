/*
 * Rewrites every occurrence of Subassembly.WorkflowEngining to Subassembly.WorkflowEngine anywhere
 * in the XAML as a plain ordinal substring swap. Downgrading throws NotSupportedException.
 */
using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    /// <summary>
    /// Migrate Subassembly.WorkflowEngining to Subassembly.WorkflowEngine.
    /// </summary>
    internal class RenameWorkflowEngine : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            return xamlContent.Replace("Subassembly.WorkflowEngining", "Subassembly.WorkflowEngine");
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
