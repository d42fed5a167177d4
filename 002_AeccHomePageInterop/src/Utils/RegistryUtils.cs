using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.DesktopConnector.API;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AeccHomePageInterop.Utils
{
    public static class RegistryUtils
    {
        private static readonly string REG_GENERAL = "General";
        private static readonly string REG_TEMPLATEMRU = "TemplateMRU";
        private static readonly string REG_LASTTEMPLATE = "NewTabPageLastTemplate";
        private static readonly string REG_TEMPLATEBASE = "Template";
        private static readonly string REG_HELPBASEURL = "HelpBaseURL";

        /// <summary>
        /// Template slots are named Template1 through Template5; nothing beyond five is read or
        /// written.
        /// </summary>
        private static readonly int MRU_TEMPLATE_SIZE = 5;

        /// <summary>
        /// Get the last saved value of the last used template.
        /// </summary>
        /// <returns></returns>
        public static string GetLastUsedTemplate()
        {
            var generalSection = GetUsersGeneralSection();
            if (generalSection == null)
                return null;

            // An empty stored value counts as unset and is returned as null.
            string lastUsedTemplate = generalSection.ReadProperty(REG_LASTTEMPLATE, "").ToString();
            return string.IsNullOrEmpty(lastUsedTemplate) ? null : lastUsedTemplate;
        }

        /// <summary>
        /// Get the last saved values of the mru templates.
        /// </summary>
        /// <returns></returns>
        public static List<string> GetMRUTemplates()
        {
            // Reading can create the TemplateMRU subsection as a side effect. Returns null only
            // when the profile has no General section.
            IConfigurationSection mruTemplatesSection = GetOrCreateUserSection(REG_TEMPLATEMRU);
            if (mruTemplatesSection == null)
                return null;

            // Empty slots are skipped, so the list is packed and may hold fewer than five entries.
            return readMRUFromRegistry(mruTemplatesSection, REG_TEMPLATEBASE, MRU_TEMPLATE_SIZE);
        }

        /// <summary>
        /// Save the new mru templates into reg.
        /// </summary>
        /// <param name="templates">The new mru templates.</param>
        /// <returns></returns>
        public static bool WriteMRUTemplates(List<string> templates)
        {
            IConfigurationSection mruTemplatesSection = GetOrCreateUserSection(REG_TEMPLATEMRU);
            if (mruTemplatesSection == null)
                return false;

            // Entries past the fifth are dropped; slots beyond the list length are deleted.
            writeMRUIntoRegistry(mruTemplatesSection, REG_TEMPLATEBASE, MRU_TEMPLATE_SIZE, templates);
            return true;
        }

        public static string GetHelpBaseUrl()
        {
            try
            {
                var productKey = getProductVersionKey();
                // Read from the machine-wide key under the product root; a missing value falls
                // back to the standard help address.
                return productKey.GetValue(REG_HELPBASEURL, "https://help.autodesk.com/view/").ToString();
            }
            catch (Exception)// Default to standard AutoCAD help URL
            {
                return "https://help.autodesk.com/view/";
            }
        }
        #region Private methods

        /// <summary>
        /// Get or create a sub section which belong to user's general section.
        /// </summary>
        /// <param name="sectionName">The name of subsection.</param>
        /// <returns></returns>
        static private IConfigurationSection GetOrCreateUserSection(string sectionName)
        {
            IConfigurationSection generalSection = GetUsersGeneralSection();
            if (generalSection == null)
                return null;

            // Opens the subsection when present, otherwise creates it, so the caller always gets a
            // section while General exists.
            return generalSection.ContainsSubsection(sectionName) ?
            generalSection.OpenSubsection(sectionName) : generalSection.CreateSubsection(sectionName);
        }

        /// <summary>
        /// Get user's general config section.
        /// </summary>
        /// <returns></returns>
        private static IConfigurationSection GetUsersGeneralSection()
        {
            // Get user current profile
            IConfigurationSection userSection = Autodesk.AutoCAD.ApplicationServices.Core.Application.UserConfigurationManager.OpenCurrentProfile();

            // get acad general section, or null if it does not exist
            return userSection.ContainsSubsection(REG_GENERAL) ?
                userSection.OpenSubsection(REG_GENERAL) : null;
        }

        /// <summary>
        /// Get RegistryKey of root key + version.
        /// </summary>
        /// <returns></returns>
        private static RegistryKey getProductVersionKey()
        {
            var productKey = HostApplicationServices.Current.UserRegistryProductRootKey;
            return Registry.LocalMachine.OpenSubKey(productKey);
        }

        /// <summary>
        /// Read MRU item form the registry.
        /// </summary>
        /// <param name="mruSection">The MRU item section.</param>
        /// <param name="itemBaseString">The common string of all mru items.</param>
        /// <param name="maxMruSize">The size of the MRU.</param>
        /// <returns></returns>
        private static List<string> readMRUFromRegistry(IConfigurationSection mruSection,
            string itemBaseString, int maxMruSize)
        {
            var mruItems = new List<string>();

            // Slots are 1-based: with "Template" and size 5, the keys are Template1 to Template5.
            for (int itemIndex = 1; itemIndex <= maxMruSize; itemIndex++)
            {
                var mruItem = itemBaseString + itemIndex.ToString();
                var strMruItems = mruSection.ReadProperty(mruItem, "").ToString();
                if (!string.IsNullOrEmpty(strMruItems))
                {
                    mruItems.Add(strMruItems);
                }
            }

            return mruItems;
        }

        /// <summary>
        /// Write new mru items array into the registry.
        /// </summary>
        /// <param name="mruSection">The mru item's subsection.</param>
        /// <param name="itemBaseString">The common string for all items.</param>
        /// <param name="maxMruSize">The mru's size.</param>
        /// <param name="items">The new mru items array going to save.</param>
        private static void writeMRUIntoRegistry(IConfigurationSection mruSection,
            string itemBaseString, int maxMruSize, List<string> items)
        {
            for (int itemIndex = 1; itemIndex <= maxMruSize; itemIndex++)
            {
                var mruItem = itemBaseString + itemIndex.ToString();
                // Example: 2 templates and size 5 write Template1 and Template2, then delete
                // Template3 to Template5 if present, so no stale entries remain.
                if (itemIndex <= items.Count)
                {
                    mruSection.WriteProperty(mruItem, items[itemIndex - 1]);
                    continue;
                }

                if (mruSection.Contains(mruItem))
                {
                    mruSection.Delete(mruItem);
                }
            }
        }

        #endregion
    }
}
