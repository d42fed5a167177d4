// Stand-in for the MapGuide platform library: the layer groups of a map, by name.
using System.Collections;
using System.Collections.Generic;

namespace OSGeo.MapGuide
{
    /// <summary>
    /// GetItem gives null for a missing name here; MapGuide throws instead.
    /// </summary>
    public class MgLayerGroupCollection : IEnumerable<MgLayerGroup>
    {
        private readonly List<MgLayerGroup> groups = new List<MgLayerGroup>();

        public int Count => groups.Count;

        public bool Contains(string name) => groups.Exists(g => g.Name == name);

        public MgLayerGroup GetItem(string name) => groups.Find(g => g.Name == name);

        public void Add(MgLayerGroup group) => groups.Add(group);

        public bool Remove(MgLayerGroup group) => groups.Remove(group);

        public IEnumerator<MgLayerGroup> GetEnumerator() => groups.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
