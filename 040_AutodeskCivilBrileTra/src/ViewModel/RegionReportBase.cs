using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>
    /// One report of a rehab region. ReadData reads the rows (once; ForceReadRows reads them
    /// again) and builds the grid rows from them. The station range starts as the region's and
    /// decides which rows show and which are written to XML.
    /// </summary>
    public abstract class RegionReportBase : IXmlSerializable
    {
        protected RehabReportRegion _rehabBaselineRegion;
        private readonly List<BaseRow> _reportRows = new List<BaseRow>();

        protected RegionReportBase()
        {
        }

        protected RegionReportBase(RehabReportRegion rehabBaselineRegion)
        {
            _rehabBaselineRegion = rehabBaselineRegion;
            StationRangeStart = rehabBaselineRegion.StartStation;
            StationRangeEnd = rehabBaselineRegion.EndStation;
        }

        public abstract ReportType ReportType { get; }

        public RehabReportRegion RehabBaselineRegion => _rehabBaselineRegion;

        public double StationRangeStart { get; set; }

        public double StationRangeEnd { get; set; }

        public List<BaseRow> ReportRows => _reportRows;

        public void SetStationRange(double startStation, double endStation)
        {
            StationRangeStart = startStation;
            StationRangeEnd = endStation;
        }

        /// <summary>Inclusive on both ends, with the station tolerance.</summary>
        public bool StationInRange(double station)
        {
            return DoubleExtensions.StationGreaterEqualThan(station, StationRangeStart) &&
                DoubleExtensions.StationGreaterEqualThan(StationRangeEnd, station);
        }

        public void ReadData()
        {
            ReadRows();
            CreateReportDataRows();
        }

        protected abstract void ReadRows();

        protected abstract void ForceReadRows();

        protected virtual void CreateReportDataRows()
        {
        }

        /// <summary>Corridor, baseline and region names and the station range, as attributes of the report element.</summary>
        protected void WriteXmlBaseInfo(XmlWriter writer)
        {
            writer.WriteAttributeString("Corridor", _rehabBaselineRegion.CorridorName);
            writer.WriteAttributeString("Baseline", _rehabBaselineRegion.BaselineName);
            writer.WriteAttributeString("Region", _rehabBaselineRegion.Name);
            writer.WriteAttributeString("StartStation", _rehabBaselineRegion.GetStationEquationStringByRawStation(StationRangeStart));
            writer.WriteAttributeString("EndStation", _rehabBaselineRegion.GetStationEquationStringByRawStation(StationRangeEnd));
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Reports are rebuilt from the drawing, never read back from XML.</summary>
        public void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }

        public abstract void WriteXml(XmlWriter writer);
    }
}
