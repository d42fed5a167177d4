// Stand-in for the civil layer: named parameter values of the corridor state (doubles, integers, strings, flags, targets).
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.Runtime
{
    public class ParamValueCollection<T> : IEnumerable<KeyValuePair<string, T>>
    {
        private readonly Dictionary<string, T> values = new Dictionary<string, T>();

        /// <summary>Reading a name never added throws KeyNotFoundException; setting adds or replaces.</summary>
        public T this[string key]
        {
            get => values[key];
            set => values[key] = value;
        }

        public int Count => values.Count;

        public bool Contains(string key) => values.ContainsKey(key);

        /// <summary>Adds the name with its default value; an existing name keeps the value it has.</summary>
        public void Add(string key, T value)
        {
            if (!values.ContainsKey(key))
                values.Add(key, value);
        }

        public IEnumerator<KeyValuePair<string, T>> GetEnumerator() => values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
