/*
 * Replaces an {x:Null} value of one named attribute with a configured default, on elements whose
 * names end in any of a configured set of activity names. The constructor fixes the names, the
 * attribute and the default. UpgradeXaml loads the XML, walks it depth-first from the root and
 * returns InnerXml. Subclasses supply the three values through the base constructor.
 */
using System;
using System.Xml;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview2ToYabuliRTW
{
    internal class SetDefValueForProperty : IXamlMigrator
    {
        /// <summary>
        /// These are suffixes tested against qualified element names; null or empty means nothing
        /// matches.
        /// </summary>
        private string[] _activityNames;
        private string _propName;
        private string _defaultValue;

        public SetDefValueForProperty(string[] activityName, string propName, string defaultValue)
        {
            _activityNames = activityName;
            _propName = propName;
            _defaultValue = defaultValue;
        }

        public string UpgradeXaml(string xamlContent)
        {
            var root = new XmlDocument();
            root.LoadXml(xamlContent);

            RecursiveHandleNode(root);

            return root.InnerXml;
        }

        private void RecursiveHandleNode(XmlNode node)
        {
            if (this.IsTargetActivity(node.Name))
            {
                // A missing attribute yields null and the element is left alone. Only the exact
                // text {x:Null} is replaced, so explicit values survive.
                var valueAttribute = node.Attributes[this._propName];
                if (valueAttribute != null && valueAttribute.Value == "{x:Null}")
                {
                    valueAttribute.Value = this._defaultValue;
                }

                // Descent stops at a matched activity, so its descendants are never examined.
                return;
            }

            foreach (XmlNode child in node.ChildNodes)
            {
                this.RecursiveHandleNode(child);
            }
        }

        private bool IsTargetActivity(string name)
        {
            if (this._activityNames == null || this._activityNames.Length == 0)
            {
                return false;
            }

            foreach (var targetActivityName in _activityNames)
            {
                // This is an ordinal suffix test; for example, "asa:StripSurfaceActivity" matches
                // "StripSurfaceActivity" regardless of prefix.
                if (name.EndsWith(targetActivityName, StringComparison.Ordinal))
                {
                    return true;
                }
            }

            return false;
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotImplementedException();
        }
    }
}
