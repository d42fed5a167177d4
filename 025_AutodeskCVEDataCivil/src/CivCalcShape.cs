/*
 * Holds one calculated shape of a corridor: its codes, its links, an area, and the numeric handles
 * of the subassembly and corridor it belongs to. Read and Write stream the handles, codes and
 * links after the base item data. After the whole model is read, Reconstruct turns the two handles
 * into object references through the root lookup table and passes the call on to each link.
 * GenerateLinkDataByCode then builds two code-keyed lookup tables from the links, and GetLinks and
 * GetLinkPointPairs query those tables. Until that call runs, or after ClearProcessData, both
 * queries return empty lists.
 */
using System.Text;
using Autodesk.CVE.Data.Vesper;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.CVE.Data.Civil
{
    public class CivCalcShape : CivItem
    {
        #region Constructors

        public CivCalcShape()
        {
            Initialize();
        }

        #endregion

        #region Members

        public override CivItemType ItemType
        {
            get { return CivItemType.CalculatedShape; }
        }

        public override string FullName
        {
            get { return string.Format(Localizer.Get("RefNameFullCivilCalcShape"), Index); }
        }

        public override string ShortName
        {
            get { return string.Format(Localizer.Get("RefNameShortCivilCalcShape"), Index); }
        }

        public IList<CivCalcLink> Links
        {
            get { return _links; }
        }

        public IList<string> Codes
        {
            get { return _codes; }
        }

        /// <summary>
        /// Area starts at 0, and Read and Write below neither read nor write it, so this class does
        /// not carry it through the binary stream.
        /// </summary>
        public double Area { get; set; }

        /// <summary>
        /// Numeric handle of the owning subassembly, stored as an Int64, which Reconstruct resolves
        /// into Subassembly.
        /// </summary>
        public long SubassemblyBelongedToHandle { get; set; }
        
        /// <summary>
        /// Corridor handle
        /// </summary>
        public long CorridorHandle { get; set; }

        /// <summary>
        /// Reference
        /// </summary>
        public CivSubassembly Subassembly { get; set; }

        /// <summary>
        /// Reference
        /// </summary>
        public CivCorridor Corridor { get; set; }

        #endregion

        #region Members - Codes

        /// <summary>
        /// _codes keeps the order read from the stream, and CodesAsDelimitedString joins them in
        /// that order.
        /// </summary>
        private readonly List<string> _codes = new List<string>();
        private readonly List<CivCalcLink> _links = new List<CivCalcLink>();
        /// <summary>
        /// Both lookup tables are filled only by GenerateLinkDataByCode and emptied by
        /// ClearProcessData. GetLinks and GetLinkPointPairs look their keys up in upper case.
        /// </summary>
        private readonly Dictionary<string, IList<CalcLinkPointPair>> _linkPointPairsByCode = new Dictionary<string, IList<CalcLinkPointPair>>();
        private readonly Dictionary<string, IList<CivCalcLink>> _linksByCode = new Dictionary<string, IList<CivCalcLink>>();

        private IDictionary<string, IList<CivCalcLink>> LinksByCode
        {
            get { return _linksByCode; }
        }

        private IDictionary<string, IList<CalcLinkPointPair>> LinkPointPairsByCode
        {
            get { return _linkPointPairsByCode; }
        }
        
        public string CodesAsDelimitedString
        {
            get
            {
                // empty?
                if (_codes.Count == 0)
                    return string.Empty;

                StringBuilder list = new StringBuilder();

                // Joins the codes with a comma, leaving none after the last and adding no spaces:
                // ["TOP", "DATUM"] gives "TOP,DATUM", and a single code gives just that code.
                for (int i = 0; i < _codes.Count; i++)
                {
                    list.Append(_codes[i]);

                    if (i < _codes.Count - 1)
                        list.Append(","); // add delimiter
                }

                return list.ToString();
            }
        }

        #endregion
        
        #region IDisposable

        /// <summary>
        /// Sets the constructor state, and both the constructor and Clear(true) call it. The base
        /// class initializes its own state last.
        /// </summary>
        private void Initialize()
        {
            SubassemblyBelongedToHandle = 0;
            CorridorHandle = 0;
            Area = 0;

            InitializeReconstructedData();
            InitializeProcessData();

            // base
            base.Initialize();
        }

        /// <summary>
        /// Initialize reconstructed data
        /// </summary>
        private void InitializeReconstructedData()
        {
            Subassembly = null;
            Corridor = null;

            // base
            base.InitializeReconstructedData();
        }

        /// <summary>
        /// Initialize process data and lookup tables
        /// </summary>
        private void InitializeProcessData()
        {
            // base
            base.InitializeProcessData();
        }

        /// <summary>
        /// The links are disposed before Clear(false) empties _links.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The Disposed flag makes repeated calls do nothing. When disposing is false, only the
            // flag is set and the links are left alone.
            if (!Disposed)
            {
                if (disposing)
                {
                    foreach (CivCalcLink link in _links)
                        link.Dispose();

                    Clear(false);
                }

                Disposed = true;
            }
        }

        /// <summary>
        /// initialize the object to its constructor state
        /// </summary>
        public override void Clear(bool initialize)
        {
            // Each link is cleared while it is still in the list. Once _links is emptied, the link
            // loops in ClearReconstructedData and ClearProcessData below visit nothing, so during
            // Clear those calls only reset this shape's references and lookup tables.
            foreach (CivCalcLink link in _links)
                link.Clear(initialize);

            _links.Clear();

            _codes.Clear();

            // reconstructed
            ClearReconstructedData(initialize);

            // process
            ClearProcessData(initialize);

            // reinitialize
            if (initialize)
                Initialize();

            // base
            base.Clear(initialize);
        }

        /// <summary>
        /// Clear reconstructed data
        /// </summary>
        public override void ClearReconstructedData(bool initialize)
        {
            // Links
            foreach (CivCalcLink link in _links)
                link.ClearReconstructedData(initialize);

            // reinitialize
            if (initialize)
                InitializeReconstructedData();

            // base
            base.ClearReconstructedData(initialize);
        }

        /// <summary>
        /// Clear process data and lookup tables
        /// </summary>
        public override void ClearProcessData(bool initialize)
        {
            // Links
            foreach (CivCalcLink link in _links)
                link.ClearProcessData(initialize);

            // Clear the CalcLink lookup tables         
            _linksByCode.Clear();                                               // GenerateLinkDataByCode()
            _linkPointPairsByCode.Clear();                                      // GenerateLinkDataByCode()

            // reinitialize
            if (initialize)
                InitializeProcessData();

            // base
            base.ClearProcessData(initialize);
        }

        #endregion

        #region IO

        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            // base
            base.Read(br, parameters, parent);

            // This must read in the order Write emits: base data, subassembly handle, corridor
            // handle, codes, then links. Each link is read with this shape as its parent.
            SubassemblyBelongedToHandle = br.ReadInt64();
            CorridorHandle = br.ReadInt64();

            IoHelper.Read(br, _codes);
            IoHelper.Read(br, _links, parameters, this);
        }

        public override void Write(BinaryWriter bw)
        {
            // base
            base.Write(bw);

            // The field order here is the stream format and must match Read exactly. Area and the
            // reconstructed references are not written.
            bw.Write(SubassemblyBelongedToHandle);
            bw.Write(CorridorHandle);

            IoHelper.Write(bw, _codes);
            IoHelper.Write(bw, _links);
        }

        #endregion

        #region Methods

        public override string AsText()
        {
            StringBuilder output = new StringBuilder();
            output.Append(base.AsText() + "\n");

            output.Append("--- Item Data ---\n");
            output.AppendFormat("# Links                     : {0}\n", _links.Count);
            output.AppendFormat("# Codes                     : {0}\n", _codes.Count);
            // Both lookup-table counts stay at 0 until GenerateLinkDataByCode has run.
            output.AppendFormat("# LinkPointPairsByCode      : {0}\n", _linkPointPairsByCode.Count);
            output.AppendFormat("# LinksByCode               : {0}\n", _linksByCode.Count);
            output.AppendFormat("Codes                       : {0}\n", CodesAsDelimitedString);
            output.AppendFormat("Area                        : {0}\n", Area);
            output.AppendFormat("SubassemblyBelongedToHandle : {0}\n", SubassemblyBelongedToHandle);
            output.AppendFormat("CorridorHandle              : {0}\n", CorridorHandle);

            return output.ToString();
        }

        public void Reconstruct()
        {
            // reconstruct Subassembly pointer
            CivItem item = Root.Parameters.LookupTable.GetByHandle(SubassemblyBelongedToHandle.ToString());

            // Handles are looked up by their decimal string, e.g. 1234 as "1234", so the lookup
            // table must already hold every item. A missing handle leaves the current reference
            // unchanged, while an item of another type sets it to null through the as cast.
            if (item != null)
                Subassembly = item as CivSubassembly;

            // reconstruct Corridor pointer
            item = Root.Parameters.LookupTable.GetByHandle(CorridorHandle.ToString());

            if (item != null)
                Corridor = item as CivCorridor;

            // reconstruct Links
            foreach (CivCalcLink link in _links)
                link.Reconstruct();
        }

        /// <summary>
        /// Clear and generate the data items to accelerate certain sets of calls
        /// </summary>
        public void GenerateLinkDataByCode()
        {
            // Clear the CalcLink lookup tables           
            _linksByCode.Clear();
            _linkPointPairsByCode.Clear();

            // generate        
            ProcessHelper.GenerateLinksByCode(_links, _linksByCode);
            // GenerateLinkPointPairsByCode reads the links-by-code table that the previous call
            // fills, so the two generate steps must stay in this order.
            ProcessHelper.GenerateLinkPointPairsByCode(_linksByCode, _linkPointPairsByCode);
        }

        public IList<CivCalcLink> GetLinks(string code)
        {
            // Codes in this structure are always upper case
            string codeUpper = code.ToUpperInvariant();

            // "top" and "Top" both look up "TOP", and a null code throws at ToUpperInvariant. An
            // unknown code returns a fresh empty list, never null, and adding to that list does
            // not change the table.
            if (!_linksByCode.ContainsKey(codeUpper))
            {
                List<CivCalcLink> empty = new List<CivCalcLink>();
                return empty;
            }

            return _linksByCode[codeUpper];
        }

        public IList<CalcLinkPointPair> GetLinkPointPairs(string code)
        {
            // Codes in this structure are always upper case
            string codeUpper = code.ToUpperInvariant();

            // Uses the same lookup rule as GetLinks, against the point-pair table, which is only
            // filled after GenerateLinkDataByCode.
            if (!_linkPointPairsByCode.ContainsKey(codeUpper))
            {
                List<CalcLinkPointPair> empty = new List<CalcLinkPointPair>();
                return empty;
            }

            return _linkPointPairsByCode[codeUpper];
        }

        #endregion
    }
}
