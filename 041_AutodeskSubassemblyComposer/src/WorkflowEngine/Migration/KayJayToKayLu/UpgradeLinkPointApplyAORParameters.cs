/*
 * Upgrades XAML by adding ApplyAOR="False" right after each CreatePoint or CreateLink tag name
 * that a space follows. Downgrading throws NotSupportedException.
 */
using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.KayJayToKayLu
{
    internal class UpgradeLinkPointApplyAORParameters : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            return xamlContent
                .Replace(":CreatePoint ", ":CreatePoint ApplyAOR=\"False\" ")
                .Replace(":CreateLink ", ":CreateLink ApplyAOR=\"False\" ");
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
