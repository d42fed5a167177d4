// Stand-in for the MapGuide platform library: a property of a feature class, by name and type.
namespace OSGeo.MapGuide
{
    public class MgPropertyDefinition
    {
        public MgPropertyDefinition(string name, string type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }

        /// <summary>An attribute's data type ("Character", "Numeric", …), or the geometry type of the geometry property.</summary>
        public string Type { get; }
    }
}
