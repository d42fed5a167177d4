using System.Text.RegularExpressions;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.YabuliRTWToYabuliHotFix
{
    /// <summary>
    /// In Yabuli RTW, &quot;new EnumType(0)]&quot;
    /// In Yabuli HotFix, &quot;new EnumType(0, &quot;Left&quot;)]&quot;
    /// </summary>
    internal class AddEnumTypeName : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            var result = xamlContent;
            // The match needs the Modifiers and Name attributes that directly follow the value, so
            // the name is taken from that declaration. "&quot;" is used because the text is still
            // escaped XML.
            var regex = new Regex("new EnumType\\((?<key>-?\\d+)\\)]\" Modifiers=\"Readonly\" Name=\"(?<name>\\w*)\" />", RegexOptions.IgnoreCase);
            var matches = regex.Matches(result);

            foreach (Match match in matches)
            {
                var key = match.Groups["key"].Value;
                var name = match.Groups["name"].Value;

                var oldStr = $"new EnumType({key})";
                var newStr = $"new EnumType({key}, &quot;{name}&quot;)";
                // Each declaration takes its own name first, so declarations that share a key
                // keep their own names.
                result = result.Replace(match.Value, match.Value.Replace(oldStr, newStr));
            }

            foreach (Match match in matches)
            {
                var key = match.Groups["key"].Value;
                var name = match.Groups["name"].Value;

                // Every other use of the key in the document gets the name of the first
                // declaration with that key; later matches with that key find nothing left.
                result = result.Replace($"new EnumType({key})", $"new EnumType({key}, &quot;{name}&quot;)");
            }

            return result;
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new System.NotImplementedException();
        }
    }
}
