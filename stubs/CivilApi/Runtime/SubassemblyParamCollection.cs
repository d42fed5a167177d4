// Stand-in for the civil layer: the parameters of one kind of a subassembly, in the order added, by key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.Runtime
{
    public class SubassemblyParamCollection<T> : IEnumerable<T>
    {
        private readonly List<T> parameters;
        private readonly Func<T, string> keyOf;

        /// <summary>The collection over the list the subassembly keeps its parameters of the kind in.</summary>
        internal SubassemblyParamCollection(List<T> parameters, Func<T, string> keyOf)
        {
            this.parameters = parameters;
            this.keyOf = keyOf;
        }

        public int Count => parameters.Count;

        /// <summary>The parameter of the key; a key the subassembly lacks throws KeyNotFoundException.</summary>
        public T this[string key]
        {
            get
            {
                foreach (var p in parameters)
                    if (keyOf(p) == key)
                        return p;
                throw new KeyNotFoundException("The subassembly has no parameter " + key + ".");
            }
        }

        public bool Contains(string key) => parameters.Any(p => keyOf(p) == key);

        /// <summary>Adds the parameter; one of the same key is replaced.</summary>
        public void Add(T parameter)
        {
            parameters.RemoveAll(p => keyOf(p) == keyOf(parameter));
            parameters.Add(parameter);
        }

        public IEnumerator<T> GetEnumerator() => parameters.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
