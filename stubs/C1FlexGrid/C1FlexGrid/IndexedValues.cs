// Stand-in for the ComponentOne FlexGrid library: a per-row or per-column setting read and written by index.
using System;

namespace C1.Win.C1FlexGrid
{
    public class IndexedValues<T>
    {
        private readonly Func<int, T> getter;
        private readonly Action<int, T> setter;

        public IndexedValues(Func<int, T> getter, Action<int, T> setter)
        {
            this.getter = getter;
            this.setter = setter;
        }

        public T this[int index]
        {
            get { return getter(index); }
            set { setter(index, value); }
        }
    }
}
