/*
 * Wraps one corridor baseline and keeps only those of its regions that report rehab data. The
 * constructor copies the name and runs Build, which caches the baseline profile and walks the
 * regions that need processing in order, numbering them and telling each one whether it starts
 * somewhere other than where the previous processed region ended. HasRehab is true when at least
 * one region was kept. XML output nests each kept region under a Regions element, while schema and
 * read requests throw.
 */
using System;
using System.Collections.Generic;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using System.Xml.Serialization;
using System.Xml;

namespace Autodesk.Civil.BrileTra.ViewModel
{    
    [XmlRoot("Baseline")]
    public class RehabReportBaseline:IXmlSerializable
    {
        private string _name;
        private Baseline _baseline;
        /// <summary>
        /// Holds only regions whose HasRehab is true, so a position in this list can differ from
        /// the index handed to the region.
        /// </summary>
        private List<RehabReportRegion> _rehabBaselineRegions = new List<RehabReportRegion>();
        private RehabReportCorridor _rehabReportCorridor;
        private bool _hasRehab;
        private Profile _baselineProfile;

        public List<RehabReportRegion> RehabBaselineRegions
        {
            get
            {
                return _rehabBaselineRegions;
            }
        }

        public RehabReportCorridor RehabReportCorridor
        {
            get { return _rehabReportCorridor; }
        }
        
        public string Name
        {
            get { return _name; }
        }

        public string CorridorName
        {
            get { return this.RehabReportCorridor.Name; }
        }

        public bool HasRehab
        {
            get { return _hasRehab; }
        }

        public ObjectId getAlignmentID()
        {
            return _baseline.AlignmentId;
        }

        public string getAlignmentName()
        {
            using (Transaction tr = _rehabReportCorridor.CorridorId.Database.TransactionManager.StartTransaction())
            {
                // The name is read before the transaction is disposed; if the ID opens as
                // something other than an Alignment, the cast gives null and reading Name throws.
                return (tr.GetObject(_baseline.AlignmentId, OpenMode.ForRead) as Alignment).Name;
            }
        }

        public string getProfileName()
        {
            using (Transaction tr = _rehabReportCorridor.CorridorId.Database.TransactionManager.StartTransaction())
            {
                return (tr.GetObject(this._baseline.ProfileId, OpenMode.ForRead) as Profile).Name;
            }
        }

        public ObjectId getProfileID()
        {
            return this._baseline.ProfileId;
        }

        /// <summary>
        /// With a top transaction open and a valid profile ID the profile is opened fresh through
        /// it; otherwise the copy cached by Build is returned, which is null if the ID was invalid
        /// at that time and was opened in a transaction that has already ended.
        /// </summary>
        public Profile BaselineProfile
        {
            get
            {
                Transaction tr = _rehabReportCorridor.CorridorId.Database.TransactionManager.TopTransaction;
                if (tr != null && _baseline.ProfileId.ValidAndNotEased())
                {
                    return tr.GetObject(_baseline.ProfileId, OpenMode.ForRead) as Profile;
                }
                return _baselineProfile;
            }
        }

        public RehabReportBaseline(RehabReportCorridor rehabReportCorridor, Baseline baseline)
        {
            _rehabReportCorridor = rehabReportCorridor;
            _baseline = baseline;

            _name = _baseline.Name;
            Build();
        }

        internal void Build()
        {
            using (Transaction tr = _rehabReportCorridor.CorridorId.Database.TransactionManager.StartTransaction())
            {
                if (_baseline.ProfileId.ValidAndNotEased())
                {
                    _baselineProfile = tr.GetObject(_baseline.ProfileId, OpenMode.ForRead) as Profile;
                }
            }

            // Cleared first so that calling Build again replaces the regions rather than appending
            // duplicates.
            _rehabBaselineRegions.Clear();

            BaselineRegionCollection baseline_regions = _baseline.BaselineRegions;
            int regionIndex = 0;
            // Starts far below any real station, so the first processed region receives true. With
            // regions from 0 to 100 and from 100 to 200, the second receives false because its
            // start equals the stored end; if it started at 150 it would receive true.
            double preStationEnd = double.MinValue;
            foreach (BaselineRegion region in baseline_regions)
            {
                // Regions that need no processing are skipped without moving regionIndex or
                // preStationEnd, so the next processed region is compared with the end of the last
                // processed one.
                if (region.NeedsProcessing)
                {
                    RehabReportRegion region_new = new RehabReportRegion(this, region, regionIndex, !preStationEnd.EqualTo(region.StartStation));
                    preStationEnd = region.EndStation;
                    // Advances for every processed region, including ones dropped afterwards for
                    // lacking rehab, so indexes count all processed regions.
                    regionIndex++;
                    if (region_new.HasRehab)
                    {
                        _rehabBaselineRegions.Add(region_new);
                    }
                }                
            }

            _hasRehab = _rehabBaselineRegions.Count > 0;
        }

        private RehabReportBaseline()
        { }

        /// <summary>
        /// Returns the first kept region with this exact name, or null.
        /// </summary>
        public RehabReportRegion GetReportRegion(string regionName)
        {
            if (_rehabBaselineRegions != null)
            {
                foreach (RehabReportRegion region in _rehabBaselineRegions)
                {
                    if (region.Name == regionName)
                    {
                        return region;
                    }
                }
            }

            return null;
        }

        #region IXmlSerializable 成员

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public virtual void WriteXml(System.Xml.XmlWriter writer)
        {
            // The caller has already opened the element, so Name becomes its attribute; each
            // region gets a serializer built for its runtime type.
            writer.WriteAttributeString("Name", this.Name);

            writer.WriteStartElement("Regions");
            foreach (RehabReportRegion region in this.RehabBaselineRegions)
            {
                XmlSerializer serializer = new XmlSerializer(region.GetType());                    
                serializer.Serialize(writer, region);
            }
            writer.WriteEndElement();
        }

        #endregion
    }
}
