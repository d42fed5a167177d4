/*
 * Reads and writes a package's list of code items as an XML file: CodeData is the root shape, and
 * CodeDataFileAccess passes both the load and the save to the shared serializer helper so the same
 * shape is used both ways.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    [XmlRoot]
    public class CodeData
    {
        [XmlArray]
        public ObservableCollection<CodeItem> CodeItems;
    }

    public class CodeDataFileAccess
    {
        public static CodeData Load(string codeDataFile)
        {
            return SerializerManager.DeserializeFromXml<CodeData>(codeDataFile);
        }

        public static void Save(string codeDataFile, CodeData dataToWrite)
        {
            SerializerManager.SerializeToXml(codeDataFile, dataToWrite);
        }
    }
}
