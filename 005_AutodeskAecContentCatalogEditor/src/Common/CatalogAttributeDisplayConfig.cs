/*
 * Maps an XML display-configuration file into nested lists through XmlSerializer: industries, each
 * holding part types plus one connection-point section, and each of those listing attributes by
 * name with a visibility flag. Every constructor pre-creates its lists and the connection-point
 * object, so an element missing from the XML leaves an empty collection instead of null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Autodesk.Aec.Content.CatalogEditor.Common
{
    /// <summary>
    /// This class is for mapping xml file, which defines the company standard
    /// </summary>
    public class CatalogAttributeDisplayConfig
    {
        public CatalogAttributeDisplayConfig()
        {
            Industries = new List<CatalogIndustryConfig>();
        }
        
        /// <summary>
        /// XmlArrayItem names each child element Industry, so the XML holds an Industries element
        /// that wraps one Industry element per entry.
        /// </summary>
        [XmlArrayItem("Industry")]
        public List<CatalogIndustryConfig> Industries { set; get; }
    }

    /// <summary>
    /// This class is for Mapping Attribute Display Configuration File
    /// </summary>
    public class CatalogIndustryConfig
    {
        public CatalogIndustryConfig()
        {
            PartTypes = new List<CatalogPartTypeConfig>();
            ConnectionPoint = new CatalogConnectionPointConfig();
        }

        [XmlAttribute]
        public string Name { set; get; }
        [XmlArrayItem("PartType")]
        public List<CatalogPartTypeConfig> PartTypes { set; get; }
        [XmlElement]
        public CatalogConnectionPointConfig ConnectionPoint { set; get; }
    }

    public class CatalogPartTypeConfig
    {
        public CatalogPartTypeConfig()
        {
            Attributes = new List<CatalogAttributeConfig>();
        }

        [XmlAttribute]
        public string Name { set; get; }
        [XmlArrayItem("Attribute")]
        public List<CatalogAttributeConfig> Attributes { set; get; }
    }

    public class CatalogConnectionPointConfig
    {
        public CatalogConnectionPointConfig()
        {
            Attributes = new List<CatalogAttributeConfig>();
        }

        [XmlArrayItem("Attribute")]
        public List<CatalogAttributeConfig> Attributes { set; get; }
    }

    public class CatalogAttributeConfig
    {
        public CatalogAttributeConfig()
        {
            // An Attribute element without an IsVisible attribute stays visible, because the
            // serializer only overwrites this value when the attribute is present.
            IsVisible = true;
        }

        [XmlAttribute]
        public string Name { set; get; }
        [XmlAttribute]
        public bool IsVisible { set; get; }
    }
}
