/*
 * Describes the configuration document that records which product and version created a package;
 * the constructor fills CreatedWith with an empty CreatorInfo, so a new Configuration has a
 * creator block ready to fill before it is serialized.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    [XmlRoot]
    public class Configuration
    {
        [XmlElement]
        public CreatorInfo CreatedWith { get; set; }

        public Configuration()
        {
            CreatedWith = new CreatorInfo();
        }
    }

    public class CreatorInfo
    {
        [XmlElement]
        public String ProductName { get; set; }

        [XmlElement]
        public String Version { get; set; }

        [XmlElement]
        public String VersionNumber { get; set; }
    }
}
