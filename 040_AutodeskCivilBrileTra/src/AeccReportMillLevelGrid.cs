/*
 * Fills a mill-and-level report grid from a RegionReportMillandLevel data source and keeps it in
 * step with later edits. PopulateDataRows rebuilds every row: a formatted station cell, then empty
 * cells sized from the header lists. FillDataGridViewRow fills those cells with sampled offset
 * values tinted by a heat map, and with edge and high/low point pairs coloured red and blue.
 * UpdateDataGridViewRowAtStation repaints one existing row the same way, and
 * AcceptedSlopeChangedAtStation calls it after changing the data. Grid rows and data rows are
 * paired by index, so later calls read the same list the grid was built from.
 */
using Autodesk.Civil.BrileTra.ViewModel;
using Autodesk.Civil.Rehab;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms; 

namespace Autodesk.Civil.BrileTra
{
    public class AeccReportMillLevelGrid : AeccReportGrid
    {
        public AeccReportMillLevelGrid() : base()
        {
        }

        protected override void InitializeReportHeader()
        {
            // Builds the column headers from the region report's header lists; PopulateDataRows
            // later reads column 0 of this set for its station formatter.
            _headers = new AeccReportMLHeaders(_dataSource as RegionReportMillandLevel);
            _headers.CreateHeaders();
        }
        /// <summary>
        /// Finds the first grid row whose first cell parses as a station equal to the given one and
        /// refills it from the data row at the same index; if nothing matches, no row changes.
        /// </summary>
        public void UpdateDataGridViewRowAtStation(double station)
        {
            foreach (DataGridViewRow row in Rows)
            {
                string value = row.Cells[0].Value.ToString();
                double dStation = 0;
                // Cell 0 holds formatted station text, so it is parsed back to a number; rows
                // whose text does not parse are passed over.
                if (AeccRehabUtils.ParseStationRehab(value, out dStation) && station.EqualTo(dStation))
                {
                    int rowIndex = Rows.IndexOf(row);
                    RegionReportMillandLevel regionReport = _dataSource as RegionReportMillandLevel;
                    // Relies on grid rows being in the same order as regionReport.Rows, which
                    // PopulateDataRows sets up by adding them in that order.
                    RehabReportRegionMillandLevelRowData rowData = regionReport.Rows[rowIndex];
                    RegionReportMLHeaderDataList regionHeader = regionReport.RegionHeader;
                    List<MLHeaderColumnData> offsetSampleList = regionHeader.ReportOffsetSamplingList;
                    int leftEdgePointsCount = regionReport.RegionHeader.ReportEdgePointsList.Count(p => p.Side == LaneSideType.LeftSide);// the left edge points
                    int controlPointsCount = offsetSampleList.Count;
                    int controParameterCount = regionHeader.ReportHLPointsList.Count;
                    int leftControParameterCount = regionHeader.ReportHLPointsList.Count(p => p.Side == LaneSideType.LeftSide);// the left High Low parameters

                    int maxColorRanges = Properties.Settings.Default.NumOfColorRanges;
                    AeccMLHeatMapManager heatMapManager = new AeccMLHeatMapManager();
                    // The colour bands are rebuilt from the report's current MaxCut and MaxFill,
                    // so a changed cut/fill range shows in the refreshed row.
                    heatMapManager.ColorSamples = View.AeccRehabColorRange.GetColorSamples(regionReport.MaxCut, regionReport.MaxFill, maxColorRanges);
                    heatMapManager.DefaultColor = this.BackgroundColor;
                    // The fourth and fifth counts arrive in FillDataGridViewRow's
                    // sampleOffsetNumber and controlPointsCount parameters, carrying the sampled
                    // offset count and the total high/low point count.
                    FillDataGridViewRow(regionHeader, offsetSampleList, heatMapManager, rowData, row, leftEdgePointsCount, controlPointsCount, controParameterCount, leftControParameterCount);
                    
                    // Only the first matching row is refreshed.
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuilds all rows from the region report; with no report or no data rows it returns
        /// before Rows.Clear, leaving the current grid rows in place.
        /// </summary>
        public override void PopulateDataRows()
        {
            RegionReportMillandLevel regionReport = _dataSource as RegionReportMillandLevel;
            if (regionReport == null || regionReport.Rows.Count == 0) { return; }
            Rows.Clear();
            RegionReportMLHeaderDataList regionHeader = regionReport.RegionHeader;
            List<MLHeaderColumnData> offsetSampleList = regionHeader.ReportOffsetSamplingList;
            // Falls back to 5 colour ranges when the settings object is null; GetColorSamples
            // gives null when either limit is NaN and an empty list for a count of 0 or less.
            int maxColorRanges = Properties.Settings.Default?.NumOfColorRanges ?? 5;
            AeccMLHeatMapManager heatMapManager = new AeccMLHeatMapManager();
            heatMapManager.ColorSamples = View.AeccRehabColorRange.GetColorSamples(regionReport.MaxCut, regionReport.MaxFill, maxColorRanges);
            heatMapManager.DefaultColor = this.BackgroundColor;
            foreach (RehabReportRegionMillandLevelRowData rowData in regionReport.Rows)
            {
                // If the header set has no station column, every data row is skipped and the grid
                // stays empty.
                AeccReportHeader h = _headers.GetColumn(0); //the Station column
                if (h != null)
                {
                    DataGridViewRow r = new DataGridViewRow();
                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                    h.Formatter.FormatDataGridViewCell(cell1, rowData.Station);
                    r.Cells.Add(cell1);

                    int edgePointsCount = regionReport.RegionHeader.ReportEdgePointsList.Count;
                    int leftEdgePointsCount = regionReport.RegionHeader.ReportEdgePointsList.Count(p => p.Side == LaneSideType.LeftSide);// the left edge points
                    int controlPointsCount = offsetSampleList.Count;
                    int controParameterCount = regionHeader.ReportHLPointsList.Count;
                    int leftControParameterCount = regionHeader.ReportHLPointsList.Count(p => p.Side == LaneSideType.LeftSide);// the left High Low parameters

                    // Each edge and high/low point takes two cells (offset, elevation) and each
                    // sampled offset one, after the station cell. Example: 2 edge points, 2
                    // high/low points and 3 samples give 2*(2+2)+3 = 11 cells, 12 with the
                    // station.
                    int cols = 2 * (edgePointsCount + controParameterCount) + controlPointsCount;
                    for (int colIdx = 0; colIdx < cols; colIdx++)
                    {
                        if (h != null)
                        {
                            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                            r.Cells.Add(cell);
                        }
                    }
                    // The cells must exist first, because FillDataGridViewRow writes into
                    // row.Cells by index.
                    FillDataGridViewRow(regionHeader, offsetSampleList, heatMapManager, rowData, r, leftEdgePointsCount, controlPointsCount, controParameterCount, leftControParameterCount);
                    Rows.Add(r);
                }
            }
            ClearSelection();
        }
        
        /// <summary>
        /// Writes one data row into cells laid out as station, left edge pairs, left high/low
        /// pairs, sampled offsets, right high/low pairs, right edge pairs. The sample loop fills
        /// the middle block, and each FillInRowCellsValue call places one point list and side into
        /// its block.
        /// </summary>
        private void FillDataGridViewRow(RegionReportMLHeaderDataList regionHeader, 
                                        List<MLHeaderColumnData> offsetSampleList, AeccMLHeatMapManager heatMapManager,
                                        RehabReportRegionMillandLevelRowData br, DataGridViewRow row, 
                                        int leftEdgePointsCount, int sampleOffsetNumber, int controlPointsCount, int leftControlPointsCount)
        {
            int sampleIndex = 0;
            foreach (double offset in br.MillOrLevelPointsRowData.Keys)
            {
                // Only the output index of the offset within the sampling list is used; the return
                // value is ignored.
                regionHeader.GetIndexOfSamplePointList(offsetSampleList, offset, out sampleIndex);
                MillandLevelReportPoint cellData = null;
                if (br.MillOrLevelPointsRowData.TryGetValue(offset, out cellData) && cellData != null)
                {
                    // Skips the left edge and left high/low pairs, and the +1 below skips the
                    // station cell. Example: 1 left edge point, 1 left high/low point and sample
                    // index 0 write to cell 0 + 4 + 1 = 5.
                    sampleIndex += (leftEdgePointsCount + leftControlPointsCount) * 2;
                    row.Cells[sampleIndex + 1].Value = cellData.ToString();
                    // The background comes from the heat map band holding the point's elevation
                    // difference, while the text is the point's ToString.
                    row.Cells[sampleIndex + 1].Style.BackColor = heatMapManager.GetColor(cellData.DeltaElevation);
                }
            }
            FillInRowCellsValue(row, br.EdgePointsData, leftEdgePointsCount, leftControlPointsCount, controlPointsCount, sampleOffsetNumber, LaneSideType.LeftSide);
            FillInRowCellsValue(row, br.EdgePointsData, leftEdgePointsCount, leftControlPointsCount, controlPointsCount, sampleOffsetNumber, LaneSideType.RightSide);
            FillInRowCellsValue(row, br.ControlPointsData, leftEdgePointsCount, leftControlPointsCount, controlPointsCount, sampleOffsetNumber, LaneSideType.LeftSide);
            FillInRowCellsValue(row, br.ControlPointsData, leftEdgePointsCount, leftControlPointsCount, controlPointsCount, sampleOffsetNumber, LaneSideType.RightSide);
        }

        /// <summary>
        /// Writes each point on the given side into an offset/elevation cell pair. pointsIndex2
        /// counts only points on that side, so it is the point's position within its own block, and
        /// +1/+2 skip the station cell. Example: 1 left edge point, 2 high/low points (1 left) and
        /// 3 samples. The first right high/low point starts at 3 + 2 + 2 = 7 (cells 8 and 9), and
        /// the first right edge point at 2 + 4 + 3 = 9 (cells 10 and 11).
        /// </summary>
        private void FillInRowCellsValue(DataGridViewRow row, List<MillandLevelReportPoint> points, 
            int leftEdgePointsCount, int leftControlPointsCount, int controlPointsCount, int samplePointsCount, 
            LaneSideType side)
        {
            int pointsIndex2 = 0;
            foreach (MillandLevelReportPoint ep in points)
            {
                if (ep.Side == side)
                {
                    if (pointsIndex2 < points.Count)
                    {
                        int cellStartIndex = 0;
                        if (ep.Type == MLReportCellDataType.EdgePoint && ep.Side == LaneSideType.LeftSide)
                            cellStartIndex = 2 * pointsIndex2;
                        else if (ep.Type == MLReportCellDataType.EdgePoint && ep.Side == LaneSideType.RightSide)
                            cellStartIndex = 2 * pointsIndex2 + 2 * leftEdgePointsCount + 2 * controlPointsCount + samplePointsCount;
                        else if (ep.Type == MLReportCellDataType.HighLowPoint && ep.Side == LaneSideType.LeftSide)
                            cellStartIndex = 2 * pointsIndex2 + 2 * leftEdgePointsCount;
                        else if (ep.Type == MLReportCellDataType.HighLowPoint && ep.Side == LaneSideType.RightSide)
                            cellStartIndex = 2 * pointsIndex2 + samplePointsCount + 2 * leftEdgePointsCount + 2 * leftControlPointsCount;
                        row.Cells[cellStartIndex + 1].Value = ep.OffsetString();
                        row.Cells[cellStartIndex + 2].Value = ep.UICellElevationString();

                        // Edge points get red text and high/low points blue; any other type keeps
                        // the default colour.
                        if (ep.Type == MLReportCellDataType.EdgePoint)
                        {
                            row.Cells[cellStartIndex + 1].Style.ForeColor = Color.Red;
                            row.Cells[cellStartIndex + 2].Style.ForeColor = Color.Red;
                        }
                        else if (ep.Type == MLReportCellDataType.HighLowPoint)
                        {
                            row.Cells[cellStartIndex + 1].Style.ForeColor = Color.Blue;
                            row.Cells[cellStartIndex + 2].Style.ForeColor = Color.Blue;
                        }
                    }
                    pointsIndex2++;
                }
             }           
        }
        
        /// <summary>
        /// Shows only rows whose station the data reports as in range. A count mismatch throws
        /// before any row changes, and a failure on one row is logged while the loop goes on with
        /// the next.
        /// </summary>
        internal void SetRowsVisiability(RegionReportMillandLevel millAndLevelRegionReportData)
        {
            if (millAndLevelRegionReportData.Rows.Count != Rows.Count) throw new Exception("Rows UI/Data counts are not aligned.");
            //set data row's visibility in the grid
            for (int rowIndex = 0; rowIndex < Rows.Count; rowIndex++)
            {
                try
                {
                    double station = millAndLevelRegionReportData.Rows[rowIndex].Station;
                    Rows[rowIndex].Visible = millAndLevelRegionReportData.StationInRange(station);
                }
                catch (Exception e)
                {
                    Utils.WriteExceptionLog("SetRowsVisiability", e);
                }
            }
        }
        
        internal void AcceptedSlopeChangedAtStation(double station)
        {
            RegionReportMillandLevel millAndLevelRegionReportData = _dataSource as RegionReportMillandLevel;
            // The data is updated first because UpdateDataGridViewRowAtStation reads the data row
            // back to repaint the grid row.
            millAndLevelRegionReportData.AcceptedSlopeChangedAtStation(station);
            this.UpdateDataGridViewRowAtStation(station);
        }
    }
}
