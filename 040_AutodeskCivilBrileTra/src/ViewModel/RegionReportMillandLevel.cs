/*
 * Builds the milling-and-leveling report for one rehab baseline region and writes it as XML.
 * ForceReadRows refreshes the region's cross-slope correction data and derives sampling offsets
 * that span the outermost edge points of all stations. It then builds a row for each station that
 * has rehab info and keeps the rows that produced sampling points. Those rows give the extreme
 * delta elevations, and one sample station supplies the lane numbers and the column header that
 * each row's XML output is aligned to. SALink, SAPoint, EdgePoint and HighLowPoint hold
 * station/offset/elevation geometry; the two point types can be sorted by offset.
 */
using System;
using System.Collections.Generic;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;

using System.Xml;
using System.Xml.Serialization;
using Autodesk.Civil;
using Autodesk.Civil.BrileTra;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>
    /// Serialized under the root element MillAndLevelRegion. ReadRows builds the rows once and
    /// ForceReadRows rebuilds them; WriteXml iterates the rows these methods produce.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("MillAndLevelRegion")]
    public class RegionReportMillandLevel : RegionReportBase
    {        
        /// <summary>
        /// Both lane numbers stay 0 until ForceReadRows keeps at least one row. They come from a
        /// single sample station, not from every station.
        /// </summary>
        private int _leftLaneNumber = 0;
        public int LeftLaneNumber
        {
            get { return _leftLaneNumber; }
        }

        private int _rightLaneNumber = 0;
        public int RightLaneNumber
        {
            get { return _rightLaneNumber; }
        }
                
        /// <summary>
        /// Spacing handed to MLOffsetSamplingList when the sampling offsets are derived. Changing
        /// it through SamplingInterval does not affect rows already built until ForceReadRows runs
        /// again. It is also written to the XML as a formatted distance.
        /// </summary>
        private double _samplingInterval = 5.0; 
        
        /// <summary>
        /// Column layout shared by all rows. ForceReadRows builds it last, and each row's WriteXml
        /// looks its sample offsets up in it, so rows need it to exist before they are written.
        /// </summary>
        private RegionReportMLHeaderDataList _regionHeader = null;
        public RegionReportMLHeaderDataList RegionHeader
        {
            get { return _regionHeader; }
            set { _regionHeader = value; }
        }

        /// <summary>
        /// Offsets across the section at which every row samples delta elevations. While this is
        /// null, BuildRowData adds no sampling points, so ForceReadRows keeps no row.
        /// </summary>
        private List<double> _samplingOffsets = null;
        public List<double> SamplingOffsets
        {
            get { return _samplingOffsets; }
            set { _samplingOffsets = value; }
        }

        /// <summary>
        /// Null until the first build; ReadRows treats null as "not yet built".
        /// </summary>
        private List<RehabReportRegionMillandLevelRowData> _mlRows = null;
        public List<RehabReportRegionMillandLevelRowData> Rows
        {
            get { return _mlRows; }
        }

        public override ReportType ReportType
        {
            get { return ReportType.MillingAndLeveling; }
        }

        public double SamplingInterval
        {
            get { return _samplingInterval; }
            set { _samplingInterval = value; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="rehabBaselineRegion"></param>
        public RegionReportMillandLevel(RehabReportRegion rehabBaselineRegion) : base(rehabBaselineRegion) { }
        
        private RegionReportMillandLevel() { }

        /// <summary>
        /// Takes the smallest first edge-point offset and the largest last edge-point offset over
        /// all stations, giving the full section width, and has MLOffsetSamplingList fill that span
        /// at _samplingInterval. It must run before the rows are built, because BuildRowData reads
        /// SamplingOffsets.
        /// </summary>
        private void InitalizeRegionSamplingList()
        {
            List<double> stations = _rehabBaselineRegion.GetStations();
            if (stations == null) { return; }

            double minEdgePointOfFullSection = double.MaxValue;
            double maxEdgePointOfFullSection = double.MinValue;
            foreach (double station in stations)
            {
                // Keys are read as positions 0 to Count-1, so a station contributes only if its
                // dictionary holds both key 0 and key Count-1.
                Dictionary<int, double> stationEdgePoints = _rehabBaselineRegion.GetEdgePointsListAtStation(station);
                if (stationEdgePoints == null) { continue; }

                double firstEdgePoint = 0.0;
                double lastEdgePoint = 0.0;
                if (stationEdgePoints.TryGetValue(0, out firstEdgePoint) &&
                    stationEdgePoints.TryGetValue((stationEdgePoints.Count - 1), out lastEdgePoint))
                {
                    if (DoubleExtensions.GreaterThan(minEdgePointOfFullSection, firstEdgePoint))
                    {
                        minEdgePointOfFullSection = firstEdgePoint;
                    }
                    if (DoubleExtensions.LessThan(maxEdgePointOfFullSection, lastEdgePoint))
                    {
                        maxEdgePointOfFullSection = lastEdgePoint;
                    }
                }
            }

            // If both values are still at their starting sentinels (MaxValue is greater than
            // MinValue), no station had both keys. The method then returns without touching
            // _samplingOffsets, so any list from an earlier build remains.
            if (DoubleExtensions.GreaterThan(minEdgePointOfFullSection, maxEdgePointOfFullSection))
            {
                return;
            }

            MLOffsetSamplingList mlOS = new MLOffsetSamplingList(_samplingInterval, minEdgePointOfFullSection, maxEdgePointOfFullSection);
            _samplingOffsets = mlOS.InitializeSamplingList();
        }

        /// <summary>
        /// Builds the rows only once; later calls return at once while _mlRows is non-null.
        /// ForceReadRows picks up changed data.
        /// </summary>
        protected override void ReadRows()
        {
            if (_mlRows != null) { return; }
            ForceReadRows();
        }

        /// <summary>
        /// Fetched from the baseline region on every access, so it reflects whatever correction
        /// object the region holds at that moment.
        /// </summary>
        private RegionReportCrossSlopeCorrection regionReportCrossSlopeCorrection
        {
            get
            {
                return this.RehabBaselineRegion.RegionReportCrossSlopeCorrection;
            }
        }
        /// <summary>
        /// The order matters. Correction data is read and its links reset before any rehab info is
        /// fetched, and sampling offsets exist before rows are built. The extremes, lane numbers
        /// and header are then derived only from the rows that were kept. Stations without rehab
        /// info are skipped.
        /// </summary>
        protected override void ForceReadRows()
        {
            regionReportCrossSlopeCorrection.ReadData();
            regionReportCrossSlopeCorrection.ResetRehabInfoLinks();
            _mlRows = new List<RehabReportRegionMillandLevelRowData>();
            InitalizeRegionSamplingList();
            foreach (double st in this._rehabBaselineRegion.GetStations())
            {
                RehabInfoAtStation rehabInfoAtStation = regionReportCrossSlopeCorrection.GetRehabInfoAtStation(st);
                if (rehabInfoAtStation != null)
                {
                    RehabReportRegionMillandLevelRowData mlRow =
                        new RehabReportRegionMillandLevelRowData(st, this, rehabInfoAtStation);
                    mlRow.BuildRowData();
                    // A row also has no sampling points when its station had no edge points or no
                    // control points, because BuildRowData returns early in those cases.
                    if (mlRow.MillOrLevelPointsRowData.Count != 0)
                    {
                        _mlRows.Add(mlRow);
                    }
                }
            }

            // With no rows, MaxCut, MaxFill, the lane numbers and the header keep whatever values
            // they already had.
            if (_mlRows.Count == 0) { return; }

            double d_MaxCut = 0d;
            double d_MaxFill = 0d;
            GetMaxAndMinValue(this.Rows, ref d_MaxCut, ref d_MaxFill);
            MaxCut = d_MaxCut;
            MaxFill = d_MaxFill;

            //init lane numbers
            double testingStation = _mlRows[_mlRows.Count > 1 ? 1 : 0].Station;
            // The sample station is the second kept row's station, or the first when only one row
            // exists. Its rehab info was non-null when that row was built.
            RehabInfoAtStation rehabInfoAtSampleStation = regionReportCrossSlopeCorrection.GetRehabInfoAtStation(testingStation);
            this._leftLaneNumber = rehabInfoAtSampleStation.GetRehabLaneNumber(true);
            this._rightLaneNumber = rehabInfoAtSampleStation.GetRehabLaneNumber(false);

            //init region header info
            _regionHeader = new RegionReportMLHeaderDataList(this);
            // Fills the header from the sampling offsets and from this sample station's edge and
            // control points. Each row writes its sample values against the header's
            // ReportOffsetSamplingList.
            _regionHeader.BuildOffsetSamplingListData();
            _regionHeader.BuildEdgePointsListData(rehabInfoAtSampleStation);
            _regionHeader.BuildControlPointsListData(rehabInfoAtSampleStation);
        }

        /// <summary>
        /// maxCutOut receives the smallest (most negative) delta elevation and minFillOut the
        /// largest; only sampling points count, not edge or control points. The first non-null
        /// delta seeds both values, and with no delta at all both stay 0. Example: deltas -0.03,
        /// 0.02 and -0.01 give MaxCut -0.03 and MaxFill 0.02.
        /// </summary>
        private void GetMaxAndMinValue(List<RehabReportRegionMillandLevelRowData> rows,
            ref double maxCutOut, ref double minFillOut)
        {
            maxCutOut = 0d;
            minFillOut = 0d;
            bool bInitial = true;
            foreach (RehabReportRegionMillandLevelRowData mlRow in rows)
            {
                foreach (MillandLevelReportPoint mlPoint in mlRow.MillOrLevelPointsRowData.Values)
                {
                    if (mlPoint.DeltaElevation.HasValue)
                    {
                        if (bInitial)
                        {
                            bInitial = false;
                            maxCutOut = mlPoint.DeltaElevation.Value;
                            minFillOut = mlPoint.DeltaElevation.Value;
                        }
                        else
                        {
                            maxCutOut = Math.Min(maxCutOut, mlPoint.DeltaElevation.Value);
                            minFillOut = Math.Max(minFillOut, mlPoint.DeltaElevation.Value);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Writes the base info, the color-range count from settings and the formatted sampling
        /// interval. It then serializes each row whose station is in the region's range;
        /// XmlSerializer hands each row to its own IXmlSerializable.WriteXml. Any exception is
        /// logged and not rethrown, so output can stop partway.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            try
            {
                WriteXmlBaseInfo(writer);

                Properties.Settings settings = Properties.Settings.Default;
                if (settings != null)
                {
                    writer.WriteElementString("ColorRangeNumber", settings.NumOfColorRanges.ToString());
                }
                AeccReportDistanceCellFormatter disFormator = new AeccReportDistanceCellFormatter("");
                AeccReportElevationCellFormatter elevationFormator = new AeccReportElevationCellFormatter("");

                writer.WriteElementString("SamplingInterval", disFormator.AsString(_samplingInterval));

                foreach (RehabReportRegionMillandLevelRowData mlRow in this._mlRows)
                {
                    // Rows outside the station range stay in memory but are left out of the XML.
                    if (_rehabBaselineRegion.StationInRange(mlRow.Station))
                    {
                        XmlSerializer _xmlSerializer = new XmlSerializer(mlRow.GetType());
                        _xmlSerializer.Serialize(writer, mlRow);
                    }
                }
            }
            catch (System.Exception e)
            {
                Utils.WriteExceptionLog("write xml", e);
            }
        }

        /// <summary>
        /// Set from GetMaxAndMinValue: MaxCut is the smallest delta elevation and MaxFill the
        /// largest. Both are assigned only when ForceReadRows keeps at least one row.
        /// </summary>
        public double MaxCut { get; private set; }
        public double MaxFill { get; private set; }

        /// <summary>
        /// Rebuilds one row after a slope was accepted at a station. The first row whose station
        /// matches within DoubleExtensions tolerance gets new rehab info with reset links and
        /// recomputes its points. A station without a row is ignored, and MaxCut, MaxFill, the lane
        /// numbers and the header are not recomputed.
        /// </summary>
        internal void AcceptedSlopeChangedAtStation(double station)
        {
            var rpt = this._mlRows.Find(p => DoubleExtensions.EqualTo(p.Station, station));
            if (rpt != null)
            {
                rpt.rehabInfoAtStation = regionReportCrossSlopeCorrection.NewRehabInfoAtStation(station);
                rpt.rehabInfoAtStation.ResetRehabInfoLinks();
                rpt.BuildRowData();
            }
        }
    }
    
    /// <summary>
    /// A straight link whose slope is the change in elevation per unit of offset distance measured
    /// from the start point. Elevations along the link are computed from the start, so the choice
    /// of start point fixes the link's direction.
    /// </summary>
    public class SALink
    {
        private double slope = 0;
        private SAPoint startPoint = new SAPoint();
        private SAPoint endPoint = new SAPoint();
        private LaneSideType _side;

        public SAPoint StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }

        public SAPoint EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }

        public SALink()
        {
        }

        /// <summary>
        /// Deep copy: both points are new SAPoint instances, so editing the copy leaves the source
        /// link unchanged.
        /// </summary>
        public SALink(SALink link)
        {
            this.startPoint = new SAPoint(link.startPoint);
            this.endPoint = new SAPoint(link.endPoint);
            this.slope = link.slope;
        }

        /// <summary>
        /// Picks the start point by side: on the left it is the point with the larger offset, on
        /// the right the point with the smaller offset. The slope is end elevation minus start
        /// elevation over the absolute offset gap. Example: start at offset 0, elevation 10 and end
        /// at offset 3.6, elevation 9.928 give -0.072 / 3.6 = -0.02.
        /// </summary>
        public SALink(CalculatedPoint point1, CalculatedPoint point2, bool leftSide)
        {
            _side = leftSide ? LaneSideType.LeftSide : LaneSideType.RightSide;
            Point3d tmpPoint1 = point1.StationOffsetElevationToBaseline;
            Point3d tmpPoint2 = point2.StationOffsetElevationToBaseline;
            bool point1SmallerThanPoint2 = DoubleExtensions.LessThan(tmpPoint1.Y, tmpPoint2.Y);
            if (leftSide == point1SmallerThanPoint2)
            {
                startPoint.Station = tmpPoint2.X;
                startPoint.Offset = tmpPoint2.Y;
                startPoint.Elevation = tmpPoint2.Z;
                endPoint.Station = tmpPoint1.X;
                endPoint.Offset = tmpPoint1.Y;
                endPoint.Elevation = tmpPoint1.Z;
            }
            else
            {
                startPoint.Station = tmpPoint1.X;
                startPoint.Offset = tmpPoint1.Y;
                startPoint.Elevation = tmpPoint1.Z;
                endPoint.Station = tmpPoint2.X;
                endPoint.Offset = tmpPoint2.Y;
                endPoint.Elevation = tmpPoint2.Z;
            }
            slope = (this.endPoint.Elevation - this.startPoint.Elevation) / Math.Abs(this.startPoint.Offset - this.endPoint.Offset);
        }

        /// <summary>
        /// Keeps the start point and both offsets, applies newslope and moves only the end
        /// elevation to match. Example: start elevation 10, offset gap 3.6 and newslope -0.02 give
        /// an end elevation of 9.928.
        /// </summary>
        public SALink(SALink oldSALink, double newslope)
        {
            this.startPoint = new SAPoint(oldSALink.startPoint);
            this.endPoint = new SAPoint(oldSALink.endPoint);
            this.slope = newslope ;
            this.endPoint.Elevation = this.startPoint.Elevation + this.slope * Math.Abs(this.startPoint.Offset - this.endPoint.Offset);
        }

        /// <summary>
        /// Uses the absolute distance from the start offset, so two offsets the same distance from
        /// the start on either side get the same elevation. Example: slope -0.02 at distance 2.0
        /// from a start at elevation 10 gives 9.96.
        /// </summary>
        internal double GetElevation(double dOffset)
        {
            return startPoint.Elevation + slope * Math.Abs(startPoint.Offset - dOffset);
        }
    }

    /// <summary>
    /// A plain station/offset/elevation triple. The CalculatedPoint constructor maps X, Y and Z of
    /// StationOffsetElevationToBaseline to station, offset and elevation.
    /// </summary>
    public class SAPoint
    {
        private double dStation = 0d;
        public double Station
        {
            get { return dStation; }
            set { dStation = value; }
        }

        private double dOffset = 0d;
        public double Offset
        {
            get { return dOffset; }
            set { dOffset = value; }
        }

        private double dElevation = 0d;
        public double Elevation
        {
            get { return dElevation; }
            set { dElevation = value; }
        }

        public SAPoint()
        {
            dStation = 0;
            dOffset = 0;
            dElevation = 0;
        }

        public SAPoint(SAPoint point)
        {
            dStation = point.Station;
            dOffset = point.Offset;
            dElevation = point.Elevation;
        }

        public SAPoint(CalculatedPoint point1)
        {
            Point3d tmpPoint1 = point1.StationOffsetElevationToBaseline;
            Station = tmpPoint1.X;
            Offset = tmpPoint1.Y;
            Elevation = tmpPoint1.Z;
        }
    }

    /// <summary>
    /// An edge point on one side, sortable by offset. A null offset marks the point invalid and
    /// sets its offset to double.MinValue on the left or leaves double.MaxValue on the right. After
    /// an ascending sort, invalid left points therefore come first and invalid right points last.
    /// </summary>
    public class EdgePoint : IComparable<EdgePoint>
    {
        private ObjectId _subAssemblyId;
        private double _offset = double.MaxValue;
        private LaneSideType _side;
        private bool _isValid = true;
        public bool IsValid
        {
            get { return _isValid; }
        }

        public ObjectId SubAssemblyId
        {
            get { return _subAssemblyId; }
        }

        public double Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
        public LaneSideType Side
        {
            get { return _side; }
            set { _side = value; }
        }

        public EdgePoint(ObjectId subAssemblyId, double? offset, LaneSideType side)
        {
            _subAssemblyId = subAssemblyId;
            if (offset == null)
            {
                _isValid = false;
                if (side == LaneSideType.LeftSide)
                {
                    _offset = double.MinValue;
                }
            }
            else
            {
                _offset = offset.Value;
            }
            this._side = side;
        }

        /// <summary>
        /// Offsets that are equal within DoubleExtensions tolerance go to the side rule below;
        /// otherwise the exact double comparison decides. A null other returns -1, which places
        /// this point before it.
        /// </summary>
        public int CompareTo(EdgePoint other)
        {
            if (other == null)
            {
                return -1;
            }
            int i = _offset.CompareTo(other.Offset);
            bool bEqual = DoubleExtensions.EqualTo(_offset, other.Offset);
            // At equal offsets the left point sorts first; points on the same side compare equal.
            if (bEqual && _side == other.Side)
            {
                i = 0;
            }
            else if (bEqual && _side == LaneSideType.LeftSide)
            {
                i = -1;
            }
            else if (bEqual && _side == LaneSideType.RightSide)
            {
                i = 1;
            }
            return i;
        }
    }

    /// <summary>
    /// A control point with the same invalid-offset handling as EdgePoint: a null offset sends it
    /// to double.MinValue on the left and double.MaxValue on the right.
    /// </summary>
    public class HighLowPoint : IComparable<HighLowPoint>
    {
        private ObjectId _subAssemblyId;
        private double _offset = double.MaxValue;
        private LaneSideType _side;

        private bool _isValid = true;
        public bool IsValid
        {
            get { return _isValid; }
        }

        public ObjectId SubAssemblyId
        {
            get { return _subAssemblyId; }
        }
        public double Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
        public LaneSideType Side
        {
            get { return _side; }
            set { _side = value; }
        }

        public HighLowPoint(ObjectId subAssemblyId, double? offset, LaneSideType side)
        {
            _subAssemblyId = subAssemblyId;
            if (offset == null)
            {
                _isValid = false;
                if (side == LaneSideType.LeftSide)
                {
                    _offset = double.MinValue;
                }
            }
            else
            {
                _offset = offset.Value;
            }
            this._side = side;
        }

        /// <summary>
        /// Compares exact offsets only, with no tolerance and no side tie-break, so two points at
        /// the same offset compare equal whatever their side.
        /// </summary>
        public int CompareTo(HighLowPoint other)
        {
            if (other == null)
            {
                return -1;
            }

            return _offset.CompareTo(other.Offset);
        }
    }
}
