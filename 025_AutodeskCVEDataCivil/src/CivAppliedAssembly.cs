/*
 * Models one applied assembly as a list of applied subassemblies, plus a station and two numeric
 * handles that are read from a binary stream and resolved into object references later. Read and
 * Write walk the same field order, with the subassemblies stored as a count-prefixed list after
 * the scalars. Reconstruct turns the handles into Assembly and Corridor through the root's lookup
 * table and then recurses into each subassembly. The three Clear methods cascade to the
 * subassemblies first, optionally reinitialize this object, and finish with the base call.
 */
using System.Text;

namespace Autodesk.CVE.Data.Civil
{
    #region Using Directives

    #endregion

    public class CivAppliedAssembly : CivItem
    {

        #region Constructors

        public CivAppliedAssembly()
        {
            Initialize();
        }

        #endregion

        #region Overridable Properties

        public override CivItemType ItemType
        {
            get { return CivItemType.AppliedAssembly; }
        }

        public override string FullName
        {
            get { return string.Format(Localizer.Get("RefNameFullCivilAppliedAssembly"), Index); }
        }

        public override string ShortName
        {
            get { return string.Format(Localizer.Get("RefNameShortCivilAppliedAssembly"), Index); }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Owned by this object and never replaced, so the reference handed out by Subassemblies
        /// stays valid across Clear.
        /// </summary>
        private readonly List<CivAppliedSubassembly> _subassemblies = new();

        #endregion

        #region Public Properties

        public List<CivAppliedSubassembly> Subassemblies
        {
            get { return _subassemblies; }
        }

        // From LandXML
        public double Station { get; set; }

        // Non-LandXML

        public long AssemblyHandle { get; set; }

        /// <summary>
        /// Kept as a number; Reconstruct looks it up by its decimal text, so 42 is searched as
        /// "42".
        /// </summary>
        public long CorridorHandle { get; set; }

        // Helper references
        public CivAssembly Assembly { get; set; }

        /// <summary>
        /// Set only by Reconstruct; a hit of another type sets it to null through the as cast,
        /// while a miss leaves the previous value.
        /// </summary>
        public CivCorridor Corridor { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Private, so it hides rather than overrides the base method of this name; it runs from
        /// the constructor and from Clear(true), zeroing the station and handles before the base
        /// reset.
        /// </summary>
        private void Initialize()
        {
            Station = 0;
            CorridorHandle = 0;
            AssemblyHandle = 0;

            InitializeReconstructedData();
            InitializeProcessData();

            base.Initialize();
        }

        private void InitializeReconstructedData()
        {
            Assembly = null;
            Corridor = null;

            base.InitializeReconstructedData();
        }

        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        /// <summary>
        /// Runs once: Disposed guards against a second pass. The subassemblies are disposed before
        /// Clear(false) empties their list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    foreach (CivAppliedSubassembly subassembly in Subassemblies)
                    {
                        subassembly.Dispose();
                    }

                    // Clear(false) empties the list without reinitializing, since the object is
                    // being torn down.
                    Clear(false);
                }

                Disposed = true;
            }
        }

        public override void Clear(bool initialize)
        {
            // Children are cleared while the list still holds them; once the list is emptied, the
            // two calls below find no subassemblies to visit.
            foreach (CivAppliedSubassembly subassembly in _subassemblies)
            {
                subassembly.Clear(initialize);
            }

            _subassemblies.Clear();

            ClearReconstructedData(initialize);
            ClearProcessData(initialize);

            if (initialize)
            {
                Initialize();
            }

            base.Clear(initialize);
        }

        /// <summary>
        /// With initialize true this drops the references found by Reconstruct but keeps the read
        /// handles, so a later Reconstruct can resolve them again.
        /// </summary>
        public override void ClearReconstructedData(bool initialize)
        {
            foreach (CivAppliedSubassembly subassembly in _subassemblies)
            {
                subassembly.ClearReconstructedData(initialize);
            }

            if (initialize)
            {
                InitializeReconstructedData();
            }

            base.ClearReconstructedData(initialize);
        }

        public override void ClearProcessData(bool initialize)
        {
            foreach (CivAppliedSubassembly subassembly in _subassemblies)
            {
                subassembly.ClearProcessData(initialize);
            }

            if (initialize)
            {
                InitializeProcessData();
            }

            base.ClearProcessData(initialize);
        }

        /// <summary>
        /// Must read exactly what Write wrote, in the same order: base data, an 8-byte station, two
        /// 8-byte handles, a 4-byte count, then that many subassemblies. New subassemblies are
        /// appended to any already in the list.
        /// </summary>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);

            Station = br.ReadDouble();
            AssemblyHandle = br.ReadInt64();
            CorridorHandle = br.ReadInt64();

            // A count of 3 reads three subassemblies, each given this object as parent; zero or a
            // negative count reads none.
            int cntSubassembly = br.ReadInt32();
            for (int i = 0; i < cntSubassembly; ++i)
            {
                CivAppliedSubassembly appliedSubassembly = new();
                appliedSubassembly.Read(br, parameters, this);
                _subassemblies.Add(appliedSubassembly);
            }
        }

        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            bw.Write(Station);
            bw.Write(AssemblyHandle);
            bw.Write(CorridorHandle);

            // Count is an int, matching the ReadInt32 in Read.
            bw.Write(_subassemblies.Count);

            foreach (CivAppliedSubassembly subassembly in _subassemblies)
            {
                subassembly.Write(bw);
            }
        }

        public override string AsText()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsText() + "\n--- Item Data ---\n");
            sb.AppendFormat("# Subassemblies        : {0}\n", _subassemblies.Count);
            sb.AppendFormat("Station                : {0}\n", Station);
            sb.AppendFormat("AssemblyHandle         : {0}\n", AssemblyHandle);
            sb.AppendFormat("CorridorHandle         : {0}\n", CorridorHandle);

            return sb.ToString();
        }

        /// <summary>
        /// Lookup keys are the handles' decimal text. A handle absent from the table leaves the
        /// matching reference unchanged; a found item of the wrong type becomes null.
        /// </summary>
        public void Reconstruct()
        {
            CivItem civItem = Root.Parameters.LookupTable.GetByHandle(AssemblyHandle.ToString());

            if (civItem != null)
            {
                Assembly = civItem as CivAssembly;
            }

            civItem = Root.Parameters.LookupTable.GetByHandle(CorridorHandle.ToString());

            if (civItem != null)
            {
                Corridor = civItem as CivCorridor;
            }

            // Subassemblies resolve their own handles and children after this object's.
            foreach (CivAppliedSubassembly subassembly in _subassemblies)
            {
                subassembly.Reconstruct();
            }
        }

        #endregion

    }
}
