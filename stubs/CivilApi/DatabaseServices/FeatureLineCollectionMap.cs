// Stand-in for the civil layer: the feature-line collections of a corridor baseline, one a point code.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public class FeatureLineCollectionMap : IEnumerable<FeatureLineCollection>, System.IDisposable
    {
        private readonly List<FeatureLineCollection> collections;

        internal FeatureLineCollectionMap(IEnumerable<FeatureLineCollection> collections)
        {
            this.collections = collections.ToList();
        }

        public int Count => collections.Count;

        public FeatureLineCollection this[int index] => collections[index];

        /// <summary>The collection of the code, or null.</summary>
        public FeatureLineCollection this[string code] => collections.FirstOrDefault(c => c.FeatureLineCodeInfo.CodeName == code);

        public IEnumerator<FeatureLineCollection> GetEnumerator() => collections.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Releases nothing: the collections are plain objects.</summary>
        public void Dispose() { }
    }
}
