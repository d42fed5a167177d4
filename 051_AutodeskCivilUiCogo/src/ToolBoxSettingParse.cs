/*
 * Reads the LandXML Reporting settings XML and returns single setting values with their configured
 * capitalization applied. GetXmlDoc finds the settings file path in the registry. It looks first
 * under the host's per-user product key and then under a fixed per-user key, and caches the loaded
 * document in m_xmlDoc. GetSettingValue calls GetXmlDoc each time, so the registry lookup repeats
 * until a document has been created.
 */
using System;
using System.Xml;
using System.Threading;
using Microsoft.Win32;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.UiCogo
{
    class ToolBoxSettingParse
    {
        const string regPathSettings = @"\LandXML Reporting\8\Settings\";
        const string regPathAutodeskSettings = @"HKEY_CURRENT_USER\Software\Autodesk\LandXML Reporting\8\Settings\";
        const string regKeySettingsFile = "SettingsFile";

        const string NAME = "name";
        const string CAPITALIZATION = "capitalization";

        const string CAPITALIZATION_LOWERCASE = "Lowercase";
        const string CAPITALIZATION_UPPERCASE = "Uppercase";
        const string CAPITALIZATION_SENTENCECASE = "Sentence Case";
        const string CAPITALIZATION_TITLECASE = "Title Case";

        XmlDocument m_xmlDoc;

        public XmlDocument GetXmlDoc()
        {
            if (m_xmlDoc == null)
            {
                string strPathSettings = HostApplicationServices.Current.UserRegistryProductRootKey + regPathSettings;

                RegistryKey hkcuKey = Registry.CurrentUser;
                RegistryKey subkey = hkcuKey.OpenSubKey(strPathSettings);

                object obj = null;

                if (subkey != null)
                {
                    obj = subkey.GetValue(regKeySettingsFile);
                }
                if (obj == null)
                {
                    // Registry.GetValue returns the empty-string default when the key exists but
                    // the value does not, and null when the key itself is absent.
                    obj = Registry.GetValue(regPathAutodeskSettings, regKeySettingsFile, string.Empty);
                }
                if (obj != null)
                {
                    string strSettings = obj.ToString();
                    try
                    {
                        // m_xmlDoc is assigned before Load, so a file that fails to load still
                        // leaves a non-null empty document cached, and later lookups find no
                        // settings in it.
                        m_xmlDoc = new XmlDocument();
                        // With no resolver, external DTDs and entities referenced by the file are
                        // not fetched.
                        m_xmlDoc.XmlResolver = null;
                        m_xmlDoc.Load(strSettings);
                    }
                    catch
                    { }
                }
            }
            return m_xmlDoc;
        }

        public string GetSettingValue(string categoryName, string settingName)
        {
            if (GetXmlDoc() == null)
            {
                return string.Empty;
            }
            if (categoryName == null || categoryName == string.Empty || settingName == null || settingName == string.Empty)
                return string.Empty;

            string strValue = string.Empty, strCapitalization = string.Empty;

            try
            {
                // Matches a Setting with the given name under the SettingCategory with the given
                // name; its SettingPair children named "name" and "capitalization" hold the value
                // and the case rule in their value attributes.
                string strXPath = "//SettingCategory[@name='" + categoryName + "']/Setting[@name='" + settingName + "']";
                XmlNode setting = GetXmlDoc().SelectSingleNode(strXPath);

                // When no Setting matches, setting is null and this call throws; the catch leaves
                // both strings empty, so the method returns an empty string.
                XmlNode xmlNode = setting.SelectSingleNode("SettingPair[@name='" + NAME + "']");
                if (xmlNode is XmlElement)
                {
                    XmlElement element = xmlNode as XmlElement;
                    strValue = element.GetAttribute("value");
                }

                xmlNode = setting.SelectSingleNode("SettingPair[@name='" + CAPITALIZATION + "']");
                if (xmlNode is XmlElement)
                {
                    XmlElement element = xmlNode as XmlElement;
                    strCapitalization = element.GetAttribute("value");
                }
            }
            catch
            {
            }

            if (strValue == string.Empty)
                return strValue;
            if (strCapitalization == CAPITALIZATION_LOWERCASE)
                return strValue.ToLower();
            if (strCapitalization == CAPITALIZATION_UPPERCASE)
                return strValue.ToUpper();
            // Sentence case upper-cases the first character and lower-cases the rest, so "mY ROAD"
            // becomes "My road".
            if (strCapitalization == CAPITALIZATION_SENTENCECASE)
                return strValue.Substring(0, 1).ToUpper() + strValue.Substring(1).ToLower();
            // Title case follows the current thread's culture, and TextInfo.ToTitleCase leaves
            // all-capital words unchanged.
            if (strCapitalization == CAPITALIZATION_TITLECASE)
                return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(strValue);
            // A missing or unknown capitalization returns the value unchanged.
            return strValue;

        }
    }
}
