using System;
using System.Text.RegularExpressions;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.KayJayToKayLu
{
    /// <summary>
    /// Upgrade preview parameters for surface targets.
    /// </summary>
    internal class UpgradePreviewSurfaceTargetParameters : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            string xaml = xamlContent;

            // fp captures the first quoted identifier and its comma, e.g. &quot;Surf1&quot;, which
            // then gets " True," appended.
            var pattern = "new PreviewSurfaceTarget\\((?<fp>&quot;[a-z]\\w*&quot;,)";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);

            var matches = regex.Matches(xaml);
            int offset = 0;
            foreach (Match match in matches)
            {
                string appId = match.Groups["fp"].Value;
                var replaceStr = appId + " True,";

                // Replaces the captured text at this match only.
                int start = match.Groups["fp"].Index + offset;
                xaml = xaml.Remove(start, appId.Length).Insert(start, replaceStr);
                offset += replaceStr.Length - appId.Length;
            }

            return xaml;
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
