/*
 * Rewrites GetMarkPointActivity elements in workflow XAML that carry a CreateAux setting. The
 * setting is removed, and when it was true the element is swapped for a GetAuxMarkPointActivity
 * element with the same prefix, namespace, attributes and children. The document is walked
 * recursively and returned through InnerXml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview2ToYabuliRTW
{
    internal class RemoveCreateAuxForGetMarkPoint : IXamlMigrator, IMigrator
    {
        #region IXamlMigrator
        public string UpgradeXaml(string xamlContent)
        {
            XmlDocument xamlDocument = new XmlDocument();
            xamlDocument.LoadXml(xamlContent);
            RecursiveHandleNode(xamlDocument);
            return xamlDocument.InnerXml;
        }

        private void RecursiveHandleNode(XmlNode node)
        {
            // A matching element is handled as a whole, and its descendants are not visited.
            if (node.Name.EndsWith("GetMarkPointActivity", StringComparison.Ordinal))
            {
                bool isCreateAux = false;
                var createAuxData = FindCreateAux(node, out isCreateAux);
                if (createAuxData != null)
                {
                    if (createAuxData is XmlAttribute)
                    {
                        node.Attributes.Remove(createAuxData as XmlAttribute);
                    }
                    else
                    {
                        node.RemoveChild(createAuxData);
                    }

                    // When CreateAux was false the element stays, only without the setting.
                    if (isCreateAux)
                    {
                        // The copy is built after the removal, so the new element does not carry
                        // CreateAux.
                        var aux = node.OwnerDocument.CreateElement(node.Prefix, "GetAuxMarkPointActivity", node.NamespaceURI);
                        foreach (var attr in node.Attributes)
                        {
                            var newAttr = ((attr as XmlAttribute).CloneNode(true)) as XmlAttribute;
                            aux.Attributes.Append(newAttr);
                        }
                        foreach (var child in node.ChildNodes)
                        {
                            var newChild = (child as XmlNode).CloneNode(true);
                            aux.AppendChild(newChild);
                        }
                        node.ParentNode.ReplaceChild(aux, node);
                    }
                }
            }
            else
            {
                // ToList takes a snapshot because ReplaceChild on a child changes this node's
                // ChildNodes during the loop.
                foreach (XmlNode child in node.ChildNodes.Cast<XmlNode>().ToList())
                {
                    RecursiveHandleNode(child);
                }
            }
        }

        /// <summary>
        /// Looks first for a CreateAux attribute, then for a child element named CreateAux, and
        /// returns the one found so the caller can remove it. bool.Parse throws FormatException on
        /// any text other than true or false, in any letter case.
        /// </summary>
        private XmlNode FindCreateAux(XmlNode node, out bool isCreateAux)
        {
            isCreateAux = false;
            var createAuxAsAttribute = node.Attributes["CreateAux"];
            if (createAuxAsAttribute != null)
            {
                isCreateAux = bool.Parse(createAuxAsAttribute.Value);
                return createAuxAsAttribute;
            }

            var createAuxAsNode = node.SelectSingleNode("CreateAux");
            if (createAuxAsNode != null)
            {
                isCreateAux = bool.Parse(createAuxAsNode.InnerText);
                return createAuxAsNode;
            }

            return null;
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
