/*
 * Parses configuration XML, sets the first Version child of CreatedWith elements to the text of
 * Version.ForVail, and returns the re-serialized markup. A recursive walk visits nodes starting
 * from the document root.
 */
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration
{
    class UpgradeVersionNumber
    {
        public static string UpgradeCfg(string cfgContent)
        {
            var xDoc = new XmlDocument();
            xDoc.LoadXml(cfgContent);
            ReplaceVersionAttribute(xDoc);
            return xDoc.InnerXml;
        }

        private static void ReplaceVersionAttribute(XmlNode node)
        {
            if (node.Name == "CreatedWith")
            {
                foreach (XmlNode subNode in node.ChildNodes)
                {
                    if (subNode.Name == "Version")
                    {
                        subNode.InnerText = Version.ForVail.ToString();
                        // Returning skips this CreatedWith's other children, so nested elements
                        // under it stay untouched.
                        return;
                    }
                }
            }

            foreach (XmlNode subNode in node.ChildNodes)
            {
                ReplaceVersionAttribute(subNode);
            }
        }
    }
}
