using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.FileAccess
{
    /// <summary>
    /// Reads and writes the package's files: typed data through the XML serializer, and whole
    /// files as text for the migrators.
    /// </summary>
    public static class SerializerManager
    {
        public static T DeserializeFromXml<T>(string fileName)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var stream = File.OpenRead(fileName))
            {
                return (T)serializer.Deserialize(stream);
            }
        }

        public static void SerializeToXml<T>(string fileName, T data)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var writer = new StreamWriter(fileName, false, new UTF8Encoding(false)))
            {
                serializer.Serialize(writer, data);
            }
        }

        /// <summary>
        /// The file's text; null when no file is named or it does not exist.
        /// </summary>
        public static string DeserializeAsText(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return null;
            return File.ReadAllText(fileName);
        }

        /// <summary>
        /// Writes the text over the file; nothing is written when no file is named or the text is
        /// null.
        /// </summary>
        public static void SerializeAsText(string fileName, string content)
        {
            if (string.IsNullOrEmpty(fileName) || content == null)
                return;
            File.WriteAllText(fileName, content, new UTF8Encoding(false));
        }
    }
}
