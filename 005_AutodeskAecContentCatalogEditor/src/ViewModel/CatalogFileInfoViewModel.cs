/*
 * Supplies the text of the catalog file information dialog. The catalog's id, unit system and
 * version come from the mediator, and the file details come from the catalog path. Every property
 * is computed on each read, so the values follow whatever the mediator holds at that moment.
 */
using System;
using System.Globalization;
using System.IO;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.Properties;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// What the catalog file information dialog shows about the open catalog and its file.
    /// </summary>
    public class CatalogFileInfoViewModel : UIContextBase
    {
        private readonly CatalogMediator catalogMediator;

        public CatalogFileInfoViewModel(CatalogMediator catalogMediator)
        {
            this.catalogMediator = catalogMediator;
        }

        private FileInfo File
        {
            // A new FileInfo is made for each property read, so the file details are read afresh
            // every time.
            get { return new FileInfo(catalogMediator.CatalogFilePath); }
        }

        public string ShortFileName
        {
            get { return Path.GetFileName(catalogMediator.CatalogFilePath); }
        }

        public string CatalogId
        {
            get { return catalogMediator.CatalogId; }
        }

        /// <summary>
        /// The unit system's localized name, or the enum name where the resources have none.
        /// </summary>
        public string CatalogUnit
        {
            get
            {
                string unit = catalogMediator.UnitSystem.ToString();
                // The enum name is the resource key; a unit system with no entry in the resources
                // is shown by that name.
                return Resources.ResourceManager.GetString(unit, Resources.Culture) ?? unit;
            }
        }

        public string Version
        {
            get { return catalogMediator.Version; }
        }

        public string Location
        {
            get { return File.DirectoryName; }
        }

        public string Size
        {
            // N0 groups digits with no decimals in the current culture, so 1234567 shows as
            // "1,234,567 bytes" in English.
            get { return string.Format(CultureInfo.CurrentCulture, "{0:N0} bytes", File.Length); }
        }

        public string Created
        {
            // Dates use the current culture's default date and time format.
            get { return File.CreationTime.ToString(CultureInfo.CurrentCulture); }
        }

        public string Modified
        {
            get { return File.LastWriteTime.ToString(CultureInfo.CurrentCulture); }
        }

        public string Accessed
        {
            get { return File.LastAccessTime.ToString(CultureInfo.CurrentCulture); }
        }
    }
}
