// Stand-in for the host CAD program's API: a list of typed values (extended data, record data).
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Values sit in a managed list here, where AutoCAD keeps them in a native buffer; two buffers
    /// are equal when they hold equal values in the same order.
    /// </summary>
    public sealed class ResultBuffer : DisposableWrapper, IEnumerable<TypedValue>
    {
        private readonly List<TypedValue> values = new List<TypedValue>();

        public ResultBuffer() { }

        public ResultBuffer(params TypedValue[] values)
        {
            if (values != null)
                this.values.AddRange(values);
        }

        public void Add(TypedValue value) => values.Add(value);

        public void Add(object value)
        {
            if (value is TypedValue tv)
                values.Add(tv);
        }

        public TypedValue[] AsArray() => values.ToArray();

        public IEnumerator<TypedValue> GetEnumerator() => values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override bool Equals(object obj)
        {
            if (!(obj is ResultBuffer other) || other.values.Count != values.Count)
                return false;
            for (int i = 0; i < values.Count; i++)
                if (!values[i].Equals(other.values[i]))
                    return false;
            return true;
        }

        public override int GetHashCode() => values.Count;

        public override string ToString() => "(" + string.Join(",", values) + ")";
    }
}
