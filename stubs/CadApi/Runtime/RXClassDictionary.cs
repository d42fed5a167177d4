// Stand-in for the host CAD program's API: a dictionary of runtime classes by name (a name not held gives null).
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
    public sealed class RXClassDictionary : IEnumerable<KeyValuePair<string, RXClass>>
    {
        private readonly Dictionary<string, RXClass> classes;

        internal RXClassDictionary(Dictionary<string, RXClass> classes)
        {
            this.classes = classes;
        }

        public object this[string name] => classes.TryGetValue(name, out var rx) ? rx : null;

        public bool Contains(string name) => classes.ContainsKey(name);

        public int Count => classes.Count;

        public IEnumerator<KeyValuePair<string, RXClass>> GetEnumerator() => classes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
