/*
 * Plain holders for the new and old values of grid cells affected by one slope edit. The grid's
 * edit handler passes a fresh instance to the data source's validation call, then reads these
 * fields back to reformat each matching cell.
 */
using System;

namespace Autodesk.Civil.BrileTra
{
    public class ChangedCell
    {
        public string Msg = String.Empty;
        public double? CellValue = null;
        public double? OldCellValue = null;
    }

    public class AcceptedCrossSlopeChangeRelatedCells
    {
        public ChangedCell AcceptedCrossSlopeCell = new ChangedCell();
        public ChangedCell AcceptedRelGradientCell = new ChangedCell();
        public ChangedCell AcceptedRelGradientCellNextRow = new ChangedCell();
        public Autodesk.Civil.BrileTra.ViewModel.LaneBreakSlope previousLaneBreakSlope = null;
        public Autodesk.Civil.BrileTra.ViewModel.LaneBreakSlope nextLaneBreakSlope = null;
    }
    
    public class AcceptedSingleCrossSlopeChangeRelatedCells
    {
        public ChangedCell LaneCrossSlopeCell = new ChangedCell();
        public ChangedCell LaneRelGradientCell = new ChangedCell();
        public ChangedCell LaneRelGradientCellNextRow = new ChangedCell();
        /// <summary>
        /// Starts null, unlike the cells above, and the grid handler updates the lane break slope
        /// column only when this has been set.
        /// </summary>
        public ChangedCell LaneBreakSlopeCell = null;
        public ChangedCell LaneBreakSlopeCellNextRow = null;
    }
}
