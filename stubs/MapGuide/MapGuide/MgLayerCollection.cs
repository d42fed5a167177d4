// Stand-in for the MapGuide platform library: the layers of a map in drawing order.
using System.Collections;
using System.Collections.Generic;

namespace OSGeo.MapGuide
{
    /// <summary>
    /// Layers kept in a list and matched by exact name; a missing name gives null here, where
    /// MapGuide throws.
    /// </summary>
    public class MgLayerCollection : IEnumerable<MgLayerBase>
    {
        private readonly List<MgLayerBase> layers = new List<MgLayerBase>();

        public int Count => layers.Count;

        public bool Contains(string name) => layers.Exists(l => l.Name == name);

        public MgLayerBase GetItem(string name) => layers.Find(l => l.Name == name);

        public MgLayerBase GetItem(int index) => layers[index];

        public int IndexOf(MgLayerBase layer) => layers.IndexOf(layer);

        public void Add(MgLayerBase layer) => layers.Add(layer);

        public void Insert(int index, MgLayerBase layer) => layers.Insert(index, layer);

        public bool Remove(MgLayerBase layer) => layers.Remove(layer);

        public IEnumerator<MgLayerBase> GetEnumerator() => layers.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
