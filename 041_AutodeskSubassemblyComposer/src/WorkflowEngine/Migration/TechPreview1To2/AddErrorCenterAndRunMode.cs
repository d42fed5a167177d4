/*
 * Upgrades workflow XAML by declaring two in-out properties, SubassemblyErrorCenter and
 * SubassemblyRunMode, and then binding both on every asa:CreatePoint and asa:CreateLink element.
 * UpgradeXaml runs two passes in order. The first is a text insert before the closing x:Members
 * tag. The second is an XML DOM walk that appends attributes whose bracketed values refer to those
 * new properties. DowngradeXaml is not implemented and throws.
 */
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    internal class AddErrorCenterAndRunMode : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            var result = AddToXMembers(xamlContent);
            result = AddToEachActivity(result);
            return result;
        }

        private string AddToXMembers(string xamlContent)
        {
            var membersEnd = xamlContent.IndexOf("</x:Members>", System.StringComparison.Ordinal);
            // Both inserts use the same index, so the second lands ahead of the first and
            // ErrorCenter ends up declared before RunMode. Without the closing tag, IndexOf
            // returns -1 and Insert throws ArgumentOutOfRangeException.
            return xamlContent.Insert(membersEnd, "    <x:Property Name=\"SubassemblyRunMode\" Type=\"InOutArgument(asw:SubassemblyRunMode)\" />\r\n")
                .Insert(membersEnd, "    <x:Property Name=\"SubassemblyErrorCenter\" Type=\"InOutArgument(asw:SubassemblyErrorCenter)\" />\r\n");
        }

        private string AddToEachActivity(string xamlContent)
        {
            var root = new XmlDocument();
            root.LoadXml(xamlContent);

            var attributeSubassemblyErrorCenter = root.CreateAttribute("SubassemblyErrorCenter");
            attributeSubassemblyErrorCenter.Value = "[SubassemblyErrorCenter]";
            var attributeSubassemblyRunMode = root.CreateAttribute("SubassemblyRunMode");
            attributeSubassemblyRunMode.Value = "[SubassemblyRunMode]";

            AddNewAttributes(root, attributeSubassemblyErrorCenter, attributeSubassemblyRunMode);

            return root.InnerXml;
        }

        private void AddNewAttributes(XmlNode node, XmlAttribute attributeErrorCenter, XmlAttribute attributeRunMode)
        {
            if (node.Name == "asa:CreatePoint" || node.Name == "asa:CreateLink")
            {
                // Clones are appended, so the two template attributes stay unattached and can be
                // reused for every match.
                node.Attributes.Append(attributeErrorCenter.Clone() as XmlAttribute);
                node.Attributes.Append(attributeRunMode.Clone() as XmlAttribute);
            }

            // Recursion also enters matched elements, so nested CreatePoint or CreateLink elements
            // are updated too. The Name check compares the full prefixed name, so the prefix must
            // be exactly asa.
            foreach (XmlNode child in node.ChildNodes)
            {
                AddNewAttributes(child, attributeErrorCenter, attributeRunMode);
            }
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new System.NotImplementedException();
        }
    }
}
