/*
 * Models one calculated point: its code strings, two numeric handles and five vectors that locate
 * and orient it. Read and Write stream the handles, the five vectors and then the codes, in a
 * fixed order that both must share; AsText prints the vectors in a different order that has no
 * bearing on the stream. Reconstruct resolves the two handles through the root's lookup table, and
 * HasCode checks the codes ignoring case. With no children, its Clear methods reset only its own
 * state.
 */
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
    #region Using Directives

    #endregion

    public class CivCalcPoint : CivItem
    {

        #region Constructors

        public CivCalcPoint()
        {
            Initialize();
        }

        #endregion

        #region Overridable Properties

        public override CivItemType ItemType
        {
            get { return CivItemType.CalculatedPoint; }
        }

        public override string FullName
        {
            get { return string.Format(Localizer.Get("RefNameFullCivilCalcPoint"), Index); }
        }

        public override string ShortName
        {
            get { return string.Format(Localizer.Get("RefNameShortCivilCalcPoint"), Index); }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Emptied by Clear; the list object itself is never replaced, so Codes stays valid.
        /// </summary>
        private readonly List<string> _codes = new();

        #endregion

        #region Public Properties

        public IList<string> Codes
        {
            get { return _codes; }
        }

        /// <summary>
        /// Stored as numbers and looked up by their decimal text in Reconstruct.
        /// </summary>
        public long SubassemblyBelongedToHandle { get; set; }

        public long CorridorHandle { get; set; }

        public Vec3D SoeToBaseline { get; set; }

        public Vec3D SoeToSubassembly { get; set; }

        public Vec3D NormalToSubassembly { get; set; }

        public Vec3D NormalToBaseline { get; set; }

        public Vec3D XyzFromBaseline { get; set; }

        // Helper References
        public CivSubassembly Subassembly { get; set; }

        /// <summary>
        /// Set only by Reconstruct; a lookup miss keeps the previous value, and a hit of another
        /// type sets null.
        /// </summary>
        public CivCorridor Corridor { get; set; }

        // Derived
        public string CodesAsDelimitedString
        {
            // Joins codes with a bare comma: ["A", "B", "C"] gives "A,B,C", and no codes give an
            // empty string.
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
        /// Clear(true), zeroing both handles and all five vectors.
        /// </summary>
        private void Initialize()
        {
            SubassemblyBelongedToHandle = 0;
            CorridorHandle = 0;
            NormalToBaseline = Vec3D.Zero;
            NormalToSubassembly = Vec3D.Zero;
            SoeToBaseline = Vec3D.Zero;
            SoeToSubassembly = Vec3D.Zero;
            XyzFromBaseline = Vec3D.Zero;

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

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    // The point owns no children, so disposing only clears the codes and, with
                    // false, skips reinitializing.
                    Clear(false);
                }

                Disposed = true;
            }
        }

        /// <summary>
        /// With initialize false only the codes are removed, and the handles and vectors keep their
        /// values; with true they are zeroed too.
        /// </summary>
        public override void Clear(bool initialize)
        {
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
            if (initialize)
            {
                InitializeReconstructedData();
            }

            base.ClearReconstructedData(initialize);
        }

        public override void ClearProcessData(bool initialize)
        {
            if (initialize)
            {
                InitializeProcessData();
            }

            base.ClearProcessData(initialize);
        }

        /// <summary>
        /// Order must match Write: base data, two 8-byte handles, then NormalToBaseline,
        /// NormalToSubassembly, SoeToBaseline, SoeToSubassembly, XyzFromBaseline, then the codes.
        /// Swapping two vector reads would load values into the wrong properties without any error.
        /// </summary>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);

            SubassemblyBelongedToHandle = br.ReadInt64();
            CorridorHandle = br.ReadInt64();

            NormalToBaseline = IoHelper.ReadVec3D(br);
            NormalToSubassembly = IoHelper.ReadVec3D(br);
            SoeToBaseline = IoHelper.ReadVec3D(br);
            SoeToSubassembly = IoHelper.ReadVec3D(br);
            XyzFromBaseline = IoHelper.ReadVec3D(br);

            IoHelper.Read(br, _codes);
        }

        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            bw.Write(SubassemblyBelongedToHandle);
            bw.Write(CorridorHandle);

            // Vector order mirrors Read, not the property declarations or AsText.
            IoHelper.Write(bw, NormalToBaseline);
            IoHelper.Write(bw, NormalToSubassembly);
            IoHelper.Write(bw, SoeToBaseline);
            IoHelper.Write(bw, SoeToSubassembly);
            IoHelper.Write(bw, XyzFromBaseline);

            IoHelper.Write(bw, _codes);
        }

        public override string AsText()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsText() + "\n--- Item Data ---\n");
            sb.AppendFormat("# Codes                     : {0}\n", _codes.Count);
            sb.AppendFormat("Codes                       : {0}\n", CodesAsDelimitedString);
            sb.AppendFormat("SubassemblyBelongedToHandle : {0}\n", SubassemblyBelongedToHandle);
            sb.AppendFormat("CorridorHandle              : {0}\n", CorridorHandle);
            sb.AppendFormat("SoeToBaseline               : {0}\n", SoeToBaseline);
            sb.AppendFormat("SoeToSubassembly            : {0}\n", SoeToSubassembly);
            sb.AppendFormat("NormalToSubassembly         : {0}\n", NormalToSubassembly);
            sb.AppendFormat("NormalToBaseline            : {0}\n", NormalToBaseline);
            sb.AppendFormat("XyzFromBaseline             : {0}\n", XyzFromBaseline);

            return sb.ToString();
        }

        /// <summary>
        /// Unlike links and subassemblies there are no children to recurse into; only the two
        /// handles are resolved.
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
        }

        // This is case insensitive
        public bool HasCode(string code)
        {
            // Ordinal comparison ignoring case, so "curb" matches "CURB"; a point with no codes
            // always gives false.
            return _codes.Any(c => string.Compare(c, code, StringComparison.OrdinalIgnoreCase) == 0);
        }

        #endregion

    }
}
