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
                // Replace works on the whole document, so every use of the same key gets the name
                // from this match. Once a key is replaced, later matches with that key find
                // nothing left to change.
                result = result.Replace(oldStr, newStr);
            }

            return result;
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new System.NotImplementedException();
        }
    }
}
