// Stand-in for the MapGuide platform library: a map layer with its display settings.
namespace OSGeo.MapGuide
{
    public class MgLayerBase
    {
        public MgLayerBase(string name, string featureSourceId, string featureClassName)
        {
            Name = name;
            FeatureSourceId = featureSourceId;
            FeatureClassName = featureClassName;
        }

        public string Name { get; private set; }

        public string FeatureSourceId { get; }

        public string FeatureClassName { get; }

        public bool Visible { get; private set; } = true;

        public bool Selectable { get; private set; } = true;

        public MgLayerGroup Group { get; set; }

        /// <summary>The definition of the style the layer is drawn with (XML); null for the default style.</summary>
        public string Style { get; private set; }

        public void SetName(string name) => Name = name;

        public void SetVisible(bool visible) => Visible = visible;

        public void SetSelectable(bool selectable) => Selectable = selectable;

        public void SetStyle(string style) => Style = style;

        public string GetName() => Name;
    }
}
