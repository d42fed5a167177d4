using System.Collections.Generic;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>One report row: its station and its cells in column order, the station cell first.</summary>
    public class BaseRow
    {
        public double station;

        public List<CellData> Cells { get; } = new List<CellData>();
    }
}
