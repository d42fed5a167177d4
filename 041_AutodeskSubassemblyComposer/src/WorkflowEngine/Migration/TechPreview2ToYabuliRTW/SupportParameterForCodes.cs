/*
 * Converts code lists on several geometry activities in workflow XAML into a typed scg:List of
 * string InArguments. The input is either a comma-separated attribute or the loose children of a
 * property element. ScanXmlNode walks the whole document and picks a handler by the suffix of each
 * element's qualified name. Each handler calls UpdateForProperty once per code property it knows.
 * New list elements use the scg and x prefixes with the namespaces held in the three constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview2ToYabuliRTW
{
    internal class SupportParameterForCodes : IXamlMigrator, IMigrator
    {
        /// <summary>
        /// The CLR namespace the scg prefix maps to for List.
        /// </summary>
        private const string scgNS = "clr-namespace:System.Collections.Generic;assembly=mscorlib";
        private const string xNS = "http://schemas.microsoft.com/winfx/2006/xaml";
        private const string NS = "http://schemas.microsoft.com/netfx/2009/xaml/activities";

        public string UpgradeXaml(string xamlContent)
        {
            var xamlDocument = new System.Xml.XmlDocument();
            xamlDocument.LoadXml(xamlContent);
            ScanXmlNode(xamlDocument);
            return xamlDocument.InnerXml;
        }

        private void ScanXmlNode(XmlNode node)
        {
            // One handler per element: the first matching suffix in this order wins.
            if (node.Name.EndsWith("CreatePoint", StringComparison.Ordinal))
            {
                HandleCreatePoint(node);
            }
            else if (node.Name.EndsWith("CreateLink", StringComparison.Ordinal))
            {
                HandleCreateLink(node);
            }
            else if (node.Name.EndsWith("CreateShape", StringComparison.Ordinal))
            {
                HandleCreateShape(node);
            }
            else if (node.Name.EndsWith("CreateCurve", StringComparison.Ordinal))
            {
                HandleCreateCurve(node);
            }
            else if (node.Name.EndsWith("FilletArcActivity", StringComparison.Ordinal))
            {
                HandleFilletArc(node);
            }
            else if (node.Name.EndsWith("GetMarkPointActivity", StringComparison.Ordinal))
            {
                HandleMarkPoint(node);
            }
            else if (node.Name.EndsWith("LinkIntersection", StringComparison.Ordinal))
            {
                HandleLinkIntersection(node);
            }
            else if (node.Name.EndsWith("RoundDayLightActivity", StringComparison.Ordinal))
            {
                HandleRoundDaylight(node);
            }
            else if (node.Name.EndsWith("StripSurfaceActivity", StringComparison.Ordinal))
            {
                HandleStripSurface(node);
            }
            // Children are scanned after the handler, so property elements and lists it just added
            // are visited too; their names end in a property name, List or InArgument, which no
            // branch matches.
            foreach (XmlNode child in node.ChildNodes)
            {
                ScanXmlNode(child);
            }
        }

        /// <summary>
        /// Points carry two code properties, each converted on its own.
        /// </summary>
        private void HandleCreatePoint(XmlNode node)
        {
            UpdateForProperty(node, "PointCodes");
            UpdateForProperty(node, "AutoLinkCodes");
        }

        private void HandleCreateLink(XmlNode node)
        {
            UpdateForProperty(node, "LinkCodes");
        }

        private void HandleCreateShape(XmlNode node)
        {
            UpdateForProperty(node, "ShapeCodes");
        }

        private void HandleCreateCurve(XmlNode node)
        {
            UpdateForProperty(node, "LinkCodes");
        }

        /// <summary>
        /// Fillet arc, round daylight and strip surface share the same three properties.
        /// </summary>
        private void HandleFilletArc(XmlNode node)
        {
            UpdateForProperty(node, "LinkCodes");
            UpdateForProperty(node, "StartPointCodes");
            UpdateForProperty(node, "EndPointCodes");
        }

        private void HandleMarkPoint(XmlNode node)
        {
            UpdateForProperty(node, "PointCodes");
        }

        private void HandleLinkIntersection(XmlNode node)
        {
            UpdateForProperty(node, "PointCodes");
        }

        private void HandleRoundDaylight(XmlNode node)
        {
            UpdateForProperty(node, "LinkCodes");
            UpdateForProperty(node, "StartPointCodes");
            UpdateForProperty(node, "EndPointCodes");
        }

        private void HandleStripSurface(XmlNode node)
        {
            UpdateForProperty(node, "LinkCodes");
            UpdateForProperty(node, "StartPointCodes");
            UpdateForProperty(node, "EndPointCodes");
        }

        /// <summary>
        /// Attribute form: a value such as "A,B,C" becomes a child element named after the node
        /// plus "." and propName, holding a list with Capacity 4 and three string InArgument
        /// entries A, B and C; then the attribute is dropped. Split does not trim, so spaces after
        /// commas stay in the codes.
        /// </summary>
        private void UpdateForProperty(XmlNode node, string propName)
        {
            var attr = node.Attributes[propName];
            if (attr != null && !string.IsNullOrEmpty(attr.Value) && attr.Value != "{x:Null}")
            {
                string[] codes = attr.Value.Split(',');
                var propNode = CreateAndAddCodesElement(node, propName);
                var listNode = CreateCodesListNode(propNode, CapOf(codes.Length));
                (propNode as XmlNode).AppendChild(listNode);
                foreach (var code in codes)
                {
                    CreateAndAddCodeNode(listNode, code);
                }
                node.Attributes.Remove(attr);
            }
            else
            {
                // An empty or {x:Null} attribute lands here and stays in place, and an existing
                // property element is used instead.
                foreach (XmlNode child in node.ChildNodes)
                {
                    // Only the first child whose name ends with propName is converted.
                    if (child.Name.EndsWith(propName, StringComparison.Ordinal))
                    {
                        var propNode = child as XmlNode;
                        // Count includes every child node, text and comments too, and all of them
                        // are moved into the list.
                        var codes = propNode.ChildNodes;
                        var listNode = CreateCodesListNode(propNode as XmlElement, CapOf(codes.Count));
                        // ToList copies the nodes first because AppendChild moves each one out of
                        // ChildNodes during the loop.
                        foreach (XmlNode code in codes.Cast<XmlNode>().ToList())
                        {
                            listNode.AppendChild(code);
                        }
                        // Appended after the moves, so the list ends up the only child of the
                        // property element.
                        propNode.AppendChild(listNode);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Smallest of 4, 8, 16 and so on that is not below the count: 0 to 4 give 4, 5 gives 8, 9
        /// gives 16.
        /// </summary>
        private static int CapOf(int elementCount)
        {
            int cap = 4;
            while (cap < elementCount)
            { cap *= 2; }
            return cap;
        }

        /// <summary>
        /// The name reuses the node's qualified name with its prefix, so p:CreatePoint gets
        /// p:CreatePoint.PointCodes in the node's namespace, appended as its last child.
        /// </summary>
        private XmlElement CreateAndAddCodesElement(XmlNode node, string propName)
        {
            string nodeName = node.Name + "." + propName;
            var element = node.OwnerDocument.CreateElement(nodeName, node.NamespaceURI);
            (node as XmlNode).AppendChild(element);
            return element;
        }

        /// <summary>
        /// Builds but does not attach the list; the caller appends it. Capacity is an attribute
        /// with no namespace.
        /// </summary>
        private XmlElement CreateCodesListNode(XmlElement codesElement, int capacity)
        {
            var listNode = codesElement.OwnerDocument.CreateElement("scg:List", scgNS);
            var attr = codesElement.OwnerDocument.CreateAttribute("x:TypeArguments", xNS);
            attr.Value = "InArgument(x:String)";
            listNode.Attributes.Append(attr);
            var cap = listNode.OwnerDocument.CreateAttribute("Capacity");
            cap.Value = capacity.ToString();
            listNode.Attributes.Append(cap);
            return listNode;
        }

        /// <summary>
        /// Each code becomes an InArgument element in the activities namespace, with the code as
        /// its text and x:String as its x:TypeArguments.
        /// </summary>
        private void CreateAndAddCodeNode(XmlElement listNode, string code)
        {
            var node = listNode.OwnerDocument.CreateElement("InArgument", NS);
            (listNode as XmlNode).AppendChild(node);
            node.InnerText = code;
            var attr = listNode.OwnerDocument.CreateAttribute("x:TypeArguments", xNS);
            attr.Value = "x:String";
            node.Attributes.Append(attr);
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
