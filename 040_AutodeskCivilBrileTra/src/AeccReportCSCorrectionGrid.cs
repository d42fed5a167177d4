/*
 * A Windows Forms report grid for cross slope correction. It builds correction headers from the
 * report data and fills one grid row per report row with text cells styled by each column's
 * formatter. When the user edits an accepted slope or single cross slope cell, it sends the parsed
 * value to the data source for every selected row. After a successful edit it reformats the
 * dependent relative gradient and lane break slope cells, which it finds by fixed column offsets
 * inside each lane block. Show* properties set column visibility for every lane, and
 * ApplyHeaderSettings replays them after the headers are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Autodesk.Civil.BrileTra
{
    using Autodesk.Civil.BrileTra.View;
    using Autodesk.Civil.BrileTra.ViewModel;
    using Autodesk.Civil.Internal;

    public class AeccReportCSCorrectionGrid : AeccReportGrid
    {
        /// <summary>
        /// Backs SingleCrossSlope and starts false, matching its DefaultValue attribute; each
        /// column flag below starts true, matching theirs.
        /// </summary>
        private bool _useSingleCrossSlope;
        private bool _showExSlope = true;
        private bool _showIdealSlope = true;
        private bool _showSlopeTolerance = true;
        private bool _showDifference = true;
        private bool _showLaneBreak = true;
        private bool _showCorrectedSlope = true;
        private bool _showRelGradient = true;
        private bool _showAcceptedSlope = true;
        private bool _showAcceptedRelGradient = true;
        /// <summary>
        /// Gates only the usage waypoints. While it is true, a call to OnAcceptedSlopeChanged or
        /// OnSingleCrossSlopeChanged skips them, and each of those methods clears it when it
        /// finishes normally.
        /// </summary>
        private bool bInProcessOfSetAcceptSlope = false;
        public AeccReportCSCorrectionGrid()
        {
        }
        
        protected override void InitializeReportHeader()
        {
            // The cast yields null when the data source is not a RegionReportCrossSlopeCorrection,
            // and the headers are built from that result.
            _headers = new AeccReportCSCorrectionHeaders(_dataSource as RegionReportCrossSlopeCorrection);
            _headers.CreateHeaders();
            // Apply the settings to show or hide the headers. 
            ApplyHeaderSettings();
            // With a visible horizontal scroll bar the grid is anchored to all four sides;
            // otherwise it is docked to fill. Both branches set the same header sizing and turn
            // off column auto-generation.
            if (HorizontalScrollBar != null && HorizontalScrollBar.Visible)
            {
                this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // To display the row height correctly.
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                AutoGenerateColumns = false;
            }
            else
            {
                this.Dock = DockStyle.Fill;
                // To display the row height correctly.
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                AutoGenerateColumns = false;
            }
        }

        public override void PopulateDataRows()
        {
            // Detached before Rows.Clear and the cell writes so that loading is not handled as a
            // user edit. It is reattached only at the end, so on the early return below it stays
            // detached.
            CellValueChanged -= AeccReportCSCorrectionGrid_CellValueChanged;
            
            Rows.Clear();

            if (_dataSource == null || _dataSource.ReportRows == null)
            {
                return;
            }

            foreach (var reportRow in _dataSource.ReportRows)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                // A report cell whose column index has no header is not added to the grid row.
                for (int columnIndex = 0; columnIndex < reportRow.Cells.Count; columnIndex++)
                {
                    AeccReportHeader col = _headers.GetColumn(columnIndex);

                    if (col != null)
                    {
                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();

                        col.Formatter.FormatDataGridViewCell(cell, reportRow.Cells[columnIndex].Value, reportRow.Cells[columnIndex].ComparedValue);

                        dataGridViewRow.Cells.Add(cell);
                    }
                }

                Rows.Add(dataGridViewRow);
            }

            // A stale selection would matter, because the edit handler applies a change to every
            // selected row as well as to the edited one.
            ClearSelection();

            CellValueChanged += AeccReportCSCorrectionGrid_CellValueChanged;
        }

        /// <summary>
        /// Builds the edit batch from the edited cell plus the same-column cell of each other
        /// selected row. It then dispatches by column: accepted slope columns go to
        /// OnAcceptedSlopeChanged, the left and right single cross slope columns go to
        /// OnSingleCrossSlopeChanged, and any other column is ignored.
        /// </summary>
        private void AeccReportCSCorrectionGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var row = Rows[e.RowIndex];
            var cell = row.Cells[e.ColumnIndex];

            if (_dataSource != null)
            {
                List<DataGridViewCell> cellsInEdit = new List<DataGridViewCell>();

                cellsInEdit.Add(cell);

                foreach (DataGridViewRow r in SelectedRows)
                {
                    if (r != row)
                    {
                        cellsInEdit.Add(r.Cells[e.ColumnIndex]);
                    }
                }

                // Sorts the batch top to bottom by row index. For example, editing row 5 with rows
                // 2 and 7 also selected gives cells for rows 2, 5 and 7 in that order.
                cellsInEdit.Sort((p, q) => { return p.RowIndex - q.RowIndex; });

                // Negative (-100 or -1) for any column that is not an accepted slope column.
                int laneIndex = GetLaneIndex(e.ColumnIndex);

                if (laneIndex >= 0) // accepted slope changed
                {
                    this.OnAcceptedSlopeChanged(e, cellsInEdit, laneIndex);
                }
                else if (e.ColumnIndex == (_headers as AeccReportCSCorrectionHeaders).LeftLaneSlopeIndex 
                    || e.ColumnIndex == (_headers as AeccReportCSCorrectionHeaders).RightLaneSlopeIndex) // CS Correction.LaneSlope changed
                {
                    this.OnSingleCrossSlopeChanged(e, cellsInEdit);
                }
            }
        }
        /// <summary>
        /// Parses the edited cell's text once and applies that value to every cell in the batch.
        /// For each row it asks the data source to validate and set the accepted slope at that
        /// row's station for this lane. On success it notifies the report UI and reformats the
        /// dependent cells that the data source reported back.
        /// </summary>
        private void OnAcceptedSlopeChanged(
            DataGridViewCellEventArgs e, List<DataGridViewCell> cellsInEdit, int laneIndex)
        {
            if (bInProcessOfSetAcceptSlope == false)
            {
                // Reaches one waypoint per cell in the batch; for example, three selected rows
                // give three hits.
                for (int index = 0; index < cellsInEdit.Count; ++index)
                {
                    var level = new Autodesk.Civil.Internal.AdpWaypoint("CIV3D.RehabCrossSlopeReportOnSetAcceptedSlope");
                    level.reached();
                }
                bInProcessOfSetAcceptSlope = true;
            }

            var row = Rows[e.RowIndex];
            var cell = row.Cells[e.ColumnIndex];

            // The value comes from the event's cell alone, so every selected row receives that
            // same value.
            double? value = _headers.GetColumn(cell.ColumnIndex).Formatter.FromString(cell.FormattedValue as string);

            foreach (var gridCell in cellsInEdit)
            {
                AcceptedCrossSlopeChangeRelatedCells changedCells = new AcceptedCrossSlopeChangeRelatedCells();

                double station = _dataSource.ReportRows[gridCell.RowIndex].station;

                bool isOk = (_dataSource as RegionReportCrossSlopeCorrection).ValidateAndSetAcceptedSlope(
                    station, laneIndex, value, changedCells);

                // The batch cell is reformatted whether or not validation passed, using whatever
                // values the data source left in AcceptedCrossSlopeCell.
                _headers.GetColumn(gridCell.ColumnIndex).Formatter.FormatDataGridViewCell(
                    gridCell, changedCells.AcceptedCrossSlopeCell.CellValue, changedCells.AcceptedCrossSlopeCell.OldCellValue);

                if (isOk)
                {
                    // If no report UI is registered for the current database, the station notice
                    // is skipped but the cell updates below still run.
                    RehabDocsMgr mgr = RehabDocsMgr.Instance();

                    if (mgr.Contains(AeccApi.CurDatabase) && mgr.GetAeccRehabReportUI(AeccApi.CurDatabase) != null)
                    {
                        AeccRehabReportUI reportUI = mgr.GetAeccRehabReportUI(AeccApi.CurDatabase);

                        if (reportUI != null)
                        {
                            reportUI.AcceptedSlopeChangedAtStation(station); 
                        }
                    }
                    
                    // Points row at the current batch row, because the same-row dependent cells
                    // below are looked up in it rather than in the row that raised the event.
                    row = Rows[gridCell.RowIndex];

                    // The distance from an accepted slope column to the accepted relative gradient
                    // column of the same lane, taken from the fixed column order within a lane.
                    int shift = AeccReportCSCorrectionHeaders.LaneColumnAcceptedRelGradient - AeccReportCSCorrectionHeaders.LaneColumnAcceptedSlope;

                    if (changedCells.AcceptedRelGradientCell.CellValue.HasValue)
                    {
                        cell = row.Cells[gridCell.ColumnIndex + shift];
                        _headers.GetColumn(cell.ColumnIndex).Formatter.FormatDataGridViewCell(
                            cell, changedCells.AcceptedRelGradientCell.CellValue.Value, changedCells.AcceptedRelGradientCell.OldCellValue);
                    }

                    // The next row's gradient is written only if that row exists; an edit on the
                    // last row skips it.
                    if (changedCells.AcceptedRelGradientCellNextRow.CellValue.HasValue && (Rows.Count > gridCell.RowIndex + 1))
                    {
                        cell = Rows[gridCell.RowIndex + 1].Cells[gridCell.ColumnIndex + shift];
                        _headers.GetColumn(cell.ColumnIndex).Formatter.FormatDataGridViewCell(
                            cell, changedCells.AcceptedRelGradientCellNextRow.CellValue.Value, changedCells.AcceptedRelGradientCellNextRow.OldCellValue);
                    }

                    // The previous lane break slope sits just before this lane's block. Stepping
                    // back by the accepted slope's position within the lane, plus one, reaches it.
                    // A crown also has the single cross slope columns in between, so the index
                    // moves left by their count as well.
                    if (changedCells.previousLaneBreakSlope != null)
                    {
                        int columnIndex = gridCell.ColumnIndex - (AeccReportCSCorrectionHeaders.LaneColumnAcceptedSlope + 1);
                        if (changedCells.previousLaneBreakSlope.IsCrown)
                        {
                            columnIndex -= AeccReportCSCorrectionHeaders.SingleCrossSlopeColumnsCount;
                        }

                        if (columnIndex >= 0)
                        {
                            cell = row.Cells[columnIndex];
                            _headers.GetColumn(cell.ColumnIndex).Formatter.FormatDataGridViewCell(
                                cell, changedCells.previousLaneBreakSlope.LaneBreakSlopeValue, changedCells.previousLaneBreakSlope.OriginalValue);
                        }
                        else
                        {
                            // Throwing here leaves the handler before the flag reset at the end of
                            // the method.
                            throw new Exception("AeccReportCSCorrectionGrid_CellValueChanged columnIndex < 0");
                        }
                    }

                    if (changedCells.nextLaneBreakSlope != null)
                    {
                        // Moving forward by LaneColumnsCount minus the accepted slope's position
                        // within the lane reaches the first column after this lane's block, which
                        // holds the next lane break slope.
                        int columnIndex = gridCell.ColumnIndex + (AeccReportCSCorrectionHeaders.LaneColumnsCount - AeccReportCSCorrectionHeaders.LaneColumnAcceptedSlope);

                        if (columnIndex >= 0)
                        {
                            cell = row.Cells[columnIndex];
                            _headers.GetColumn(cell.ColumnIndex).Formatter.FormatDataGridViewCell(
                                cell, changedCells.nextLaneBreakSlope.LaneBreakSlopeValue, changedCells.nextLaneBreakSlope.OriginalValue);
                        }
                        else
                        {
                            throw new Exception("AeccReportCSCorrectionGrid_CellValueChanged columnIndex < 0");
                        }
                    }
                }
            }

            // Cleared once the whole batch is done, so the next edit reaches its waypoints again.
            bInProcessOfSetAcceptSlope = false;
        }

        /// <summary>
        /// Follows the accepted slope path for the left or right single cross slope column, using
        /// the data source's overload that takes a left/right flag. On success it reformats the
        /// gradient cell to the right and the lane break slope column. No report UI notice is sent.
        /// </summary>
        private void OnSingleCrossSlopeChanged(
            DataGridViewCellEventArgs e, List<DataGridViewCell> cellsInEdit)
        {
            if (bInProcessOfSetAcceptSlope == false)
            {
                for (int index = 0; index < cellsInEdit.Count; ++index)
                {
                    var level = new Autodesk.Civil.Internal.AdpWaypoint("CIV3D.RehabCrossSlopeReportOnSetAcceptedSlope");
                    level.reached();
                }
                bInProcessOfSetAcceptSlope = true;
            }

            var row = Rows[e.RowIndex];
            var cell = row.Cells[e.ColumnIndex];

            double? value = _headers.GetColumn(cell.ColumnIndex).Formatter.FromString(cell.FormattedValue as string);

            var singleCrossSlopeHeader = _headers as AeccReportCSCorrectionHeaders;

            if (singleCrossSlopeHeader == null)
            {
                return;
            }

            // Any column other than the left one is treated as the right one; the handler calls
            // this method only for those two columns.
            bool isLeft = (e.ColumnIndex == singleCrossSlopeHeader.LeftLaneSlopeIndex);

            foreach (var gridCell in cellsInEdit)
            {
                AcceptedSingleCrossSlopeChangeRelatedCells changedCells = new AcceptedSingleCrossSlopeChangeRelatedCells();

                double station = _dataSource.ReportRows[gridCell.RowIndex].station;

                bool isOk = (_dataSource as RegionReportCrossSlopeCorrection).ValidateAndSetAcceptedSlope(
                    station, value, isLeft, changedCells);

                _headers.GetColumn(gridCell.ColumnIndex).Formatter.FormatDataGridViewCell(
                    gridCell, changedCells.LaneCrossSlopeCell.CellValue, changedCells.LaneCrossSlopeCell.OldCellValue);

                if (isOk)
                {
                    row = Rows[gridCell.RowIndex];

                    // The relative gradient for a single cross slope column is the column directly
                    // to its right.
                    int columnIndex = gridCell.ColumnIndex + 1;

                    if (changedCells.LaneRelGradientCell.CellValue.HasValue)
                    {
                        cell = row.Cells[columnIndex];
                        _headers.GetColumn(cell.ColumnIndex).Formatter.FormatDataGridViewCell(
                            cell, changedCells.LaneRelGradientCell.CellValue, changedCells.LaneRelGradientCell.OldCellValue);
                    }

                    // The next row is skipped when it is itself in the batch, because its own pass
                    // later in the top-to-bottom loop rewrites that gradient cell.
                    if (changedCells.LaneRelGradientCellNextRow.CellValue.HasValue 
                        && (Rows.Count > gridCell.RowIndex + 1)
                        && cellsInEdit.Find(p => p.RowIndex == gridCell.RowIndex + 1) == null)
                    {
                        cell = Rows[gridCell.RowIndex + 1].Cells[columnIndex];
                        _headers.GetColumn(cell.ColumnIndex).Formatter.FormatDataGridViewCell(
                            cell, changedCells.LaneRelGradientCellNextRow.CellValue, changedCells.LaneRelGradientCellNextRow.OldCellValue);
                    }

                    // Adds SingleCrossSlopeLaneBreakSlope minus the edited side's position, so
                    // edits in the left column and the right column both land on the same lane
                    // break slope column.
                    int laneBreakSlopeColumnIndex = gridCell.ColumnIndex;

                    if (changedCells.LaneBreakSlopeCell != null)
                    {
                        if (isLeft)
                        {
                            laneBreakSlopeColumnIndex += AeccReportCSCorrectionHeaders.SingleCrossSlopeLaneBreakSlope -
                                                         AeccReportCSCorrectionHeaders.SingleCrossSlopeLeftCS;
                        }
                        else
                        {
                            laneBreakSlopeColumnIndex += AeccReportCSCorrectionHeaders.SingleCrossSlopeLaneBreakSlope -
                                                         AeccReportCSCorrectionHeaders.SingleCrossSlopeRightCS;
                        }

                        if (laneBreakSlopeColumnIndex >= 0)
                        {
                            cell = row.Cells[laneBreakSlopeColumnIndex];
                            _headers.GetColumn(cell.ColumnIndex).Formatter.FormatDataGridViewCell(
                                cell, changedCells.LaneBreakSlopeCell.CellValue, changedCells.LaneBreakSlopeCell.OldCellValue);
                        }
                        else
                        {
                            throw new Exception("AeccReportCSCorrectionGrid_CellValueChanged columnIndex < 0");
                        }
                    }
                }
            }

            bInProcessOfSetAcceptSlope = false;
        }

        /// <summary>
        /// Looks up the lane index in the headers' map from accepted slope columns to lanes.
        /// Returns -100 when correction headers exist but the column is not in the map, and -1 when
        /// there are no correction headers. The edit handler treats any negative value as no lane.
        /// </summary>
        public int GetLaneIndex(int columnIndex)
        {
            if (_headers != null)
            {
                var csHeader = _headers as AeccReportCSCorrectionHeaders;

                if (csHeader != null)
                {
                    if (csHeader._acceptedSlopeColumnIndexToLaneIndex.ContainsKey(columnIndex))
                    {
                        return csHeader._acceptedSlopeColumnIndexToLaneIndex[columnIndex];
                    }
                    else
                    {
                        return -100;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// The attribute gives true as the default, matching the field's starting value.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowExSlope 
        { 
            get { return _showExSlope; }
            set
            {
                // Each column setter stores its flag, then applies it to that column position in
                // every lane through ShowOrHideHeader.
                _showExSlope = value;
                ShowOrHideHeader(value, AeccReportCSCorrectionHeaders.LaneColumnExSlope);
            }
        }

        [DefaultValue(true)]
        public bool ShowIdealSlope
        {
            get { return _showIdealSlope; }
            set
            {
                _showIdealSlope = value;
                ShowOrHideHeader(value, AeccReportCSCorrectionHeaders.LaneColumnIdealSlope);
            }
        }

        [DefaultValue(true)]
        public bool ShowSlopeTolerance
        {
            get { return _showSlopeTolerance; }
            set
            {
                _showSlopeTolerance = value;
                ShowOrHideHeader(value, AeccReportCSCorrectionHeaders.LaneColumnSlopeTolerance);
            }
        }

        /// <summary>
        /// Sets the visibility of one column position in every lane. The index starts at the
        /// position plus one and advances by LaneColumnsCount per lane, with one extra column
        /// between lanes. For example, with position p, lane 0 uses index p+1 and lane 1 uses
        /// p+1+LaneColumnsCount+1. A column is shown only if its lane is displayed and show is
        /// true.
        /// </summary>
        private void ShowOrHideHeader(bool show, int headerColumnIndexInLane)
        {
            var header = _headers as AeccReportCSCorrectionHeaders;
            int index = headerColumnIndexInLane + 1;

            for (int i = 0; i < header.LeftLanes; ++i)
            {
                if (i > 0)
                {
                    index += 1;
                }

                if (header.DisplayedLanes[i] && show)
                {
                    _headers.Headers[index].Visible = true;
                }
                else
                {
                    _headers.Headers[index].Visible = false;
                }

                index += AeccReportCSCorrectionHeaders.LaneColumnsCount;
            }

            // Skips the single cross slope block between the left and right lanes. Because i
            // continues from LeftLanes, the first right lane also takes the extra step unless
            // there are no left lanes.
            index += AeccReportCSCorrectionHeaders.SingleCrossSlopeColumnsCount;
            
            for (int i = header.LeftLanes; i < header.LeftLanes + header.RightLanes; ++i)
            {
                if (i > 0)
                {
                    index += 1;
                }

                if (header.DisplayedLanes[i] && show)
                {
                    _headers.Headers[index].Visible = true;
                }
                else
                {
                    _headers.Headers[index].Visible = false;
                }

                index += AeccReportCSCorrectionHeaders.LaneColumnsCount;
            }
        }

        [DefaultValue(true)]
        public bool ShowDifference
        {
            get { return _showDifference; }
            set
            {
                _showDifference = value;
                ShowOrHideHeader(value, AeccReportCSCorrectionHeaders.LaneColumnDifference);
            }
        }

        [DefaultValue(true)]
        public bool ShowLaneBreak
        {
            get
            {
                // Reports false whenever the headers have no lane break slope columns, regardless
                // of the stored flag.
                if ((_headers as AeccReportCSCorrectionHeaders).LaneBreakSlopeColumns.Count < 1)
                {
                    return false;
                }

                return _showLaneBreak;
            }

            set
            {
                _showLaneBreak = value;

                var cSCorrectionheaders = _headers as AeccReportCSCorrectionHeaders;

                if (cSCorrectionheaders != null)
                {
                    // Lane break slope visibility is handed to the headers rather than set column
                    // by column through ShowOrHideHeader.
                    cSCorrectionheaders.ShowLaneBreakSlope = value;
                }
            }
        }

        [DefaultValue(true)]
        public bool ShowCorrectedSlope
        {
            get { return _showCorrectedSlope; }
            set
            {
                _showCorrectedSlope = value;
                ShowOrHideHeader(value, AeccReportCSCorrectionHeaders.LaneColumnCorrectedSlope);
            }
        }

        [DefaultValue(true)]
        public bool ShowRelGradient
        {
            get { return _showRelGradient; }
            set
            {
                _showRelGradient = value;
                ShowOrHideHeader(value, AeccReportCSCorrectionHeaders.LaneColumnRelGradient);
            }
        }

        [DefaultValue(true)]
        public bool ShowAcceptedSlope
        {
            get { return _showAcceptedSlope; }
            set
            {
                _showAcceptedSlope = value;
                ShowOrHideHeader(value, AeccReportCSCorrectionHeaders.LaneColumnAcceptedSlope);
            }
        }

        [DefaultValue(true)]
        public bool ShowAcceptedRelGradient
        {
            get { return _showAcceptedRelGradient; }
            set
            {
                _showAcceptedRelGradient = value;
                ShowOrHideHeader(value, AeccReportCSCorrectionHeaders.LaneColumnAcceptedRelGradient);
            }
        }

        [DefaultValue(false)]
        public bool SingleCrossSlope
        {
            get { return _useSingleCrossSlope; }
            set
            {
                // Pushes the mode to the headers and to the data source, each only when it has the
                // cross slope correction type.
                _useSingleCrossSlope = value;
                var headers = _headers as AeccReportCSCorrectionHeaders;

                if (headers != null)
                {
                    headers.SingleCrossSlope = value;
                }

                var csCorrectionRegionReportData = _dataSource as RegionReportCrossSlopeCorrection;
                if (csCorrectionRegionReportData != null)
                {
                    csCorrectionRegionReportData.SingleCrossSlope = value;
                }
            }
        }
        
        /// <summary>
        /// Shows or hides a whole lane through the headers. When showing it, each column whose flag
        /// is off is hidden again in that lane so the lane matches the grid-wide column settings.
        /// Hiding needs no follow-up.
        /// </summary>
        public void ShowLane(int lane, bool displayed)
        {
            var header = _headers as AeccReportCSCorrectionHeaders;
            
            header.ShowLane(lane, displayed);

            if (!_showExSlope && displayed)
            {
                header.ShowLaneColumn(lane, AeccReportCSCorrectionHeaders.LaneColumnExSlope, _showExSlope);
            }

            if (!_showIdealSlope && displayed)
            {
                header.ShowLaneColumn(lane, AeccReportCSCorrectionHeaders.LaneColumnIdealSlope, _showIdealSlope);
            }

            if (!_showSlopeTolerance && displayed)
            {
                header.ShowLaneColumn(lane, AeccReportCSCorrectionHeaders.LaneColumnSlopeTolerance, _showSlopeTolerance);
            }

            if (!_showDifference && displayed)
            {
                header.ShowLaneColumn(lane, AeccReportCSCorrectionHeaders.LaneColumnDifference, _showDifference);
            }

            if (!_showCorrectedSlope && displayed)
            {
                header.ShowLaneColumn(lane, AeccReportCSCorrectionHeaders.LaneColumnCorrectedSlope, _showCorrectedSlope);
            }
            
            if (!_showRelGradient && displayed)
            {
                header.ShowLaneColumn(lane, AeccReportCSCorrectionHeaders.LaneColumnRelGradient, _showRelGradient);
            }

            if (!_showAcceptedSlope && displayed)
            {
                header.ShowLaneColumn(lane, AeccReportCSCorrectionHeaders.LaneColumnAcceptedSlope, _showAcceptedSlope);
            }

            if (!_showAcceptedRelGradient && displayed)
            {
                header.ShowLaneColumn(lane, AeccReportCSCorrectionHeaders.LaneColumnAcceptedRelGradient, _showAcceptedRelGradient);
            }
        }

        protected void ApplyHeaderSettings()
        {
            // Show hide all the columns uisng the flags. 
            this.ShowExSlope = this.ShowExSlope;
            // Each property is assigned to itself so that its setter runs again against the newly
            // built headers.
            this.ShowIdealSlope = this.ShowIdealSlope;
            this.ShowSlopeTolerance = this.ShowSlopeTolerance;
            this.ShowDifference = this.ShowDifference;
            // The ShowLaneBreak getter reports false when there are no lane break slope columns.
            // The stored flag is saved and restored around the reassignment so that this does not
            // overwrite the user's choice.
            bool showLaneBreak = _showLaneBreak;
            this.ShowLaneBreak = this.ShowLaneBreak;
            _showLaneBreak = showLaneBreak;
            this.ShowCorrectedSlope = this.ShowCorrectedSlope;
            this.ShowRelGradient = this.ShowRelGradient;
            this.ShowAcceptedSlope = this.ShowAcceptedSlope;
            this.ShowAcceptedRelGradient = this.ShowAcceptedRelGradient;
            this.SingleCrossSlope = this.SingleCrossSlope;
        }

        /// <summary>
        /// Resets the range of every relative gradient and lane break slope formatter to the
        /// current maximums from Utils. The cells themselves are not reformatted here.
        /// </summary>
        internal void UpdateRelGradientAndLaneBreakSlopeColumns()
        {
            var csHeader = _headers as AeccReportCSCorrectionHeaders;

            int index = -1;

            foreach (var header in csHeader.Headers)
            {
                ++index;

                AeccReportRelGradientCellFormatter relGradientFormatter = 
                    header.Formatter as AeccReportRelGradientCellFormatter;
                
                if (relGradientFormatter != null)
                {
                    relGradientFormatter.ResetRangeValue(Utils.MaxRelGradientValue);
                }

                AeccReportLaneBreakSlopeCellFormatter laneBreakSlopeFormatter = 
                    header.Formatter as AeccReportLaneBreakSlopeCellFormatter;
                
                if (laneBreakSlopeFormatter != null)
                {
                    laneBreakSlopeFormatter.ResetRangeValue(Utils.MaxLaneBreakSlopeValue);
                }
            }
        }

        /// <summary>
        /// Shows only the rows whose station the data reports as in range. Grid rows and
        /// SlopeCorrections must match one to one by index, so a count mismatch throws before any
        /// row changes.
        /// </summary>
        internal void SetRowsVisiability(RegionReportCrossSlopeCorrection crossSlopeCorrectionRegionReportData)
        {
            if (crossSlopeCorrectionRegionReportData.SlopeCorrections.Count != Rows.Count)
            {
                throw new Exception("Rows UI/Data counts are not aligned.");
            }

            for (int index = 0; index < Rows.Count; ++ index)
            {
                try
                {
                    this.Rows[index].Visible =
                        crossSlopeCorrectionRegionReportData.StationInRange(crossSlopeCorrectionRegionReportData.SlopeCorrections[index].Station);
                }
                catch(Exception ex)
                {
                    // A failure on one row is logged and the loop moves on, so the other rows
                    // still get their visibility set.
                    Utils.WriteExceptionLog("SetRowsVisiability", ex);
                }
            }
        }
    }
}
