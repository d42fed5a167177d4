using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    /// <summary>
    /// Issue: ASC-4919
    /// For conditions the namespace was asaa: instead of asa:
    /// </summary>
    internal class ChangeConditionNamespace : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            // Only opening tags start with "<asaa:"; closing tags begin "</asaa:" and are left as
            // they are.
            return xamlContent.Replace("<asaa:", "<asa:");
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotImplementedException();
        }
    }
}
