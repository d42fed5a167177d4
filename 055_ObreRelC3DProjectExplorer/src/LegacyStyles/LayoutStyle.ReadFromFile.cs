/*
 * Loads a LayoutStyle from an XML file and reports success as a bool rather than throwing; the
 * instance method only forwards to the static reader.
 */
using System.IO;
using System.Xml.Serialization;

namespace ObreRel.C3D.ProjectExplorer.LegacyStyles
{
    public sealed partial class LayoutStyle
    {
        private static bool _readPropertiesFromXmlFile(string strFilePath, ref LayoutStyle inwardOptions)
        {
            bool returnValue = false;
            try
            {
                // strLegacyNamespace is passed as the default XML namespace, so the file's
                // elements must use it to deserialize.
                XmlSerializer serializer = new XmlSerializer(typeof(LayoutStyle), strLegacyNamespace);
                using (FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // inwardOptions is replaced only after a successful read; on any failure the
                    // caller's reference stays as passed in.
                    inwardOptions = (LayoutStyle)serializer.Deserialize(fs);
                }
                returnValue = true;
            }
            catch
            {
            }
            // Any exception, such as a missing file or malformed XML, is swallowed and yields
            // false.
            return returnValue;
        }
        internal bool ReadLayoutStyleFromFile(string strFilePath, ref LayoutStyle inwardOptions)
        {
            return _readPropertiesFromXmlFile(strFilePath, ref inwardOptions);
        }
    }
}
