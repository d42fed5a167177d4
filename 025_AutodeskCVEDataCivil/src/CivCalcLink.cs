/*
 * Models one calculated link: a list of code strings, its own list of calculated points, and two
 * numeric handles. Read and Write stream the handles, then the codes, then the points. Reconstruct
 * resolves the handles through the root's lookup table and then has each point resolve its own.
 * The code list drives the comma-joined text form and the case-insensitive HasCode checks, and
 * AsText also dumps every point's codes and vectors.
 */
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
    #region Using Directives

    #endregion

    public class CivCalcLink : CivItem
    {

        #region Constructors

        public CivCalcLink()
        {
            Initialize();
        }

        #endregion

        #region Overridable Properties

        public override CivItemType ItemType
        {
            get { return CivItemType.CalculatedLink; }
        }

        public override string FullName
        {
            get { return string.Format(Localizer.Get("RefNameFullCivilCalcLink"), Index); }
        }

        public override string ShortName
        {
            get { return string.Format(Localizer.Get("RefNameShortCivilCalcLink"), Index); }
        }

        public override bool CanVisualize
        {
            get { return true; }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Owned lists: Clear empties both, and Dispose disposes the points first.
        /// </summary>
        private readonly List<string> _codes = new();

        private readonly List<CivCalcPoint> _points = new();

        #endregion

        #region Public Properties

        public IList<CivCalcPoint> Points
        {
            get { return _points; }
        }

        public IList<string> Codes
        {
            get { return _codes; }
        }

        /// <summary>
        /// Stored as a number and looked up by its decimal text in Reconstruct.
        /// </summary>
        public long SubassemblyBelongedToHandle { get; set; }

        public long CorridorHandle { get; set; }

        // Helper References
        public CivSubassembly Subassembly { get; set; }

        /// <summary>
        /// Set only by Reconstruct; a lookup miss leaves the previous value, and a hit of another
        /// type sets null.
        /// </summary>
        public CivCorridor Corridor { get; set; }

        // Derived
        public string CodesAsDelimitedString
        {
            // Joins codes with a bare comma and no spaces: ["TOP", "DATUM"] gives "TOP,DATUM", a
            // single code gives just that code, and no codes give an empty string.
            get
            {
                if (_codes.Count == 0)
                {
                    return string.Empty;
                }

                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < _codes.Count; ++i)
                {
                    sb.Append(_codes[i]);

                    // The comma goes after every code but the last, so no trailing comma is added.
                    if (i < (_codes.Count - 1))
                    {
                        sb.Append(",");
                    }
                }

                return sb.ToString();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Private, so it hides the base method of this name; it runs from the constructor and from
        /// Clear(true).
        /// </summary>
        private void Initialize()
        {
            SubassemblyBelongedToHandle = 0;
            CorridorHandle = 0;

            InitializeReconstructedData();
            InitializeProcessData();

            base.Initialize();
        }

        private void InitializeReconstructedData()
        {
            Subassembly = null;
            Corridor = null;

            base.InitializeReconstructedData();
        }

        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        /// <summary>
        /// The points are disposed before Clear(false) clears and drops them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    // Points are disposed while still listed; Clear(false) then empties the point
                    // and code lists.
                    foreach (CivCalcPoint point in Points)
                    {
                        point.Dispose();
                    }

                    Clear(false);
                }

                Disposed = true;
            }
        }

        public override void Clear(bool initialize)
        {
            // Points clear their own data before the list is emptied; the two calls below then
            // find no points and only reset this object's references.
            foreach (CivCalcPoint point in _points)
            {
                point.Clear(initialize);
            }

            _points.Clear();
            // Codes are plain strings, so they are only removed, not cleared one by one.
            _codes.Clear();

            ClearReconstructedData(initialize);
            ClearProcessData(initialize);

            if (initialize)
            {
                Initialize();
            }

            base.Clear(initialize);
        }

        public override void ClearReconstructedData(bool initialize)
        {
            foreach (CivCalcPoint point in _points)
            {
                point.ClearReconstructedData(initialize);
            }

            if (initialize)
            {
                InitializeReconstructedData();
            }

            base.ClearReconstructedData(initialize);
        }

        public override void ClearProcessData(bool initialize)
        {
            foreach (CivCalcPoint point in _points)
            {
                point.ClearProcessData(initialize);
            }

            if (initialize)
            {
                InitializeProcessData();
            }

            base.ClearProcessData(initialize);
        }

        /// <summary>
        /// Order must match Write: base data, two 8-byte handles, the codes, then the points read
        /// with this link as parent.
        /// </summary>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);

            SubassemblyBelongedToHandle = br.ReadInt64();
            CorridorHandle = br.ReadInt64();

            IoHelper.Read(br, _codes);
            IoHelper.Read(br, _points, parameters, this);
        }

        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            bw.Write(SubassemblyBelongedToHandle);
            bw.Write(CorridorHandle);

            IoHelper.Write(bw, _codes);
            // Codes before points, mirroring Read.
            IoHelper.Write(bw, _points);
        }

        public override string AsText()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsText() + "\n--- Item Data ---\n");
            sb.AppendFormat("# Points                    : {0}\n", _points.Count);
            sb.AppendFormat("# Codes                     : {0}\n", _codes.Count);
            sb.AppendFormat("Codes                       : {0}\n", CodesAsDelimitedString);
            sb.AppendFormat("SubassemblyBelongedToHandle : {0}\n", SubassemblyBelongedToHandle);
            sb.AppendFormat("CorridorHandle              : {0}\n", CorridorHandle);

            // Each point gets its own numbered block, counted from 0 in list order.
            for (int i = 0; i < _points.Count; ++i)
            {
                CivCalcPoint point = _points[i];

                sb.AppendFormat("\n--- Point {0}---\n", i);
                sb.AppendFormat("# Codes                     : {0}\n", point.Codes.Count);
                sb.AppendFormat("Codes                       : {0}\n", point.CodesAsDelimitedString);
                sb.AppendFormat("SoeToBaseline               : {0}\n", point.SoeToBaseline);
                sb.AppendFormat("SoeToSubassembly            : {0}\n", point.SoeToSubassembly);
                sb.AppendFormat("NormalToSubassembly         : {0}\n", point.NormalToSubassembly);
                sb.AppendFormat("NormalToBaseline            : {0}\n", point.NormalToBaseline);
                sb.AppendFormat("XyzFromBaseline             : {0}\n", point.XyzFromBaseline);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Resolves the two handles by their decimal text, then has each point resolve its own
        /// handles.
        /// </summary>
        public void Reconstruct()
        {
            CivItem civItem = Root.Parameters.LookupTable.GetByHandle(SubassemblyBelongedToHandle.ToString());

            if (civItem != null)
            {
                Subassembly = civItem as CivSubassembly;
            }

            civItem = Root.Parameters.LookupTable.GetByHandle(CorridorHandle.ToString());

            if (civItem != null)
            {
                Corridor = civItem as CivCorridor;
            }

            foreach (CivCalcPoint point in _points)
            {
                point.Reconstruct();
            }
        }

        // This is case insensitive
        public bool HasCode(string code)
        {
            // Ordinal comparison ignoring case, so "top" matches "TOP"; an empty code list gives
            // false.
            return _codes.Any(c => string.Compare(c, code, StringComparison.OrdinalIgnoreCase) == 0);
        }

        // This is case insensitive
        public bool HasCode(IList<string> codes)
        {
            // True when any requested code matches any stored code, ignoring case. Every input
            // code is paired with every stored code, so the work grows as their product, and an
            // empty input or an empty stored list gives false.
            return codes.SelectMany(code => _codes, (code, c) => new { code, c })
                .Where(t => string.Compare(t.c, t.code, StringComparison.OrdinalIgnoreCase) == 0)
                .Select(t => t.code)
                .Any();
        }

        #endregion

    }
}
