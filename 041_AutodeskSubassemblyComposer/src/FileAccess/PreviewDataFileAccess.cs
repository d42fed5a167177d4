/*
 * Reads and writes a package's PreviewData as XML at the given path, passing both directions to
 * the shared serializer helper so that load and save use the same shape.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.IO;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    public class PreviewDataFileAccess
    {
        public static PreviewData Load(string previewDataFile)
        {
            return SerializerManager.DeserializeFromXml<PreviewData>(previewDataFile);
        }

        public static void Save(string previewDataFile, PreviewData dataToWrite)
        {
            SerializerManager.SerializeToXml(previewDataFile, dataToWrite);
        }
    }
}
