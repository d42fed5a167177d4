// Stand-in for the civil layer: the cells of a grid surface, row by row from the lower left.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class GridSurfaceCellCollection : IEnumerable<GridSurfaceCell>
    {
        private readonly List<GridSurfaceCell> cells;

        internal GridSurfaceCellCollection(List<GridSurfaceCell> cells)
        {
            this.cells = cells;
        }

        public int Count => cells.Count;

        public GridSurfaceCell this[int index] => cells[index];

        public IEnumerator<GridSurfaceCell> GetEnumerator() => cells.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
