using System;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    /// <summary>
    /// One input parameter of a catalog entry: name, data type (full type name), unit, the type
    /// name shown to users, display name, description and default value as text.
    /// </summary>
    public class ParamItem
    {
        public ParamItem()
        {
        }

        public ParamItem(string name, Type dataType, string unit, string displayTypeName, string displayName, string description, string value)
        {
            Name = name;
            DataType = dataType == null ? null : dataType.FullName;
            Unit = unit;
            DisplayTypeName = displayTypeName;
            DisplayName = displayName;
            Description = description;
            Value = value;
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string DataType { get; set; }

        [XmlAttribute]
        public string Unit { get; set; }

        [XmlAttribute]
        public string DisplayTypeName { get; set; }

        [XmlAttribute]
        public string DisplayName { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }
}
