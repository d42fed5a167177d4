// Stand-in for the host GIS layer's API: a map of a drawing, holding its layers and layer groups.
using System.IO;
using System.Xml;
using Autodesk.AutoCAD.ApplicationServices;
using OSGeo.MapGuide;

namespace Autodesk.Gis.Map.Platform
{
    public class AcMapMap
    {
        private readonly MgLayerCollection layers = new MgLayerCollection();
        private readonly MgLayerGroupCollection groups = new MgLayerGroupCollection();

        public AcMapMap(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>The current map of the active drawing.</summary>
        public static AcMapMap GetCurrentMap()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            return AcMapMapManagementService.GetInstance(doc.Database).CurrentMap;
        }

        public MgLayerCollection GetLayers() => layers;

        public MgLayerGroupCollection GetLayerGroups() => groups;

        /// <summary>Writes the layer's definition (source, class, display settings, group, style) to a layer file.</summary>
        public void SaveLayer(MgLayerBase layer, string path)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("LayerDefinition");
            doc.AppendChild(root);
            void Add(string name, string value)
            {
                XmlElement e = doc.CreateElement(name);
                e.InnerText = value ?? string.Empty;
                root.AppendChild(e);
            }
            Add("Name", layer.Name);
            Add("ResourceId", layer.FeatureSourceId);
            Add("FeatureName", layer.FeatureClassName);
            Add("Visible", layer.Visible ? "true" : "false");
            Add("Selectable", layer.Selectable ? "true" : "false");
            Add("Group", layer.Group?.Name);
            XmlElement style = doc.CreateElement("Style");
            style.InnerXml = layer.Style ?? string.Empty;
            root.AppendChild(style);
            using (var writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
                doc.Save(writer);
        }

        /// <summary>Gives the layer the style a layer file defines (its Style element), which the layer keeps.</summary>
        public void SetLayerStyle(MgLayerBase layer, string styleFile)
        {
            var doc = new XmlDocument();
            doc.Load(styleFile);
            XmlElement style = doc.DocumentElement?["Style"];
            if (style == null)
                throw new InvalidDataException(styleFile + " defines no layer style.");
            layer.SetStyle(style.InnerXml);
        }
    }
}
