// Stand-in for the host GIS layer's API: the maps of a drawing, by name.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Gis.Map.Platform
{
    public class AcMapMapCollection : IEnumerable<AcMapMap>
    {
        private readonly List<AcMapMap> maps = new List<AcMapMap>();

        public int Count => maps.Count;

        public bool Contains(string name) => maps.Exists(m => m.Name == name);

        public AcMapMap GetItem(string name) => maps.Find(m => m.Name == name);

        public void Add(AcMapMap map) => maps.Add(map);

        public IEnumerator<AcMapMap> GetEnumerator() => maps.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
