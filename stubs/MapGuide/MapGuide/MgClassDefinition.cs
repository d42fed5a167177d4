// Stand-in for the MapGuide platform library: a feature class of a feature source, with its properties.
using System.Collections.Generic;

namespace OSGeo.MapGuide
{
    public class MgClassDefinition
    {
        public MgClassDefinition(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>The attribute properties, then the geometry property (named "Geometry").</summary>
        public List<MgPropertyDefinition> Properties { get; } = new List<MgPropertyDefinition>();
    }
}
