/*
 * Builds the two-row column headers for a mill-and-level region report: a station column, then an
 * offset and depth column pair for each left edge point and each left control point, one elevation
 * column per offset sampling, then column pairs for right control points and right edge points.
 * CreateHeaders adds the columns in that left-to-right order. CreatePointsHeaders computes each
 * pair's starting column index so that its span title sits over the columns just added. The index
 * arithmetic depends on that order and on the station column occupying index 0.
 */
using System;
using Autodesk.Civil.BrileTra.ViewModel;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Civil.BrileTra.Properties;

namespace Autodesk.Civil.BrileTra
{
    public class AeccReportMLHeaders : AeccReportHeaders
    {
        private RegionReportMillandLevel _model;

        public AeccReportMLHeaders(RegionReportMillandLevel dataSource)
        {
            _model = dataSource;
        }

        public override void CreateHeaders()
        {
            // With no model or no rows, Headers is left unchanged.
            if (_model == null || (_model.Rows.Count == 0))
            {
                return;
            }

            AeccReportHeader stationHeader = new AeccReportHeader {HeaderText = Resources.Station};
            stationHeader.Formatter = new AeccReportStationCellFormatter();
            Headers.Add(stationHeader);

            var edgePoints = _model.RegionHeader.ReportEdgePointsList;
            var controlPoints = _model.RegionHeader.ReportHLPointsList;

            // These counts feed the column-index arithmetic in CreatePointsHeaders and the span
            // for the sampling block.
            var leftEdgePointsCount = edgePoints.Count(p => p.Side == LaneSideType.LeftSide);
            var leftControlPointsCount = controlPoints.Count(p => p.Side == LaneSideType.LeftSide);
            var controlPointsCount = controlPoints.Count;

            CreatePointsHeaders(edgePoints, LaneSideType.LeftSide, leftEdgePointsCount, leftControlPointsCount, controlPointsCount);
            CreatePointsHeaders(controlPoints, LaneSideType.LeftSide, leftEdgePointsCount, leftControlPointsCount, controlPointsCount);

            foreach (MLHeaderColumnData sampling in _model.RegionHeader.ReportOffsetSamplingList)
            {
                AeccReportHeader samplingHeader = new AeccReportHeader {HeaderText = sampling.ToString()};
                samplingHeader.Formatter = new AeccReportElevationCellFormatter(Resources.Format);
                Headers.Add(samplingHeader);
            }

            // The sampling span starts after the station column and every left-side column pair.
            // For example, with 2 left edge points and 1 left control point it starts at 2*(1+2)+1
            // = 7.
            AddSpanColumn(2*(leftControlPointsCount + leftEdgePointsCount)+1, 
                 _model.RegionHeader.ReportOffsetSamplingList.Count, Resources.SpanInfoTitle);

            CreatePointsHeaders(controlPoints, LaneSideType.RightSide, leftEdgePointsCount, leftControlPointsCount, controlPointsCount);
            CreatePointsHeaders(edgePoints, LaneSideType.RightSide, leftEdgePointsCount, leftControlPointsCount, controlPointsCount);
        }

        /// <summary>
        /// Only points whose Side matches are handled, and i counts just those, so a point's
        /// position among same-side points of the same list decides its columns.
        /// </summary>
        private void CreatePointsHeaders(List<MLHeaderColumnData> points, LaneSideType side, int leftEdgePointsCount, int leftControlPointsCount,  int controlPointsCount)
        {
            int i = 0;
            foreach (MLHeaderColumnData t in points)
            {
                if (t.Side == side)
                {
                    CreatePointHeaders();

                    string format = "";

                    if (t.Type == MLHeaderColumnDataType.EdgePoint)
                    {
                        format = Resources.EdgePoint;
                    }

                    if (t.Type == MLHeaderColumnDataType.HighLowPoint)
                    {
                        format = Resources.ControlPoint;
                    }

                    int offset = 0;
                    if (side == LaneSideType.LeftSide && t.Type == MLHeaderColumnDataType.EdgePoint)
                    {
                        // With left edge points, the pairs start right after the station column:
                        // 1, 3, 5 and so on.
                        offset = 2*i+1;
                    }
                    else if (side == LaneSideType.RightSide && t.Type == MLHeaderColumnDataType.EdgePoint)
                    {
                        // Right edge pairs come after all control point pairs on both sides. With
                        // 2 left edge points, 2 control points in total and 3 samplings, the first
                        // starts at 0+4+4+1+3 = 12.
                        offset = 2*i + 2*leftEdgePointsCount + 2*controlPointsCount + 1 + _model.RegionHeader.ReportOffsetSamplingList.Count;
                    }
                    else if (side == LaneSideType.LeftSide && t.Type == MLHeaderColumnDataType.HighLowPoint)
                    {
                        offset = 2 * i + 2 * leftEdgePointsCount + 1;
                    }
                    else if (side == LaneSideType.RightSide && t.Type == MLHeaderColumnDataType.HighLowPoint)
                    {
                        // With 2 left edge points, 1 left control point and 3 samplings, the first
                        // right control pair starts at 0+4+2+1+3 = 10.
                        offset = 2*i + 2*leftEdgePointsCount + 2*leftControlPointsCount+1+ _model.RegionHeader.ReportOffsetSamplingList.Count;
                    }

                    // Each span covers the two columns added by CreatePointHeaders. The resource
                    // format receives the point number.
                    AddSpanColumn(offset, 2, string.Format(format, t.PointNumber));
                    i++;
                }
            }
        }


        /// <summary>
        /// This adds one offset column and one depth column, in the order the span indexes assume.
        /// </summary>
        private void CreatePointHeaders()
        {
            AeccReportHeader offsetHeader = new AeccReportHeader {HeaderText = Resources.Offset};
            offsetHeader.Formatter = new AeccReportDistanceCellFormatter(Resources.Format);
            Headers.Add(offsetHeader);

            AeccReportHeader depthHeader = new AeccReportHeader {HeaderText = Resources.MillOrLevelDepth};
            depthHeader.Formatter = new AeccReportElevationCellFormatter(Resources.Format);
            Headers.Add(depthHeader);
        }

        /// <summary>
        /// There are two levels: the span titles above and the individual column headers below.
        /// </summary>
        public override int HeaderLevels
        {
            get { return 2; }
        }
    }
}
