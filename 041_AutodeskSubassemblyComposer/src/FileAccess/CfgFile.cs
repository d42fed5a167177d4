using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    /// <summary>
    /// A package configuration (.cfg) as read back from disk; same XML as Configuration.
    /// </summary>
    [XmlRoot("Configuration")]
    public class CfgFile : Configuration
    {
    }
}
