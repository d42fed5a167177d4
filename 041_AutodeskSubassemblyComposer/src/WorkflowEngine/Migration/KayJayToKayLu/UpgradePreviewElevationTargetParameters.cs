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

            var matches = regex.Matches(xaml);
            for (int i = matches.Count - 1; i >= 0; i--)
            {
                Match match = matches[i];
                string appId = match.Groups["fp"].Value;
                var replaceStr = appId + " True,";

                // Replaces only the captured text of this match.
                int fpIndex = match.Groups["fp"].Index;
                xaml = xaml.Remove(fpIndex, appId.Length).Insert(fpIndex, replaceStr);
            }

            return xaml;
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
