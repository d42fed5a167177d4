/*
 * Upgrades XAML by turning the Codes attribute into PointCodes on point-creation elements and into
 * LinkCodes on link-creation elements. Each value and each attribute position is kept. The text is
 * parsed into an XmlDocument, and the whole tree is walked recursively from the document node. The
 * re-serialized InnerXml is returned. Codes written as child property elements are deleted rather
 * than converted. Malformed XAML makes LoadXml throw, and downgrading throws
 * NotSupportedException.
 */
using System;
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    /// <summary>
    /// Change Codes argument to PointCodes or LinkCodes.
    /// </summary>
    internal class RenameCodes : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            XmlDocument dom = new XmlDocument();
            dom.LoadXml(xamlContent);

            // Each new attribute is built once here as a template and cloned per element, so every
            // element gets its own instance.
            var attributePointCodes = dom.CreateAttribute("PointCodes");
            var attributeLinkCodes = dom.CreateAttribute("LinkCodes");

            AddNewAttributes(dom, attributePointCodes, attributeLinkCodes);

            return dom.InnerXml;
        }

        private void AddNewAttributes(XmlNode node, XmlAttribute attributePointCodes, XmlAttribute attributeLinkCodes)
        {
            // Suffix matching accepts any namespace prefix, for example asa:CreatePoint.
            if (node.Name.EndsWith("CreatePoint", StringComparison.Ordinal))
            {
                var nodeName = node.Attributes["Codes"];
                if (nodeName != null)
                {
                    XmlAttribute newAttribute = (attributePointCodes.Clone()) as XmlAttribute;
                    newAttribute.Value = nodeName.Value;

                    // The renamed attribute goes in before the old one, and then the old one is
                    // removed, so it keeps its place in the attribute order.
                    node.Attributes.InsertBefore(newAttribute, nodeName);
                    node.Attributes.Remove(nodeName);
                }
            }
            else if (node.Name.EndsWith("CreateLink", StringComparison.Ordinal))
            {
                var nodeName = node.Attributes["Codes"];
                if (nodeName != null)
                {
                    XmlAttribute newAttribute = (attributeLinkCodes.Clone()) as XmlAttribute;
                    newAttribute.Value = nodeName.Value;

                    node.Attributes.InsertBefore(newAttribute, nodeName);
                    node.Attributes.Remove(nodeName);
                }
            }
            else if (node.Name.EndsWith("CreatePoint.Codes", StringComparison.Ordinal) ||
                node.Name.EndsWith("CreateLink.Codes", StringComparison.Ordinal))
            {
                // The property-element form is removed together with its content, and the method
                // returns so the detached node is not walked.
                node.ParentNode.RemoveChild(node);
                return;
            }


            // Children are walked backward so indexes stay valid when a child removes itself.
            // Going forward would skip the sibling after each removed node.
            for (int i = node.ChildNodes.Count - 1; i >= 0; i--)
            {
                AddNewAttributes(node.ChildNodes[i], attributePointCodes, attributeLinkCodes);
            }
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
