using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.MatterhornToVail
{
    /// Removed assemblies which are no longer used. Also the datatype EnterableString which
    /// was being used erroneously.
    /// Note that the assembly of the XML namespace is hard coded. Not a big deal.
    internal sealed class RemoveUnusedAssemblies : IXamlMigrator
    {
        /// <summary>
        /// Delegates entirely to the shared namespace fixup and adds no rules of its own.
        /// </summary>
        public string UpgradeXaml(string xamlContent)
        {
            return FixupXamlContentForDotNetCore.FixupNamespaces(xamlContent);
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
