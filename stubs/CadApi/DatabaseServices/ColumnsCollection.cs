// Stand-in for the host CAD program's API: the columns of a table.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class ColumnsCollection : IEnumerable<Column>
    {
        private readonly List<Column> columns;

        internal ColumnsCollection(List<Column> columns)
        {
            this.columns = columns;
        }

        public int Count => columns.Count;

        public Column this[int index] => columns[index];

        public IEnumerator<Column> GetEnumerator() => columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
