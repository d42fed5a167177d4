// Stand-in for the ComponentOne FlexGrid library: the row/column event arguments.
using System;

namespace C1.Win.C1FlexGrid
{
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }
}
