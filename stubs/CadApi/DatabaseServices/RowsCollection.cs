// Stand-in for the host CAD program's API: the rows of a table.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class RowsCollection : IEnumerable<Row>
    {
        private readonly List<Row> rows;

        internal RowsCollection(List<Row> rows)
        {
            this.rows = rows;
        }

        public int Count => rows.Count;

        public Row this[int index] => rows[index];

        public IEnumerator<Row> GetEnumerator() => rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
