/*
 * Upgrades workflow XAML by adding Geometry="[Geometry]" to every element whose qualified name
 * ends in CutOrFillCondition, whatever its prefix. The elements are found by a recursive walk from
 * the document root, and the updated document comes back as InnerXml.
 */
using System;
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    internal class AddGeometryToCutOrFillCondition : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            var root = new XmlDocument();
            root.LoadXml(xamlContent);

            var geometryAttribute = root.CreateAttribute("Geometry");
            geometryAttribute.Value = "[Geometry]";

            AddNewAttributes(root, geometryAttribute);

            return root.InnerXml;
        }

        void AddNewAttributes(XmlNode node, XmlAttribute attributeErrorCenter)
        {
            if (node.Name.EndsWith("CutOrFillCondition", StringComparison.Ordinal))
            {
                // A clone is appended so the single template attribute can serve every matching
                // element.
                node.Attributes.Append(attributeErrorCenter.Clone() as XmlAttribute);
            }

            foreach (XmlNode child in node.ChildNodes)
            {
                AddNewAttributes(child, attributeErrorCenter);
            }
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotImplementedException();
        }
    }
}
