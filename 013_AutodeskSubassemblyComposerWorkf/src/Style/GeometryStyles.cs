using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Autodesk.SubassemblyComposer.WorkflowEditor.Style;

namespace Autodesk.SubassemblyComposer.WorkflowEditor
{
    /// <summary>
    /// The style schemas the preview draws with (a style per code for points, links, shapes and
    /// offsets), kept in an XML file in the application data folder. One schema is current; a
    /// new file starts with one empty schema.
    /// </summary>
    public class GeometryStyles
    {
        private const string FileName = "GeometryStyles.xml";
        private const string DefaultSchemaName = "Default";

        private readonly string _filePath;
        private readonly List<StyleSchema> _schemas = new List<StyleSchema>();

        public GeometryStyles(string appDataPath)
        {
            _filePath = Path.Combine(appDataPath, FileName);
            Load();
            if (_schemas.Count == 0)
                _schemas.Add(new StyleSchema(DefaultSchemaName) { IsCurrent = true });
        }

        private StyleSchema Current
        {
            get { return _schemas.FirstOrDefault(s => s.IsCurrent) ?? _schemas[0]; }
        }

        /// <summary>The current schema's style for the first code (a new one is made for a new code).</summary>
        internal StyleItem GetStyle(StyleType type, string[] codes)
        {
            return Current.GetStyle(type, codes);
        }

        /// <summary>Forgets the styles given to codes, so they are chosen again.</summary>
        public void Clear()
        {
            foreach (var schema in _schemas)
                schema.Clear();
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
            using (var writer = new XmlTextWriter(_filePath, Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("GeometryStyles");
                foreach (var schema in _schemas)
                    schema.Write(writer);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>Each schema reads the nodes inside its element, one at a time.</summary>
        private void Load()
        {
            if (!File.Exists(_filePath))
                return;
            using (var reader = new XmlTextReader(_filePath))
            {
                StyleSchema schema = null;
                StyleType styleType = StyleType.Point;
                StyleItem styleItem = null;
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Schema")
                    {
                        schema = new StyleSchema(reader.GetAttribute("Name"));
                        bool isCurrent;
                        schema.IsCurrent = bool.TryParse(reader.GetAttribute("IsCurrent"), out isCurrent) && isCurrent;
                        _schemas.Add(schema);
                        styleItem = null;
                    }
                    else if (schema != null)
                    {
                        schema.Read(reader, ref styleType, ref styleItem);
                    }
                }
            }
        }
    }
}
