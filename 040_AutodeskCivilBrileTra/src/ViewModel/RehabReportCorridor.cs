/*
 * Wraps one corridor and keeps the baselines that need processing, are not feature-line based and
 * hold at least one rehab region. The constructor builds this tree and then subscribes to the
 * corridor's Modified and Erased events. The handlers log, set a public flag and re-raise through
 * this class's own events with the original sender and arguments. Refresh rebuilds only while the
 * modified flag is set, and Build clears it, so several refreshes after one change rebuild once.
 */
using System;
using System.Collections.Generic;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using System.Xml.Serialization;
using System.Xml;


namespace Autodesk.Civil.BrileTra.ViewModel
{    
    [XmlRoot("Corridor")]
    public class RehabReportCorridor:IXmlSerializable
    {
        public event EventHandler Modified;
        public event ObjectErasedEventHandler Erased;

        /// <summary>
        /// Set by the corridor's Modified handler and cleared only by Build.
        /// </summary>
        public bool IsCorridorModified;
        /// <summary>
        /// Set by the Erased handler; nothing here clears it.
        /// </summary>
        public bool IsCorridorErased;

        private ObjectId _corridorId;
        private string _name;
        private List<RehabReportBaseline> _rehabReportBaselines = new List<RehabReportBaseline>();
        private bool _hasRehab;
        private RehabReportDatabase _rehabDb;

        public ObjectId CorridorId
        {
            get { return _corridorId; }
        }

        public List<RehabReportBaseline> RehabReportBaselines
        {
            get
            {
                return _rehabReportBaselines;
            }
        }
        
        public string Name
        {
            get { return _name; }
        }

        public bool HasRehab
        {
            get { return _hasRehab; }
        }

        public RehabReportCorridor(ObjectId corridorId, RehabReportDatabase rehabDb)
        {
            _rehabDb = rehabDb;
            _corridorId = corridorId;

            Build();

            using (Transaction tr = _corridorId.Database.TransactionManager.StartTransaction())
            {
                // If the ID does not open as a Corridor, the cast gives null and subscribing
                // throws.
                Autodesk.Civil.DatabaseServices.Corridor corr = tr.GetObject(_corridorId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor;
                corr.Modified += new EventHandler(Corr_Modified);
                corr.Erased += new ObjectErasedEventHandler(Corr_Erased);
            }
        }

        private void Corr_Erased(object sender, ObjectErasedEventArgs e)
        {
            Utils.WriteLog("Corr_Erased");
            IsCorridorErased = true;

            if (Erased != null)
            {
                Erased(sender, e);
            }
        }

        private void Corr_Modified(object sender, EventArgs e)
        {
            Utils.WriteLog("Corr_Modified");
            IsCorridorModified = true;

            if (Modified!=null)
            {
                Modified(sender, e);
            }
        }

        /// <summary>
        /// Linear search that returns the first kept baseline with this exact name, or null.
        /// </summary>
        public RehabReportBaseline GetCurrentBaseline(string baselineName)
        {
            if (this._rehabReportBaselines != null)
            {
                foreach (RehabReportBaseline each in _rehabReportBaselines)
                {
                    if (each.Name == baselineName)
                    {
                        return each;
                    }
                }
            }

            return null;
        }

        internal void Build()
        {
            IsCorridorModified = false;           
            _rehabReportBaselines.Clear();

            using (Transaction tr = _corridorId.Database.TransactionManager.StartTransaction())
            {
                // The direct cast throws for a non-corridor object, so the null check covers only
                // a null result from GetObject.
                Corridor corridor = (Corridor)tr.GetObject(_corridorId, OpenMode.ForRead);
                if (null != corridor)
                {
                    _name = corridor.Name;
                    foreach (Baseline baseline in corridor.Baselines)
                    {
                        // Feature-line based baselines are left out before any of their regions
                        // are examined.
                        if (baseline.NeedsProcessing&&!baseline.IsFeatureLineBased())
                        {
                            RehabReportBaseline baseline_new = new RehabReportBaseline(this, baseline);
                            if (baseline_new.HasRehab)
                            {
                                _rehabReportBaselines.Add(baseline_new);
                            }
                        }
                    }                
                }
            }

            _hasRehab = this._rehabReportBaselines.Count > 0;
        }

        /// <summary>
        /// Callers rely on this being a no-op until the corridor changes. After a rebuild, earlier
        /// baseline and region objects are no longer in the list, so references to them must be
        /// looked up again by name.
        /// </summary>
        internal void Refresh()
        {
            if (IsCorridorModified)
            {
                Build();
            }
        }

        private RehabReportCorridor()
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
            // Name goes on the element the caller opened, followed by a Baselines element in which
            // each kept baseline is serialized by its runtime type.
            writer.WriteAttributeString("Name", this.Name);

            writer.WriteStartElement("Baselines");
            foreach (RehabReportBaseline Baseline in this.RehabReportBaselines)
            {
                XmlSerializer serializer = new XmlSerializer(Baseline.GetType());
                serializer.Serialize(writer, Baseline);
            }
            writer.WriteEndElement();                    
        }

        #endregion
    }    
}
