/*
 * Builds the column headers and cell strings of a mill-and-level report. MLOffsetSamplingList
 * produces the sorted cross-section sampling offsets. RegionReportMLHeaderDataList turns the
 * report's sampling offsets and one station's edge and control points into MLHeaderColumnData
 * entries, and each entry labels itself through ToString. MillandLevelReportPoint holds the level
 * and mill elevations of one cell and formats them for display. Edge and control points are
 * numbered per side from the count of left-side points, so their numbers depend on the order in
 * which the station returns them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    #region MLHeaderColumnData
    /// <summary>
    /// One report column header. Sample-point columns use Offset, while edge and control-point
    /// columns use PointNumber and Side. Each constructor leaves the fields it does not take at
    /// their default values.
    /// </summary>
    public class MLHeaderColumnData
    {
        #region fields
        MLHeaderColumnDataType _type;
        double _offset;
        int _pointNumber;
        LaneSideType _side;
        #endregion

        #region Properties

        public MLHeaderColumnDataType Type { get { return _type; } set { _type = value; } }

        public double Offset { get { return _offset;} set { _offset = value; } }

        public int PointNumber { get { return _pointNumber; } set { _pointNumber = value; } }

        public LaneSideType Side { get { return _side; } set { _side = value; } }

        #endregion

        #region ctor
        public MLHeaderColumnData(MLHeaderColumnDataType type, double offset)
        {
            _type = type;
            _offset = offset;
        }

        public MLHeaderColumnData(MLHeaderColumnDataType type, int pointNumber, LaneSideType side)
        {
            _type = type;
            _pointNumber = pointNumber;
            _side = side;
        }
        #endregion

        #region Extra methods
        /// <summary>
        /// Sample points show Offset through the distance formatter. Edge and high-low points show
        /// a caption such as "Left Edge Point 2". Any other type, or a side other than left or
        /// right, gives an empty string.
        /// </summary>
        public override string ToString()
        {
            AeccReportDistanceCellFormatter _xDistFormatter = new AeccReportDistanceCellFormatter(null);
            if (_type == MLHeaderColumnDataType.SamplePoint)
            {
                return _xDistFormatter.AsString(_offset);
            }
            else if(_type == MLHeaderColumnDataType.EdgePoint && _side == LaneSideType.LeftSide)
            {
                return "Left Edge Point " + _pointNumber.ToString();
            }
            else if (_type == MLHeaderColumnDataType.EdgePoint && _side == LaneSideType.RightSide)
            {
                return "Right Edge Point " + _pointNumber.ToString();
            }
            else if (_type == MLHeaderColumnDataType.HighLowPoint && _side == LaneSideType.LeftSide)
            {
                return "Left Control Point " + _pointNumber.ToString();
            }
            else if (_type == MLHeaderColumnDataType.HighLowPoint && _side == LaneSideType.RightSide)
            {
                return "Right Control Point " + _pointNumber.ToString();
            }
            return "";
        }
        #endregion

    }// MLHeaderColumnData
    #endregion

    #region MillandLevelReportPoint
    /// <summary>
    /// One elevation cell of the report: level and mill values, their absolute counterparts, and
    /// for edge and control points the side, point number and offset. Each value is nullable and
    /// formats as an empty string when unset.
    /// </summary>
    class MillandLevelReportPoint
    {
        #region fiels
        double? _dOffset;
        double? _levelElevation;
        double? _millElevation;
        double? _absLevelElevation;
        double? _absMillElevation;
        MLReportCellDataType _type;
        LaneSideType _side;
        int _pointNumber;
        #endregion

        #region Properties
        /// <summary>
        /// Mill elevation takes priority over level elevation. With mill 0.04 and level 0.02 it
        /// returns 0.04; with only level 0.02 it returns 0.02; with neither it returns null.
        /// </summary>
        public double? DeltaElevation
        {
            get
            {
                if(_millElevation.HasValue)
                {
                    return _millElevation.Value;
                }
                else if(_levelElevation.HasValue)
                {
                    return _levelElevation.Value;
                }
                return null;
            }
        }

        public double? MillElevation
        {
            get { return _millElevation; }
            set { _millElevation = value; }
        }


        public MLReportCellDataType Type { get { return _type; } set { _type = value; } }

        public LaneSideType Side { get { return _side; } set { _side = value; } }

        public int PointNumber { get { return _pointNumber; } set { _pointNumber = value; } }
        #endregion

        #region ctor
        public MillandLevelReportPoint()
        {
        }

        /// <summary>
        /// Sets only the elevations and type. The offset stays null, so OffsetString returns an
        /// empty string, and side and point number keep their defaults.
        /// </summary>
        public MillandLevelReportPoint(MLReportCellDataType type, double? levelElevation, double? millElev,
            double? absLevelElev, double? absMillElev)
        {
            _levelElevation = levelElevation;
            _millElevation = millElev;
            _absLevelElevation = absLevelElev;
            _absMillElevation = absMillElev;
            _type = type;
        }

        public MillandLevelReportPoint(MLReportCellDataType type, LaneSideType side, int pointNumber, double? dOffset,
                  double? levelElevation, double? millElev, double? absLevelElev, double? absMillElev)
        {
            _levelElevation = levelElevation;
            _millElevation = millElev;
            _absLevelElevation = absLevelElev;
            _absMillElevation = absMillElev;
            _dOffset = dOffset;
            _type = type;
            _side = side ;
            _pointNumber = pointNumber;
        }
        #endregion

        #region string description methods
        /// <summary>
        /// Only the two reduction types and SamplePoint produce text. For HighLowPoint, EdgePoint
        /// or any other type, str stays null and null is returned.
        /// </summary>
        public override string ToString()
        {
            string str = null;
            switch (_type)
            {
                case MLReportCellDataType.ReductionPointAndSamplePoint:
                case MLReportCellDataType.ReductionPoint:
                case MLReportCellDataType.SamplePoint:
                    str = UICellElevationString();
                    break;
                case MLReportCellDataType.HighLowPoint:
                    break;
                case MLReportCellDataType.EdgePoint:
                    break;
            }
            return str;

        }

        /// <summary>
        /// Shared by MillString and LevelString. A null value returns an empty string instead of
        /// reaching the formatter.
        /// </summary>
        string FormatString(double? value)
        {
            if (!value.HasValue)
                return string.Empty;
            AeccReportElevationCellFormatter _xFormatter = new AeccReportElevationCellFormatter(null);
            return _xFormatter.AsString(value);
        }

        /// <summary>
        /// Same as FormatString but uses the absolute-elevation formatter; AbsMillString and
        /// AbsLevelString go through it.
        /// </summary>
        string AbsFormatString(double? dValue)
        {
            if (!dValue.HasValue)
                return string.Empty;
            AeccReportAbsElevationCellFormatter _xFormatter = new AeccReportAbsElevationCellFormatter(null);
            return _xFormatter.AsString(dValue);
        }

        public string MillString()
        {
            return FormatString(_millElevation);
        }

        public string OffsetString()
        {
            if (!_dOffset.HasValue)
                return string.Empty;
            AeccReportDistanceCellFormatter _xFormatter = new AeccReportDistanceCellFormatter(null);
            return _xFormatter.AsString(_dOffset);
        }

        public string LevelString()
        {
            return FormatString(_levelElevation);
        }

        public string AbsMillString()
        {
            return AbsFormatString(_absMillElevation);
        }

        public string AbsLevelString()
        {
            return AbsFormatString(_absLevelElevation);
        }

        /// <summary>
        /// Formats DeltaElevation and prefixes an asterisk when both mill and level elevations
        /// exist, so a shown mill value that hides a level value is flagged. Example: mill 0.04 and
        /// level 0.02 give "*" followed by the formatted 0.04.
        /// </summary>
        public string UICellElevationString()
        {
            if (!DeltaElevation.HasValue)
            {
                return string.Empty;
            }
            string str = new AeccReportElevationCellFormatter(null).AsString(DeltaElevation);
            if(_millElevation.HasValue && _levelElevation.HasValue)
            {
                str = "*" + str;
            }
            return str;
        }

        /// <summary>
        /// Any side other than LeftSide reports as "Right".
        /// </summary>
        public string SideString()
        {
            if (_side == LaneSideType.LeftSide)
                return "Left";
            return "Right";
        }

        #endregion
    }// MillandLevelReportPoint

    #endregion

    #region MLOffsetSamplingList
    /// <summary>
    /// The job of generating the list of sampling points according to
    /// SamplingInterval, LeftOutside and RightOutside 
    /// </summary>
    class MLOffsetSamplingList
    {
        double _samplingInterval;
        double _leftOutside;
        double _rightOutside;

        public MLOffsetSamplingList(double samplingInterval, double leftOutside, double rightOutside)
        {
            _samplingInterval = samplingInterval;
            _leftOutside = leftOutside;
            _rightOutside = rightOutside;
        }

        /// <summary>
        /// Walks leftward from zero in steps of the interval while the value stays at or above
        /// leftOutside minus one interval. It then walks rightward from one interval while the
        /// value stays at or below rightOutside plus one interval, so each side gets one extra
        /// sample past its limit. Example: interval 1, leftOutside -3 and rightOutside 2 yield
        /// 0,-1,-2,-3,-4 and 1,2,3, which sort to -4 through 3. The interval must be positive for
        /// either loop to move toward its end.
        /// </summary>
        public List<double> InitializeSamplingList()
        {
            List<double> _offsetSamplingList = new List<double>();
            for (double dDist = 0.0 ; dDist.GreaterEqualThan(_leftOutside - _samplingInterval);
                dDist -= _samplingInterval)
            {
                _offsetSamplingList.Add(dDist);
            }
            for (double dDist = 0.0 + _samplingInterval; dDist.LessEqualThan(_rightOutside + _samplingInterval); dDist += _samplingInterval)
            {
                _offsetSamplingList.Add(dDist);
            }
            // With one offset or none, the method returns null instead of a list, so callers have
            // to check for null.
            if (_offsetSamplingList.Count <= 1)
            {
                return null;
            }
            else
            {
                // The left loop adds values in descending order ahead of the right ones, and
                // sorting puts all offsets in ascending order.
                _offsetSamplingList.Sort();
                return _offsetSamplingList;
            }
        }
    }// MLOffsetSamplingList
    #endregion

    #region RegionReportMLHeaderDataList
    /// <summary>
    /// Holds the three header lists of one region report, filled by the Build methods. The lists
    /// are exposed directly, so callers see any later additions.
    /// </summary>
    public class RegionReportMLHeaderDataList
    {
        #region fields
        List<MLHeaderColumnData> _reportOffsetSamplingList = new List<MLHeaderColumnData>();
        List<MLHeaderColumnData> _reportEdgePointsList = new List<MLHeaderColumnData>();
        List<MLHeaderColumnData> _reportHLPointsList = new List<MLHeaderColumnData>();
        
        RegionReportMillandLevel _report;
        #endregion

        public List<MLHeaderColumnData> ReportOffsetSamplingList { get { return _reportOffsetSamplingList; } }
        public List<MLHeaderColumnData> ReportEdgePointsList { get { return _reportEdgePointsList; } }
        public List<MLHeaderColumnData> ReportHLPointsList { get { return _reportHLPointsList; } }

        #region ctor
        public RegionReportMLHeaderDataList(RegionReportMillandLevel report)
        {
            _report = report;
        }
        #endregion

        /// <summary>
        /// Rebuilds the sampling header from _report.SamplingOffsets, one SamplePoint header per
        /// offset in the same order.
        /// </summary>
        internal void BuildOffsetSamplingListData()
        {
            // Clearing first makes a repeated build replace the headers rather than extend them.
            _reportOffsetSamplingList.Clear();
            List<double> _samplingList = _report.SamplingOffsets;
            // First throws InvalidOperationException on an empty list, so SamplingOffsets must
            // hold at least one offset.
            double dRight =_samplingList.First();
            foreach (var item in _samplingList)
            {
                MLHeaderColumnData _data = new MLHeaderColumnData(MLHeaderColumnDataType.SamplePoint, item);
                _reportOffsetSamplingList.Add(_data);
            }
        }

        /// <summary>
        /// Appends one EdgePoint header per edge point without clearing earlier entries. Left
        /// points get colums - iNum and right points get iNum - colums + 1, where colums is the
        /// left count. With points returned as L,L,R,R,R this gives Left 2, Left 1, Right 1, Right
        /// 2, Right 3, counting down on the left and up on the right when all left points come
        /// first.
        /// </summary>
        internal void BuildEdgePointsListData(RehabInfoAtStation rehabInfo)
        {
            var epList = rehabInfo.GetEdgePointsAtStation();
            int colums = epList.Count(p => p.Side == LaneSideType.LeftSide);
            int iNum = 0;
            foreach (var ep in epList)
            {
                if (ep.Side == LaneSideType.LeftSide)
                {
                    MLHeaderColumnData _data = new MLHeaderColumnData(MLHeaderColumnDataType.EdgePoint, colums - iNum, ep.Side);
                    _reportEdgePointsList.Add(_data);
                    iNum++;
                }
                else
                {
                    MLHeaderColumnData _data = new MLHeaderColumnData(MLHeaderColumnDataType.EdgePoint, iNum - colums+1, ep.Side);
                    _reportEdgePointsList.Add(_data);
                    iNum++;
                }
            }
        }

        /// <summary>
        /// Uses the same numbering as BuildEdgePointsListData, but builds HighLowPoint headers from
        /// the station's control points; it also appends without clearing.
        /// </summary>
        internal void BuildControlPointsListData(RehabInfoAtStation rehabInfo)
        {
            var _stationsInRegion = _report.RehabBaselineRegion.GetStations();
            // Returns without adding headers when the region's station list is null or holds a
            // single station, so control-point columns appear only for regions with at least two
            // stations.
            if (_stationsInRegion == null)
                return;
            if (_stationsInRegion.Count <= 1)
                return;

            // generate left list
            List<HighLowPoint> hlList = rehabInfo.GetControlPointsAtStation();
            int colums = hlList.Count(p => p.Side == LaneSideType.LeftSide);
            int iNum = 0;
            foreach (var hl in hlList)
            {
                if (hl.Side == LaneSideType.LeftSide)
                {
                    MLHeaderColumnData _data = new MLHeaderColumnData(MLHeaderColumnDataType.HighLowPoint, colums - iNum, hl.Side);
                    _reportHLPointsList.Add(_data);
                    iNum++;
                }
                else
                {
                    MLHeaderColumnData _data = new MLHeaderColumnData(MLHeaderColumnDataType.HighLowPoint, iNum - colums + 1, hl.Side);
                    _reportHLPointsList.Add(_data);
                    iNum++;
                }
            }
        }

        /// <summary>
        /// Linear search that compares offsets with EqualTo and counts every header it passes. It
        /// returns true with the position of the first match, or false with index -1. Example:
        /// headers at -1, 0 and 1 with dOffset 0 give index 1.
        /// </summary>
        public bool GetIndexOfSamplePointList(List<MLHeaderColumnData> samplingList, double dOffset, out int index)
        {
            index = 0;
            foreach (var item in samplingList)
            {
                if (dOffset.EqualTo(item.Offset))
                {
                    return true;
                }
                index++;
            }
            index = -1;
            return false;
        }
    }// RegionReportMLHeaderDataList
    #endregion
}
