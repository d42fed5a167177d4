/*
 * Holds, for one drawing, the list of corridors that have rehab data and the current corridor,
 * baseline and region selection that RehabManager reads. Build replaces the whole list, while
 * BuildToInclude appends a single corridor on demand. Both enumerate the corridors of the civil
 * document for AeccApi.CurDatabase, and the stored Database supplies only DB and FileName.
 * SetCurrentRegion resolves a selection from a corridor ID and names, falling back to the first
 * baseline or region when the already current corridor is asked for an unknown name. XML output
 * writes a version, the file name and each kept corridor.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using System.Xml.Serialization;
using System.Xml;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    public class RehabReportDatabase : IXmlSerializable
    {
        /// <summary>
        /// These three public fields form the current selection. SetCurrentRegion sets them, but it
        /// leaves the corridor unchanged when a lookup fails.
        /// </summary>
        public RehabReportCorridor _currentCorridor;
        public RehabReportBaseline _currentBaseline;
        public RehabReportRegion _currentRegionHasRehab;

        private Database _db;
        private bool _hasRehab;
        /// <summary>
        /// Only corridors with HasRehab are added.
        /// </summary>
        private List<RehabReportCorridor> _rehabReportCorridors = new List<RehabReportCorridor>();

        public List<RehabReportCorridor> RehabReportCorridors
        {
            get { return _rehabReportCorridors; }
        }

        public RehabReportDatabase(Database db)
        {
            _db = db;
            // Constructing therefore opens and walks every corridor of the current drawing at
            // once.
            Build();
        }

        public bool HasRehab
        {
            get { return _hasRehab; }
        }

        public Database DB
        {
            get { return this._db; }
        }

        public string FileName
        {
            get { return _db.Filename; }
        }

        /// <summary>
        /// Returns the number kept: with five corridors of which two have rehab data, the list
        /// holds two, 2 is returned and HasRehab is true.
        /// </summary>
        public int Build()
        {
            this._rehabReportCorridors.Clear();
            foreach (ObjectId id in CivilDocument.GetCivilDocument(AeccApi.CurDatabase).CorridorCollection)
            {
                RehabReportCorridor aRehabReportCorridor = new RehabReportCorridor(id, this);
                if (aRehabReportCorridor.HasRehab)
                {
                    this._rehabReportCorridors.Add(aRehabReportCorridor);
                }
            }
            this._hasRehab = this._rehabReportCorridors.Count > 0;
            return this._rehabReportCorridors.Count;
        }

        /// <summary>
        /// Appends without checking for an existing entry, and TryToIncludeCorridor calls it only
        /// when the ID is absent; an ID not in the drawing's collection adds nothing.
        /// </summary>
        public void BuildToInclude(ObjectId corridorIdInclude)
        {
            foreach (ObjectId id in CivilDocument.GetCivilDocument(AeccApi.CurDatabase).CorridorCollection)
            {
                if (id==corridorIdInclude)
                {
                    RehabReportCorridor aRehabReportCorridor = new RehabReportCorridor(id, this);
                    if (aRehabReportCorridor.HasRehab)
                    {
                        this._rehabReportCorridors.Add(aRehabReportCorridor);
                    }
                }                
            }
            this._hasRehab = this._rehabReportCorridors.Count > 0;
        }        

        /// <summary>
        /// Counts through all kept regions in corridor, baseline and region order and returns the
        /// one at the zero-based index without changing the selection. With regions r0 and r1 in
        /// the first corridor and r2 in the second, index 2 returns r2, while 3 or any negative
        /// index returns null.
        /// </summary>
        internal RehabReportRegion SetCurrentRegionForTest(int regionIndexInput)
        {
            int regionIndex = regionIndexInput;
            if (this._rehabReportCorridors != null)
            {
                foreach (RehabReportCorridor aRehabReportCorridor in _rehabReportCorridors)
                {
                    foreach (RehabReportBaseline aRehabReportBaseline in aRehabReportCorridor.RehabReportBaselines)
                    {
                        foreach (RehabReportRegion aRehabReportRegion in aRehabReportBaseline.RehabBaselineRegions)
                        {
                            if (regionIndex==0)
                            {                                
                                return aRehabReportRegion;
                            }
                            regionIndex--;
                        }
                    }
                }
            }
            return null;
        }

        internal void SetCurrentRegionByName(string regionName)
        {
            // An unknown name sets the current region to null while the corridor and baseline
            // stay.
            if (_currentCorridor!=null&&_currentBaseline!=null)
            {
                this._currentRegionHasRehab = _currentBaseline.GetReportRegion(regionName);
            }            
        }

        internal bool SetCurrentRegion(ObjectId corridorId, string baselineName, string regionName)
        {
            // Cleared first, so a failed call leaves no current baseline or region, while the
            // current corridor keeps its previous value.
            this._currentBaseline = null;
            this._currentRegionHasRehab = null;
            // Makes sure the corridor is listed before either branch searches for it.
            TryToIncludeCorridor(corridorId, baselineName, regionName);

            // When the corridor is already current, unknown names fall back: a missing baseline
            // name picks the first kept baseline and a missing region name the first kept region
            // of that baseline, so with baselines B0 and B2, asking for B1 selects B0.
            if (this._currentCorridor != null && this._currentCorridor.CorridorId == corridorId)
            {
                // Refresh rebuilds only after a change, so the names are looked up in up-to-date
                // objects.
                this._currentCorridor.Refresh();

                RehabReportBaseline aRehabReportBaseline = this._currentCorridor.GetCurrentBaseline(baselineName);
                if (aRehabReportBaseline == null && this._currentCorridor.RehabReportBaselines != null && this._currentCorridor.RehabReportBaselines.Count > 0)
                {
                    aRehabReportBaseline = this._currentCorridor.RehabReportBaselines[0];
                }

                if (aRehabReportBaseline != null)
                {
                    RehabReportRegion aRehabReportRegion = aRehabReportBaseline.GetReportRegion(regionName);
                    if (aRehabReportRegion == null && aRehabReportBaseline.RehabBaselineRegions != null && aRehabReportBaseline.RehabBaselineRegions.Count > 0)
                    {
                        aRehabReportRegion = aRehabReportBaseline.RehabBaselineRegions[0];
                    }

                    if (aRehabReportRegion != null)
                    {
                        this._currentBaseline = aRehabReportBaseline;
                        this._currentRegionHasRehab = aRehabReportRegion;
                        return true;
                    }
                }
            }
            else
            {
                //if not found current
                if (this._rehabReportCorridors != null)
                {
                    // Here both names must match exactly, with no fallback, and only on success
                    // does the current corridor switch.
                    foreach (RehabReportCorridor aRehabReportCorridor in this._rehabReportCorridors)
                    {
                        if (corridorId == aRehabReportCorridor.CorridorId)
                        {
                            aRehabReportCorridor.Refresh();

                            RehabReportBaseline aRehabReportBaseline = aRehabReportCorridor.GetCurrentBaseline(baselineName);
                            if (aRehabReportBaseline != null)
                            {
                                RehabReportRegion aRehabReportRegion = aRehabReportBaseline.GetReportRegion(regionName);
                                if (aRehabReportRegion != null)
                                {
                                    this._currentCorridor = aRehabReportCorridor;
                                    this._currentBaseline = aRehabReportBaseline;
                                    this._currentRegionHasRehab = aRehabReportRegion;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        private void TryToIncludeCorridor(ObjectId corridorId, string baselineName, string regionName)
        {
            // Keeps this path from adding a second entry for a corridor that is already listed.
            if (RehabReportCorridors.Find(c => c.CorridorId == corridorId) == null)
            {
                BuildToInclude(corridorId);
            }
        }

        /// <summary>
        /// Returns the listed corridor with this ID, or null, and leaves the current selection
        /// untouched.
        /// </summary>
        internal RehabReportCorridor GetCurrentCorridor(ObjectId corridorId)
        {
            if (this._rehabReportCorridors != null)
            {
                foreach (RehabReportCorridor aRehabReportCorridor in this._rehabReportCorridors)
                {
                    if (corridorId == aRehabReportCorridor.CorridorId)
                    {
                        return aRehabReportCorridor;
                    }
                }
            }
            return null;
        }

        internal RehabReportBaseline GetCurrentBaseline(ObjectId corridorId, string baselineName)
        {
            if (this._rehabReportCorridors != null)
            {
                foreach (RehabReportCorridor aRehabReportCorridorOld in this._rehabReportCorridors)
                {
                    if (corridorId == aRehabReportCorridorOld.CorridorId)
                    {
                        // The first corridor with a matching ID answers; the result is null if
                        // none matches or if that corridor has no kept baseline of that name.
                        return aRehabReportCorridorOld.GetCurrentBaseline(baselineName);
                    }
                }
            }
            return null;
        }

        private RehabReportDatabase()
        { }

        #region IXmlSerializable 成员

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Any exception is logged and swallowed, so the output can end partway through with no
            // error reaching the caller.
            try
            {
                writer.WriteAttributeString("Version", "1.0");
                writer.WriteAttributeString("FileName", this.FileName);

                writer.WriteStartElement("Corridors");
                foreach (RehabReportCorridor aRehabReportCorridor in this._rehabReportCorridors)
                {
                    XmlSerializer serializer = new XmlSerializer(aRehabReportCorridor.GetType());
                    serializer.Serialize(writer, aRehabReportCorridor);
                }
                writer.WriteEndElement();
            }
            catch (Exception e)
            {
                Utils.WriteExceptionLog("write xml", e);
            }
        }

        #endregion
    }
}
