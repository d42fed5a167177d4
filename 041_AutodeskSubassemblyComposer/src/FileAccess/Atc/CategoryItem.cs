using System.Collections.Generic;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    /// <summary>
    /// Root of a package's catalog entry (.atc): the category with its name, description and
    /// image, and the subassembly tool in it. File references are names inside the package.
    /// </summary>
    [XmlRoot("CategoryItem")]
    public class CategoryItem
    {
        public CategoryItem()
        {
            Properties = new ItemProperties();
            Tools = new ToolList();
        }

        [XmlElement]
        public ItemProperties Properties { get; set; }

        [XmlElement]
        public ToolList Tools { get; set; }
    }

    public class ItemProperties
    {
        public ItemProperties()
        {
            Images = new ImageList();
        }

        [XmlElement]
        public string Name { get; set; }

        [XmlElement]
        public string Description { get; set; }

        [XmlElement]
        public ImageList Images { get; set; }
    }

    public class ImageList
    {
        public ImageList()
        {
            Image = new ImageItem();
        }

        [XmlElement]
        public ImageItem Image { get; set; }
    }

    public class ImageItem
    {
        [XmlAttribute]
        public string Source { get; set; }
    }

    public class ToolList
    {
        public ToolList()
        {
            ToolCollection = new List<Tool>();
        }

        [XmlElement("Tool")]
        public List<Tool> ToolCollection { get; set; }
    }

    /// <summary>
    /// The subassembly as a catalog tool: its name, description, image, help file, and its data
    /// (version, workflow file and input parameters).
    /// </summary>
    public class Tool
    {
        public Tool()
        {
            Properties = new ItemProperties();
            Images = new ImageList();
            HelpItem = new HelpItem();
            Data = new ToolData();
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement]
        public ItemProperties Properties { get; set; }

        [XmlElement]
        public ImageList Images { get; set; }

        [XmlElement]
        public HelpItem HelpItem { get; set; }

        [XmlElement]
        public ToolData Data { get; set; }
    }

    public class HelpItem
    {
        [XmlAttribute]
        public string HelpFile { get; set; }
    }

    public class ToolData
    {
        public ToolData()
        {
            AeccDbSubassembly = new SubassemblyData();
        }

        [XmlElement]
        public SubassemblyData AeccDbSubassembly { get; set; }
    }

    public class SubassemblyData
    {
        public SubassemblyData()
        {
            Params = new ParamCollection();
        }

        [XmlAttribute]
        public string Version { get; set; }

        /// <summary>
        /// Name of the workflow file in the package.
        /// </summary>
        [XmlAttribute]
        public string WorkflowFile { get; set; }

        [XmlElement]
        public ParamCollection Params { get; set; }
    }
}
