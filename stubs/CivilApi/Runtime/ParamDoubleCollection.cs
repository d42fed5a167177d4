// Stand-in for the civil layer: the real-number parameters of a part rule or a part, by id.
using System.Collections.Generic;

namespace Autodesk.Civil.Runtime
{
    public class ParamDoubleCollection : IEnumerable<ParamDouble>
    {
        private readonly Dictionary<string, double> values = new Dictionary<string, double>();

        public int Count => values.Count;

        /// <summary>The value of a parameter; an id never set throws KeyNotFoundException.</summary>
        public double Value(string id) => values[id];

        public bool Contains(string id) => values.ContainsKey(id);

        /// <summary>Sets a parameter, adding it where it is new.</summary>
        public void Set(string id, double value) => values[id] = value;

        public IEnumerable<string> Ids => values.Keys;

        /// <summary>The parameters as key and value pairs, in the order set.</summary>
        public IEnumerator<ParamDouble> GetEnumerator()
        {
            foreach (var kv in values)
                yield return new ParamDouble { Key = kv.Key, Value = kv.Value };
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
