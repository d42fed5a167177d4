/*
 * Holds one station's milling-and-leveling data and writes it as a MillAndLevelSection XML
 * element. BuildRowData asks the station's rehab info for edge points, then control points, then
 * delta elevations at each of the parent report's sampling offsets, turning each into a
 * MillandLevelReportPoint. WriteXml writes station attributes from the baseline region, one
 * SamplePoint for each entry of the report header's offset list, and then the edge and control
 * points. The parent report must have built its sampling offsets before BuildRowData runs and its
 * header before WriteXml runs.
 */
using System;
using System.Collections.Generic;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil;

using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Linq;


namespace Autodesk.Civil.BrileTra.ViewModel
{
    [System.Xml.Serialization.XmlRootAttribute("MillAndLevelSection")]
    public class RehabReportRegionMillandLevelRowData : IXmlSerializable
    {
        /// <summary>
        /// Sampling points keyed by the exact offset taken from the report's SamplingOffsets.
        /// WriteXml looks these keys up again, so they must not be rounded or recomputed.
        /// </summary>
        private Dictionary<double, MillandLevelReportPoint> _millOrLevelPointsRowData = new Dictionary<double, MillandLevelReportPoint>();
        internal Dictionary<double, MillandLevelReportPoint> MillOrLevelPointsRowData
        {
            get { return _millOrLevelPointsRowData; }
        }

        private List<MillandLevelReportPoint> _edgePointsData = new List<MillandLevelReportPoint>();
        internal List<MillandLevelReportPoint> EdgePointsData
        {
            get { return _edgePointsData; }
        }

        private List<MillandLevelReportPoint> _controlPointsData = new List<MillandLevelReportPoint>();
        internal List<MillandLevelReportPoint> ControlPointsData
        {
            get { return _controlPointsData; }
        }
        
        /// <summary>
        /// The report replaces this when an accepted slope changes at this station; BuildRowData
        /// has to run afterwards for the points to follow.
        /// </summary>
        public RehabInfoAtStation _rehabInfoAtStation;
        public RehabInfoAtStation rehabInfoAtStation
        {
            get { return _rehabInfoAtStation; }
            set { _rehabInfoAtStation = value; }
        }
        /// <summary>
        /// Raw station, used as the key for the region's elevation, area and station-equation
        /// lookups.
        /// </summary>
        private double station;
        public double Station
        {
            get { return station; }
        }

        /// <summary>
        /// Parent report that supplies SamplingOffsets and, at write time, the baseline region and
        /// the header.
        /// </summary>
        private RegionReportMillandLevel _report = null;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="st"></param>
        public RehabReportRegionMillandLevelRowData(double st, RegionReportMillandLevel report, RehabInfoAtStation rehabInfoAtStation)
        {
            station = st;
            _report = report;
            _rehabInfoAtStation = rehabInfoAtStation;
            // The fields are assigned first; a null rehab info or report then throws
            // ArgumentNullException, so no row exists without both.
            if (_rehabInfoAtStation == null || _report == null)
            {
                throw new ArgumentNullException();
            }
        }

        private RehabReportRegionMillandLevelRowData() { }

        /// <summary>
        /// Clears all three collections and refills them in a fixed order: edge points, control
        /// points, sampling points. A null or empty edge-point list returns before control and
        /// sampling points are added, and a null or empty control-point list returns before
        /// sampling points. The report then drops the row because it has no sampling points.
        /// </summary>
        public void BuildRowData()
        {
            _millOrLevelPointsRowData.Clear();
            _edgePointsData.Clear();
            _controlPointsData.Clear();

            List<EdgePoint> edgePoints = _rehabInfoAtStation.GetEdgePointsAtStation();
            if (edgePoints == null) { return; }
            if (edgePoints.Count == 0) { return; }

            // When left points come first in the list, numbering works like this: with three left
            // and two right points, the left ones get 3, 2, 1 in list order and the right ones get
            // 1, 2.
            int leftSideCount = edgePoints.Count(p => (p.Side == LaneSideType.LeftSide));
            int pointNbr = 0;
            foreach (EdgePoint ep in edgePoints)
            {
                double? da = null;
                double? db = null;
                double? delta_left = null;
                double? delta_right = null;
                // Invalid points skip the lookup. When no delta is found the offset stays null, so
                // the point is still listed but has no offset.
                bool hasDelta = (ep.IsValid) && (rehabInfoAtStation.getDeltaElevationByOffset(ep.SubAssemblyId, ep.Offset, out da, out db,
                    out delta_left, out delta_right));
                double? offset = null;
                if (hasDelta)
                {
                    offset = ep.Offset;
                }
                if (ep.Side == LaneSideType.LeftSide)
                {
                    MillandLevelReportPoint mlrp_edge_point = new MillandLevelReportPoint(MLReportCellDataType.EdgePoint,
                        ep.Side, leftSideCount - pointNbr, offset, da, db, delta_left, delta_right);
                    _edgePointsData.Add(mlrp_edge_point);
                    pointNbr += 1;
                }
                else
                {
                    MillandLevelReportPoint mlrp_edge_point = new MillandLevelReportPoint(MLReportCellDataType.EdgePoint,
                        ep.Side, pointNbr - leftSideCount + 1, offset, da, db, delta_left, delta_right);
                    _edgePointsData.Add(mlrp_edge_point);
                    pointNbr += 1;
                }
            }


            List<HighLowPoint> controlPoints = _rehabInfoAtStation.GetControlPointsAtStation();
            if (controlPoints == null) { return; }
            if (controlPoints.Count == 0) { return; }

            // The counters restart, and control points are numbered the same way as edge points.
            leftSideCount = controlPoints.Count(p => (p.Side == LaneSideType.LeftSide));
            pointNbr = 0;
            foreach (HighLowPoint ctrlPoint in controlPoints)
            {
                double? da = null;
                double? db = null;
                double? delta_left = null;
                double? delta_right = null;
                bool hasDelta = (ctrlPoint.IsValid) && (rehabInfoAtStation.getDeltaElevationByOffset(ctrlPoint.SubAssemblyId, ctrlPoint.Offset, out da, out db,
                    out delta_left, out delta_right));
                double? offset = null;
                if (hasDelta)
                {
                    offset = ctrlPoint.Offset;
                }
                if (ctrlPoint.Side == LaneSideType.LeftSide)
                {
                    MillandLevelReportPoint mlrp_edge_point = new MillandLevelReportPoint(MLReportCellDataType.HighLowPoint,
                        ctrlPoint.Side, leftSideCount - pointNbr, offset, da, db, delta_left, delta_right);
                    _controlPointsData.Add(mlrp_edge_point);
                    pointNbr += 1;
                }
                else
                {
                    MillandLevelReportPoint mlrp_edge_point = new MillandLevelReportPoint(MLReportCellDataType.HighLowPoint,
                        ctrlPoint.Side, pointNbr - leftSideCount + 1, offset, da, db, delta_left, delta_right);
                    _controlPointsData.Add(mlrp_edge_point);
                    pointNbr += 1;
                }
            }

            //init sampling points
            if ((_report == null) || (_report.SamplingOffsets == null)) { return; }
            // Without sampling offsets from the report, the row keeps no sampling points. Each
            // lookup passes ObjectId.Null, so it is not tied to one subassembly, and offsets with
            // no delta get no entry.
            foreach (double offset in _report.SamplingOffsets)
            {
                double? d_left = null;
                double? d_right = null;
                double? delta_left = null;
                double? delta_right = null;

                MillandLevelReportPoint mlrp = null;
                // The dictionary starts empty on each build, so a hit happens only when
                // SamplingOffsets repeats an offset. The earlier entry is kept, and Add is never
                // reached for the duplicate.
                if (_millOrLevelPointsRowData.TryGetValue(offset, out mlrp))
                {
                    _millOrLevelPointsRowData[offset] = mlrp;
                   
                }
                else if (rehabInfoAtStation.getDeltaElevationByOffset(ObjectId.Null, offset,
                    out d_left, out d_right, out delta_left, out delta_right))
                {
                    mlrp = new MillandLevelReportPoint(MLReportCellDataType.SamplingPoint, d_left, d_right, delta_left, delta_right);
                    _millOrLevelPointsRowData.Add(offset, mlrp);
                }
            }
        }

        /// <summary>
        /// Returns null, as IXmlSerializable types without a custom schema do.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Rows are only written; they are never read back from XML.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Called through XmlSerializer from the report's WriteXml, which writes the enclosing
        /// MillAndLevelSection element. This method adds only attributes and child elements.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            try
            {
                AeccReportStationCellFormatter staFormater = new AeccReportStationCellFormatter(null);
                AeccReportAbsElevationCellFormatter elFormater = new AeccReportAbsElevationCellFormatter("");
                AeccReportDistanceCellFormatter offsetFormater = new AeccReportDistanceCellFormatter("");
                AeccReportAreaCellFormatter areaFormater = new AeccReportAreaCellFormatter(null);
                // The station appears three ways: as the formatted raw station, as the raw double
                // and as the station-equation string from the baseline region.
                writer.WriteAttributeString("RawStation", staFormater.AsString(station));
                writer.WriteAttributeString("RawStationDouble", station.ToString());
                writer.WriteAttributeString("Station", this._report.RehabBaselineRegion.GetStationEquationStringByRawStation(station));
                double el = this._report.RehabBaselineRegion.GetElevationByStation(station);
                writer.WriteAttributeString("Elevation", elFormater.AsString(el));
                writer.WriteAttributeString("MillArea", areaFormater.AsString(this._report.RehabBaselineRegion.GetMillAreaByStation(station)));
                writer.WriteAttributeString("LevelArea", areaFormater.AsString(this._report.RehabBaselineRegion.GetLevelAreaByStation(station)));
                writer.WriteAttributeString("OverlayArea", areaFormater.AsString(this._report.RehabBaselineRegion.GetOverlayAreaByStation(station)));

                List<MLHeaderColumnData> samplePointList = this._report.RegionHeader.ReportOffsetSamplingList;
                // Maps a header column index to the sampling offset key that belongs in that
                // column. A key not found in the header (index -1) is dropped. A second key
                // mapping to the same index makes Add throw; the inner catch logs it and the first
                // key is kept.
                Dictionary<int, double> samplePointIndexList = new Dictionary<int, double>();
                foreach (KeyValuePair<double, MillandLevelReportPoint> keyval in _millOrLevelPointsRowData)
                {
                    try
                    {
                        int index = 0;
                        this._report.RegionHeader.GetIndexOfSamplePointList(samplePointList, keyval.Key, out index);
                        if (index != -1) { samplePointIndexList.Add(index, keyval.Key); }
                    }
                    catch (System.Exception ex)
                    {
                        Utils.WriteExceptionLog("write xml for mill and leveling", ex);
                    }
                }

                // One SamplePoint is written for each header entry, with empty values where this
                // row has nothing, so every row's cells line up with the shared header.
                for (int i = 0; i < samplePointList.Count; i++)
                {
                    if (samplePointIndexList.Keys.Contains(i))
                    {
                        writer.WriteStartElement("SamplePoint");
                        double offsetValue = 0;
                        // Edge-point columns are looked up by the column's own offset rather than
                        // by the mapped sampling key.
                        if (samplePointList[i].Type == MLHeaderColumnDataType.EdgePoint)
                        {
                            offsetValue = samplePointList[i].Offset;
                        }
                        else if (!samplePointIndexList.TryGetValue(i, out offsetValue)) { continue; }

                        MillandLevelReportPoint mlrp = null;
                        // A missing offset gets empty values, as for columns with no data.
                        _millOrLevelPointsRowData.TryGetValue(offsetValue, out mlrp);
                        writer.WriteAttributeString("Offset", samplePointList[i].ToString());
                        writer.WriteAttributeString("LevelValue", mlrp?.LevelString() ?? string.Empty);
                        writer.WriteAttributeString("MillValue", mlrp?.MillString() ?? string.Empty);
                        writer.WriteAttributeString("AbsLevelValue", mlrp?.AbsLevelString() ?? string.Empty);
                        writer.WriteAttributeString("AbsMillValue", mlrp?.AbsMillString() ?? string.Empty);
                        writer.WriteEndElement();
                    }
                    else
                    {
                        writer.WriteStartElement("SamplePoint");
                        writer.WriteAttributeString("Offset", samplePointList[i].ToString());
                        writer.WriteAttributeString("LevelValue", string.Empty);
                        writer.WriteAttributeString("MillValue", string.Empty);
                        writer.WriteAttributeString("AbsLevelValue", string.Empty);
                        writer.WriteAttributeString("AbsMillValue", string.Empty);
                        writer.WriteEndElement();
                    }
                }

                // Edge points and then control points follow in the order BuildRowData added them,
                // each with its side, number and offset.
                foreach (MillandLevelReportPoint mlrp in _edgePointsData)
                {
                    writer.WriteStartElement("EdgePoint");
                    writer.WriteAttributeString("Side", mlrp.SideString());
                    writer.WriteAttributeString("PointNumber", mlrp.PointNumber.ToString());
                    writer.WriteAttributeString("Offset", mlrp.OffsetString());
                    writer.WriteAttributeString("LevelValue", mlrp.LevelString());
                    writer.WriteAttributeString("MillValue", mlrp.MillString());
                    writer.WriteAttributeString("AbsLevelValue", mlrp.AbsLevelString());
                    writer.WriteAttributeString("AbsMillValue", mlrp.AbsMillString());
                    writer.WriteEndElement();
                }

                foreach (MillandLevelReportPoint mlrp in _controlPointsData)
                {
                    writer.WriteStartElement("ControlPoint");
                    writer.WriteAttributeString("Side", mlrp.SideString());
                    writer.WriteAttributeString("PointNumber", mlrp.PointNumber.ToString());
                    writer.WriteAttributeString("Offset", mlrp.OffsetString());
                    writer.WriteAttributeString("LevelValue", mlrp.LevelString());
                    writer.WriteAttributeString("MillValue", mlrp.MillString());
                    writer.WriteAttributeString("AbsLevelValue", mlrp.AbsLevelString());
                    writer.WriteAttributeString("AbsMillValue", mlrp.AbsMillString());
                    writer.WriteEndElement();
                }
            }
            catch (System.Exception e)
            {
                // A failure outside the per-key lookup ends this row's output; the exception is
                // logged, not rethrown.
                Utils.WriteExceptionLog("write xml", e);
            }
        }
    }
}
