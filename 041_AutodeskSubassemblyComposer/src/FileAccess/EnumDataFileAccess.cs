/*
 * EnumData wraps a single EnumTypeData element as its XML root, and EnumDataFileAccess reads or
 * writes it at whatever path the caller passes, through the same shared serializer helper used for
 * code and preview data.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.IO;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    [XmlRoot]
    public class EnumData
    {
        [XmlElement]
        public EnumTypeData EnumDatas;
    }

    public class EnumDataFileAccess
    {
        public static EnumData Load(string previewDataFile)
        {
            return SerializerManager.DeserializeFromXml<EnumData>(previewDataFile);
        }

        public static void Save(string previewDataFile, EnumData dataToWrite)
        {
            SerializerManager.SerializeToXml(previewDataFile, dataToWrite);
        }
    }
}
