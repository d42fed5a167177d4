using System.Collections.Generic;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    /// <summary>
    /// The input parameters a catalog entry lists for its subassembly, with their defaults.
    /// </summary>
    public class ParamCollection
    {
        public ParamCollection()
        {
            Items = new List<ParamItem>();
        }

        public ParamCollection(string name) : this()
        {
            Name = name;
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement("Param")]
        public List<ParamItem> Items { get; set; }

        public void Add(ParamItem item)
        {
            Items.Add(item);
        }
    }
}
