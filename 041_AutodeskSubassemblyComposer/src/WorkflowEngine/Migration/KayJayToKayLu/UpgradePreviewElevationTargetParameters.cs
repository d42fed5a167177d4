using System;
using System.Text.RegularExpressions;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.KayJayToKayLu
{
    /// <summary>
    /// Upgrade preview parameters for elevation targets.
    /// </summary>
    internal class UpgradePreviewElevationTargetParameters : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            string xaml = xamlContent;

            // fp captures the first quoted identifier and its comma, e.g. &quot;Elev1&quot;, which
            // then gets " True," appended.
            var pattern = "new PreviewElevationTarget\\((?<fp>&quot;[a-z]\\w*&quot;,)";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);

            // Each match, and only its own text, gets " True," after the captured identifier.
            return regex.Replace(xaml, "$0 True,");
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
