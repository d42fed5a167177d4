using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    /// <summary>
    /// For conditions the namespace was asaa: instead of asa:
    /// </summary>
    internal class ChangeConditionNamespace : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            // Opening tags start with "<asaa:" and closing tags begin "</asaa:"; both are
            // changed.
            return xamlContent.Replace("<asaa:", "<asa:").Replace("</asaa:", "</asa:");
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotImplementedException();
        }
    }
}
