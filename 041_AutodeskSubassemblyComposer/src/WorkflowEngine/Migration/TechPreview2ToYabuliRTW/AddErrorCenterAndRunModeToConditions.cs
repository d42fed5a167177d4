/*
 * Upgrades workflow XAML by binding SubassemblyErrorCenter and SubassemblyRunMode on condition
 * elements, meaning those whose names end in one of seven condition suffixes. UpgradeXaml loads
 * the DOM and builds one template attribute per name. It then walks the whole tree once per
 * attribute, appending a clone wherever a name matches. The result is the serialised InnerXml.
 */
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview2ToYabuliRTW
{
    /// <summary>
    /// Preview2 -> RTW, only conditions
    /// </summary>
    internal class AddErrorCenterAndRunModeToConditions : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            var root = new XmlDocument();
            root.LoadXml(xamlContent);

            var attributeSubassemblyErrorCenter = root.CreateAttribute("SubassemblyErrorCenter");
            attributeSubassemblyErrorCenter.Value = "[SubassemblyErrorCenter]";
            var attributeSubassemblyRunMode = root.CreateAttribute("SubassemblyRunMode");
            attributeSubassemblyRunMode.Value = "[SubassemblyRunMode]";

            AddNewAttributes(root, attributeSubassemblyErrorCenter);
            // These are two full passes, so each matched element receives ErrorCenter first and
            // RunMode second. Appending a name that is already present replaces the old attribute
            // rather than duplicating it.
            AddNewAttributes(root, attributeSubassemblyRunMode);

            return root.InnerXml;
        }

        private void AddNewAttributes(XmlNode node, XmlAttribute attribute)
        {
            // Suffix tests ignore the prefix; for example, "asa:HasDaylight" and "x:HasDaylight"
            // both match. Non-element nodes such as "#text" never match.
            if (node.Name.EndsWith("CutOrFillCondition", System.StringComparison.Ordinal) ||
                node.Name.EndsWith("CustomCondition", System.StringComparison.Ordinal) ||
                node.Name.EndsWith("GeneralCondition", System.StringComparison.Ordinal) ||
                node.Name.EndsWith("HasDaylight", System.StringComparison.Ordinal) ||
                node.Name.EndsWith("HasIntersection", System.StringComparison.Ordinal) ||
                node.Name.EndsWith("IsSuperelevationDefined", System.StringComparison.Ordinal) ||
                node.Name.EndsWith("SwitchCondition", System.StringComparison.Ordinal))
            {
                node.Attributes.Append(attribute.Clone() as XmlAttribute);
            }

            // Children of matched nodes are still visited, so nested conditions are updated as
            // well.
            foreach (XmlNode child in node.ChildNodes)
            {
                AddNewAttributes(child, attribute);
            }
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new System.NotImplementedException();
        }
    }
}
