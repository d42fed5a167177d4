// Stand-in for the civil layer: the whole-number parameters of a part rule or a part, by id.
using System.Collections.Generic;

namespace Autodesk.Civil.Runtime
{
    public class ParamLongCollection : IEnumerable<ParamLong>
    {
        private readonly Dictionary<string, long> values = new Dictionary<string, long>();

        public int Count => values.Count;

        /// <summary>The value of a parameter; an id never set throws KeyNotFoundException.</summary>
        public long Value(string id) => values[id];

        public bool Contains(string id) => values.ContainsKey(id);

        /// <summary>Sets a parameter, adding it where it is new.</summary>
        public void Set(string id, long value) => values[id] = value;

        public IEnumerable<string> Ids => values.Keys;

        /// <summary>The parameters as key and value pairs, in the order set.</summary>
        public IEnumerator<ParamLong> GetEnumerator()
        {
            foreach (var kv in values)
                yield return new ParamLong { Key = kv.Key, Value = (int)kv.Value };
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
