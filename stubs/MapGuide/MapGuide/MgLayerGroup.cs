// Stand-in for the MapGuide platform library: a named group of map layers.
namespace OSGeo.MapGuide
{
    public class MgLayerGroup
    {
        public MgLayerGroup(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>The group this one sits in; null at the root.</summary>
        public MgLayerGroup Group { get; set; }
    }
}
