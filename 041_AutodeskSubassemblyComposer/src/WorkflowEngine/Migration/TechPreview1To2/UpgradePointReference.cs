/*
 * Upgrades point attributes in XAML in two stages. First, a text swap turns the literal
 * origin-point FromPoint into {x:Null}. Then the text is parsed into an XmlDocument, and the tree
 * is walked to unwrap SubassemblyGeometry.GetPoint calls into bare point names on point-creation,
 * link-creation and cut-or-fill elements. The re-serialized InnerXml is returned. Downgrading
 * throws NotSupportedException.
 */
using System;
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    /// <summary>
    /// Change all the Point reference of this type from
    /// "Autodesk.SubassemblyComposer.Workflow.Point" to Autodesk.SubassemblyComposer.WorkflowEngine.Point
    /// </summary>
    internal class UpgradePointReference : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            // The origin swap runs on raw text before parsing, and it matches only the exact
            // string, including the two spaces after New.
            string s = CaseOrigin(xamlContent);
            s = CaseNormal(s);
            return s;
        }

        private string CaseOrigin(string xamlContent)
        {
            return xamlContent.Replace(
                "FromPoint=\"[New  Autodesk.SubassemblyComposer.WorkflowEngine.Point(0,0)]\"",
                "FromPoint=\"{x:Null}\"");
        }

        private string CaseNormal(string xamlContent)
        {
            XmlDocument dom = new XmlDocument();
            dom.LoadXml(xamlContent);

            UpgradePointAttribute(dom);

            return dom.InnerXml;
        }


        /// <summary>
        /// Point and link elements match by exact asa-prefixed name, while cut-or-fill elements
        /// match by suffix.
        /// </summary>
        private void UpgradePointAttribute(XmlNode node)
        {
            // Upgrades these point attributes where they exist on each matching element.
            if (node.Name == "asa:CreatePoint")
            {
                var nodeName = node.Attributes["FromPoint"];
                UpgradePointAttribute(ref nodeName);
            }
            else if (node.Name == "asa:CreateLink")
            {
                var nodeNameStart = node.Attributes["StartPoint"];
                UpgradePointAttribute(ref nodeNameStart);

                var nodeNameEnd = node.Attributes["EndPoint"];
                UpgradePointAttribute(ref nodeNameEnd);
            }
            else if (node.Name.EndsWith("CutOrFillCondition", StringComparison.Ordinal))
            {
                var nodeName = node.Attributes["Point"];
                UpgradePointAttribute(ref nodeName);
            }

            foreach (XmlNode childNode in node.ChildNodes)
            {
                UpgradePointAttribute(childNode);
            }
        }

        /// <summary>
        /// A missing attribute is skipped. Because the parser has already decoded &amp;quot; in the
        /// attribute value, raw quotes can be matched, so [SubassemblyGeometry.GetPoint("P3")]
        /// becomes P3.
        /// </summary>
        private static void UpgradePointAttribute(ref XmlAttribute attributePoint)
        {
            if (attributePoint == null)
                return;
            var pointStr = attributePoint.Value;
            if (pointStr.Contains("SubassemblyGeometry.GetPoint"))
            {
                var point = pointStr.Replace("[SubassemblyGeometry.GetPoint(\"", "");
                point = point.Replace("\")]", "");
                attributePoint.Value = point;
            }
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
