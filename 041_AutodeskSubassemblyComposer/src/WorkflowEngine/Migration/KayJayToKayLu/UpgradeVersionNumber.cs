/*
 * Parses configuration XML and searches it depth-first from the document root. It sets the Version
 * child under each CreatedWith element to Version.ForKayLu and returns the document serialized
 * again.
 */
using System;
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.KayJayToKayLu
{
    internal class UpgradeVersionNumber : ICfgMigrator
    {
        public string UpgradeCfg(string cfgContent)
        {
            var document = new XmlDocument();
            // LoadXml throws XmlException on malformed input and by default drops whitespace
            // between elements.
            document.LoadXml(cfgContent);
            ReplaceVersionAttribute(document);
            return document.InnerXml;

        }

        private void ReplaceVersionAttribute(XmlNode node)
        {
            if (node.Name == "CreatedWith")
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name == "Version")
                    {
                        child.InnerText = Version.ForKayLu.ToString();
                        // The return leaves only this level of the search, so sibling CreatedWith
                        // elements are still updated. The remaining children of this element are
                        // not searched.
                        return;
                    }
                }
            }

            foreach (XmlNode child in node.ChildNodes)
                ReplaceVersionAttribute(child);
        }

        public string DowngradeCfg(string cfgContent)
        {
            throw new NotImplementedException();
        }
    }
}
