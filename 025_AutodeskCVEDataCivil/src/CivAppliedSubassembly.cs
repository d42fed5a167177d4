/*
 * Models one applied subassembly: its calculated links, points and shapes, three handles, an
 * origin vector, and three dictionaries that index the links, points and link-point pairs by code.
 * Read and Write stream the string handle, the two numeric handles and the vector, then the three
 * lists in the order links, points, shapes. Reconstruct resolves the handles through the root's
 * lookup table and recurses into points, links and shapes. GenerateLinkDataByCode fills the code
 * indexes, which the three Get methods query and which ClearProcessData empties, so queries return
 * empty lists until the indexes are built.
 */
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
    #region Using Directives

    #endregion

    public class CivAppliedSubassembly : CivItem
    {

        #region Constructors

        public CivAppliedSubassembly()
        {
            Initialize();
        }

        #endregion

        #region Overridable Properties

        public override CivItemType ItemType
        {
            get { return CivItemType.AppliedSubassembly; }
        }

        public override string FullName
        {
            get { return string.Format(Localizer.Get("RefNameFullCivilAppliedSubassembly"), Index); }
        }

        public override string ShortName
        {
            get { return string.Format(Localizer.Get("RefNameShortCivilAppliedSubassembly"), Index); }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// The three item lists are owned here: Dispose disposes their items and Clear empties
        /// them, but the list objects are never replaced.
        /// </summary>
        private readonly List<CivCalcLink> _links = new();

        private readonly List<CivCalcPoint> _points = new();

        private readonly List<CivCalcShape> _shapes = new();

        /// <summary>
        /// Process data: built by GenerateLinkDataByCode and emptied by ClearProcessData.
        /// </summary>
        private readonly Dictionary<string, IList<CalcLinkPointPair>> _linkPointPairsByCode = new();

        private readonly Dictionary<string, IList<CivCalcLink>> _linksByCode = new();

        private readonly Dictionary<string, IList<CivCalcPoint>> _pointsByCode = new();

        #endregion

        #region Public Properties

        public IList<CivCalcLink> Links
        {
            get { return _links; }
        }

        public IList<CivCalcPoint> Points
        {
            get { return _points; }
        }

        public IList<CivCalcShape> Shapes
        {
            get { return _shapes; }
        }

        /// <summary>
        /// Unlike the other two handles this one is text; it is serialized as a string and used as
        /// the lookup key as it stands.
        /// </summary>
        public string BaselineHookedToHandle { get; set; }

        public long SubassemblyHandle { get; set; }

        public long CorridorHandle { get; set; }

        /// <summary>
        /// Zeroed by Initialize and serialized right after the two numeric handles.
        /// </summary>
        public Vec3D OriginSoeToBaseline { get; set; }

        // Helper references
        public CivCorridorBaseline BaselineHookedTo { get; set; }

        public CivSubassembly Subassembly { get; set; }

        public CivCorridor Corridor { get; set; }

        // Process data
        private IDictionary<string, IList<CivCalcLink>> LinksByCode
        {
            get { return _linksByCode; }
        }

        private IDictionary<string, IList<CivCalcPoint>> PointsByCode
        {
            get { return _pointsByCode; }
        }

        private IDictionary<string, IList<CalcLinkPointPair>> LinkPointPairsByCode
        {
            get { return _linkPointPairsByCode; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Private, so it hides the base method of this name; it runs from the constructor and from
        /// Clear(true).
        /// </summary>
        private void Initialize()
        {
            BaselineHookedToHandle = "";
            CorridorHandle = 0;
            SubassemblyHandle = 0;
            OriginSoeToBaseline = Vec3D.Zero;

            InitializeReconstructedData();
            InitializeProcessData();

            base.Initialize();
        }

        private void InitializeReconstructedData()
        {
            BaselineHookedTo = null;
            Subassembly = null;
            Corridor = null;

            base.InitializeReconstructedData();
        }

        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        /// <summary>
        /// The links, points and shapes are disposed before Clear(false) empties their lists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    // Links, then points, then shapes are disposed while still in their lists;
                    // Clear(false) then empties the lists and the code indexes.
                    foreach (CivCalcLink link in Links)
                    {
                        link.Dispose();
                    }

                    foreach (CivCalcPoint point in Points)
                    {
                        point.Dispose();
                    }

                    foreach (CivCalcShape shape in Shapes)
                    {
                        shape.Dispose();
                    }

                    Clear(false);
                }

                Disposed = true;
            }
        }

        public override void Clear(bool initialize)
        {
            // Each child clears its own data before the lists are emptied; the two calls after
            // that find empty lists and so only reset this object's own references and indexes.
            foreach (CivCalcLink link in _links)
            {
                link.Clear(initialize);
            }

            foreach (CivCalcPoint point in _points)
            {
                point.Clear(initialize);
            }

            foreach (CivCalcShape shape in _shapes)
            {
                shape.Clear(initialize);
            }

            _links.Clear();
            _points.Clear();
            _shapes.Clear();

            ClearReconstructedData(initialize);
            ClearProcessData(initialize);

            if (initialize)
            {
                Initialize();
            }

            base.Clear(initialize);
        }

        /// <summary>
        /// With initialize true this drops resolved references here and in every link, point and
        /// shape, keeping the handles so Reconstruct can run again.
        /// </summary>
        public override void ClearReconstructedData(bool initialize)
        {
            foreach (CivCalcLink link in _links)
            {
                link.ClearReconstructedData(initialize);
            }

            foreach (CivCalcPoint point in _points)
            {
                point.ClearReconstructedData(initialize);
            }

            foreach (CivCalcShape shape in _shapes)
            {
                shape.ClearReconstructedData(initialize);
            }

            if (initialize)
            {
                InitializeReconstructedData();
            }

            base.ClearReconstructedData(initialize);
        }

        public override void ClearProcessData(bool initialize)
        {
            foreach (CivCalcLink link in _links)
            {
                link.ClearProcessData(initialize);
            }

            foreach (CivCalcPoint point in _points)
            {
                point.ClearProcessData(initialize);
            }

            foreach (CivCalcShape shape in _shapes)
            {
                shape.ClearProcessData(initialize);
            }

            // Emptying the indexes means GetLinks, GetPoints and GetLinkPointPairs return empty
            // lists until GenerateLinkDataByCode runs again.
            _linksByCode.Clear();
            _pointsByCode.Clear();
            _linkPointPairsByCode.Clear();

            if (initialize)
            {
                InitializeProcessData();
            }

            base.ClearProcessData(initialize);
        }

        /// <summary>
        /// Field order must match Write: base data, the baseline handle string, two 8-byte handles,
        /// the origin vector, then the links, points and shapes, each read with this object as
        /// parent.
        /// </summary>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);

            BaselineHookedToHandle = IoHelper.ReadString(br);
            SubassemblyHandle = br.ReadInt64();
            CorridorHandle = br.ReadInt64();
            OriginSoeToBaseline = IoHelper.ReadVec3D(br);

            IoHelper.Read(br, _links, parameters, this);
            IoHelper.Read(br, _points, parameters, this);
            IoHelper.Read(br, _shapes, parameters, this);
        }

        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            // Same order as Read; swapping any two writes would misalign every field read after
            // them.
            IoHelper.Write(bw, BaselineHookedToHandle);
            bw.Write(SubassemblyHandle);
            bw.Write(CorridorHandle);
            IoHelper.Write(bw, OriginSoeToBaseline);

            IoHelper.Write(bw, Links);
            IoHelper.Write(bw, Points);
            IoHelper.Write(bw, Shapes);
        }

        public override string AsText()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsText() + "\n--- Item Data ---\n");
            sb.AppendFormat("# Links                : {0}\n", _links.Count);
            sb.AppendFormat("# Points               : {0}\n", _points.Count);
            sb.AppendFormat("# Shapes               : {0}\n", _shapes.Count);
            // These counts are the number of codes used as keys in each index, not the number of
            // items, and are zero before GenerateLinkDataByCode.
            sb.AppendFormat("# LinkPointPairsByCode : {0}\n", _linkPointPairsByCode.Count);
            sb.AppendFormat("# LinksByCode          : {0}\n", _linksByCode.Count);
            sb.AppendFormat("# PointsByCode         : {0}\n", _pointsByCode.Count);

            // Each handle is looked up for display only: a hit prints the item's FullPath, a miss
            // prints N/A in LUT.
            CivItem civItem = Parameters.LookupTable.GetByHandle(SubassemblyHandle.ToString());

            if (civItem != null)
            {
                sb.AppendFormat("SubassemblyHandle      : {0} / {1}\n", SubassemblyHandle, civItem.FullPath);
            }
            else
            {
                sb.AppendFormat("SubassemblyHandle      : {0} / N/A in LUT\n", SubassemblyHandle);
            }

            civItem = Parameters.LookupTable.GetByHandle(BaselineHookedToHandle.ToString());

            if (civItem != null)
            {
                sb.AppendFormat("BaselineHookedToHandle : {0} / {1}\n", BaselineHookedToHandle, civItem.FullPath);
            }
            else
            {
                sb.AppendFormat("BaselineHookedToHandle : {0} / N/A in LUT\n", BaselineHookedToHandle);
            }

            sb.AppendFormat("CorridorHandle         : {0}\n", CorridorHandle);
            sb.AppendFormat("OriginSoeToBaseline    : {0}\n", OriginSoeToBaseline);

            return sb.ToString();
        }

        /// <summary>
        /// Resolves this object's three handles, leaving a reference unchanged when its handle is
        /// missing and setting it to null when the item found has another type, then lets points,
        /// links and shapes resolve theirs in that order.
        /// </summary>
        public void Reconstruct()
        {
            CivItem civItem = Root.Parameters.LookupTable.GetByHandle(SubassemblyHandle.ToString());

            if (civItem != null)
            {
                Subassembly = civItem as CivSubassembly;
            }

            civItem = Root.Parameters.LookupTable.GetByHandle(CorridorHandle.ToString());

            if (civItem != null)
            {
                Corridor = civItem as CivCorridor;
            }

            civItem = Root.Parameters.LookupTable.GetByHandle(BaselineHookedToHandle.ToString());

            if (civItem != null)
            {
                BaselineHookedTo = civItem as CivCorridorBaseline;
            }


            foreach (CivCalcPoint point in _points)
            {
                point.Reconstruct();
            }

            foreach (CivCalcLink link in _links)
            {
                link.Reconstruct();
            }

            foreach (CivCalcShape shape in _shapes)
            {
                shape.Reconstruct();
            }
        }

        /// <summary>
        /// Clearing first makes repeated calls rebuild the indexes instead of adding to them. Links
        /// must be indexed before the pairs, because the pairs are built from _linksByCode rather
        /// than from the raw list.
        /// </summary>
        public void GenerateLinkDataByCode()
        {
            _linksByCode.Clear();
            _pointsByCode.Clear();
            _linkPointPairsByCode.Clear();

            ProcessHelper.GenerateLinksByCode(_links, _linksByCode);
            ProcessHelper.GeneratePointsByCode(_points, _pointsByCode);
            ProcessHelper.GenerateLinkPointPairsByCode(_linksByCode, _linkPointPairsByCode);

            // Each shape then builds its own code indexes.
            foreach (CivCalcShape shape in _shapes)
            {
                shape.GenerateLinkDataByCode();
            }
        }

        /// <summary>
        /// The key is the code in invariant upper case, so "top" and "Top" both look up "TOP". A
        /// miss returns a new empty list that is not stored, so adding to it changes nothing; a hit
        /// returns the stored list itself. A null code throws from ToUpperInvariant.
        /// </summary>
        public IList<CivCalcLink> GetLinks(string code)
        {
            string codeUpperCase = code.ToUpperInvariant();

            if (!_linksByCode.ContainsKey(codeUpperCase))
            {
                IList<CivCalcLink> emptyLinks = new List<CivCalcLink>();
                return emptyLinks;
            }

            return _linksByCode[codeUpperCase];
        }

        /// <summary>
        /// Same lookup as GetLinks, over the points index.
        /// </summary>
        public IList<CivCalcPoint> GetPoints(string code)
        {
            string codeUpperCase = code.ToUpperInvariant();

            if (!_pointsByCode.ContainsKey(codeUpperCase))
            {
                IList<CivCalcPoint> emptyPoints = new List<CivCalcPoint>();
                return emptyPoints;
            }

            return _pointsByCode[codeUpperCase];
        }

        /// <summary>
        /// Same lookup as GetLinks, over the pairs index built from the links by code.
        /// </summary>
        public IList<CalcLinkPointPair> GetLinkPointPairs(string code)
        {
            string codeUpperCase = code.ToUpperInvariant();

            if (!_linkPointPairsByCode.ContainsKey(codeUpperCase))
            {
                IList<CalcLinkPointPair> emptyLinkPointPairs = new List<CalcLinkPointPair>();
                return emptyLinkPointPairs;
            }

            return _linkPointPairsByCode[codeUpperCase];
        }

        #endregion

    }
}
