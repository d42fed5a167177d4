using System;
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    /// <summary>
    /// Rename the Name argument of asa:CreatePoint to be PointNumber and rename the Name argument of asa:CreateLink to be LinkNumber.
    /// Convert the type of these two arguments from System.Int32 to System.String.
    /// </summary>
    internal class RenameNameToPointNumberLinkNumber : IXamlMigrator
    {
        /// <summary>
        /// Requires well-formed XML. The output is the re-serialized document.
        /// </summary>
        public string UpgradeXaml(string xamlContent)
        {
            XmlDocument dom = new XmlDocument();
            dom.LoadXml(xamlContent);

            var attributePointName = dom.CreateAttribute("PointNumber");
            var attributeLinkName = dom.CreateAttribute("LinkNumber");

            ReplaceNameAttribute(dom, attributePointName, attributeLinkName);

            return dom.InnerXml;
        }

        private void ReplaceNameAttribute(XmlNode node, XmlAttribute attributePointName, XmlAttribute attributeLinkName)
        {
            // Exact name match, so only the asa prefix is handled, unlike the suffix matching in
            // RenameCodes; as there, an element without the attribute is left as it is.
            if (node.Name == "asa:CreatePoint" && node.Attributes["Name"] != null)
            {
                var nodeName = node.Attributes["Name"];
                XmlAttribute newAttribute = (attributePointName.Clone()) as XmlAttribute;
                newAttribute.Value = nodeName.Value;

                // The new attribute takes the old one's position and value. Only the attribute
                // name changes here.
                node.Attributes.InsertBefore(newAttribute, nodeName);
                node.Attributes.Remove(nodeName);
            }
            else if (node.Name == "asa:CreateLink" && node.Attributes["Name"] != null)
            {
                var nodeName = node.Attributes["Name"];
                XmlAttribute newAttribute = (attributeLinkName.Clone()) as XmlAttribute;
                newAttribute.Value = nodeName.Value;

                node.Attributes.InsertBefore(newAttribute, nodeName);
                node.Attributes.Remove(nodeName);
            }

            foreach (XmlNode childNode in node.ChildNodes)
            {
                ReplaceNameAttribute(childNode, attributePointName, attributeLinkName);
            }
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
