/*
 * Serializable shapes for three XML documents. The first is a catalog database configuration that
 * gives a connection point count per industry and part type. The second is a part configuration
 * that maps an industry and part type to a default type. The third is the editor's own settings:
 * startup behavior, validation, window layout, recent files and the last dialog folders.
 * CatalogMediator reads the first two into lookup dictionaries. Values set in the constructors
 * remain whenever the XML omits the matching element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Autodesk.Aec.Content.CatalogEditor.Common
{
    /// <summary>
    /// Catalog database configuration using for conforming catalog repository
    /// </summary>
    [System.Serializable]
    [XmlRoot("CatalogDBConfig")]
    public class CatalogConfiguration
    {
        public CatalogConfiguration()
        {
            PartTypeItems = new List<PartTypeItem>();
        }

        /// <summary>
        /// The list has no XmlArrayItem, so each entry is serialized as a PartTypeItem element
        /// inside PartTypeItems.
        /// </summary>
        public List<PartTypeItem> PartTypeItems { get; set; }
    }

    [System.Serializable]
    public class PartTypeItem
    {
        public PartTypeItem()
        {
        }

        [XmlAttribute]
        public string Industry { get; set; }
        [XmlAttribute]
        public string PartType { get; set; }
        /// <summary>
        /// CatalogMediator returns this number from GetStardardPortCount. Whether a part type
        /// appears here at all decides which industries and part types are shown.
        /// </summary>
        [XmlAttribute]
        public int ConnectionPointCount { get; set; }
    }

    [System.Serializable]
    public class PartConfig
    {
        public PartConfig()
        {
            DefaultPartTypes = new List<DefaultPartType>();
        }

        public List<DefaultPartType> DefaultPartTypes { get; set; }
    }

    [System.Serializable]
    public class DefaultPartType
    {
        public DefaultPartType()
        {
        }

        [XmlAttribute]
        public string Industry { get; set; }
        [XmlAttribute]
        public string PartType { get; set; }
        /// <summary>
        /// Stored under the key "industry*partType" and returned by
        /// CatalogMediator.GetDefaultPartType.
        /// </summary>
        [XmlAttribute]
        public string DefaultType { get; set; }
    }

    [System.Serializable]
    [XmlRoot("CatalogEditorAppConfig")]
    public class CatalogEditorAppConfig
    {
        public CatalogEditorAppConfig()
        {
            // These defaults apply when the settings file lacks the elements: nothing opened at
            // startup, validation on, a maximized window with a 300-wide navigation panel and a
            // 320-high connection point panel. Left, Top, Width and Height stay 0 until values are
            // saved.
            StartupOption = StartupBehaviorOption.OpenNothing;
            DataValidationOption = true;
            MainWindowWindowState = new MainWindowWindowState() { WindowState = System.Windows.WindowState.Maximized, NavigationViewPanelWidth=300, ConnectionPointViewPanelHeight=320};
            RecentFiles = new List<string>();
        }

        #region Startup option

        [XmlElement("StartupOption")]
        public StartupBehaviorOption StartupOption { set; get; }

        #endregion

        #region Data validation Option

        [XmlElement("DataValidationOption")]
        public bool DataValidationOption { set; get; }

        #endregion Data validation Option

        #region Main Window

        [XmlElement("MainWindowWindowState")]
        public MainWindowWindowState MainWindowWindowState { set; get; }

        #endregion 

        #region Open File History

        /// <summary>
        /// Serialized as a RecentFiles element holding one RecentFile element per path, in list
        /// order.
        /// </summary>
        [XmlArrayItem("RecentFile")]
        public List<string> RecentFiles { set; get; }

        #endregion

        #region Open Catalog Dialog
        
        /// <summary>
        /// Having no attribute, this maps to an element named after the property. It stays null
        /// until one is read or assigned.
        /// </summary>
        public string OpenCatalogInitialDirectory { set; get; }

        #endregion

        #region Open Content Dialog

        public string OpenContentInitialDirectory { set; get; }

        #endregion
    }

    //Main Window State
    public class MainWindowWindowState
    {
        public MainWindowWindowState()
        {
        }

        [XmlElement]
        public System.Windows.WindowState WindowState { set; get; }

        [XmlElement]
        public double Left { set; get; }

        [XmlElement]
        public double Top { set; get; }

        [XmlElement]
        public double Width { set; get; }

        [XmlElement]
        public double Height { set; get; }

        [XmlElement]
        public double NavigationViewPanelWidth { set; get; }

        [XmlElement]
        public double ConnectionPointViewPanelHeight { set; get; }
    }
}
