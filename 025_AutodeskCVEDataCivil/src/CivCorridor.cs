/*
 * Represents a corridor as an item that owns a list of baselines and a list of featureline code
 * settings, plus flags, a maximum triangle side length and a code set style name. Read and Write
 * stream the base data first, then the scalar fields, then the code settings as a counted list,
 * then each baseline as a counted list. Every baseline receives this corridor as its parent.
 * Reconstruct and ComputeBoundary hand their work on to every baseline, and Dispose and Clear also
 * empty the owned lists. Both names are built from the head record's name through localized format
 * strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanvitec.Math.Geometry3D;

namespace Autodesk.CVE.Data.Civil
{
    public class CivCorridor : CivItem
    {
        #region Constructors

        public CivCorridor()
        {
            Initialize();
        }

        #endregion

        #region Members

        /// <summary>
        /// Baselines are owned here: Read creates them, Dispose disposes them and Clear empties the
        /// list.
        /// </summary>
        private readonly List<CivCorridorBaseline> _baselines = new List<CivCorridorBaseline>();
        private readonly List<CivFeaturelineCodeInfo> _featurelineCodeInfo = new List<CivFeaturelineCodeInfo>();

        public override CivItemType ItemType
        {
            get { return CivItemType.Corridor; }
        }

        public override string FullName
        {
            get { return string.Format(Localizer.Get("RefNameFullCivilCorridor"), Head.Name); }
        }

        public override string ShortName
        {
            get { return string.Format(Localizer.Get("RefNameShortCivilCorridor"), Head.Name); }
        }

        /// <summary>
        /// This class never reads, writes or resets NumAppliedAssemblies; AsText only reports it.
        /// </summary>
        public int NumAppliedAssemblies { get; set; }

        public bool IsOutOfDate { get; set; }

        public bool IsReferenceObject { get; set; }

        /// <summary>
        /// HasBaselines is a stored flag read from the stream, not computed from the Baselines
        /// list.
        /// </summary>
        public bool HasBaselines { get; set; }

        public bool RebuildAutomatic { get; set; }

        public double MaximumTriangleSideLength { get; set; }

        public string CodeSetStyleName { get; set; }
        
        public IList<CivFeaturelineCodeInfo> FeaturelineCodeInfo
        {
            get { return _featurelineCodeInfo; }
        }

        public IList<CivCorridorBaseline> Baselines
        {
            get { return _baselines; }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Sets the constructor state, and Clear(true) reuses it. HasBaselines and
        /// NumAppliedAssemblies are not set here, so they keep their current values across
        /// Clear(true).
        /// </summary>
        private void Initialize()
        {
            IsOutOfDate = false;
            IsReferenceObject = false;
            RebuildAutomatic = false;
            MaximumTriangleSideLength = 0.0;
            CodeSetStyleName = null;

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

        protected override void Dispose(bool disposing)
        {
            // The baselines are disposed first because Clear(false) below empties the list that
            // holds them. Once Disposed is set, later calls do nothing.
            if (!Disposed)
            {
                if (disposing)
                {
                    foreach (CivCorridorBaseline baseline in _baselines)
                        baseline.Dispose();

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
            // Baselines
            foreach (CivCorridorBaseline baseline in _baselines)
                baseline.Clear();

            // Each baseline is cleared before the list is dropped. The corridor has no
            // reconstructed or process data of its own, so the two calls below only reach the base
            // class.
            _baselines.Clear();
            _featurelineCodeInfo.Clear();

            // reconstructed
            ClearReconstructedData(initialize);

            // process
            ClearProcessData(initialize);          

            // initialize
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
            base.Read(br, parameters, parent);

            // Fields are read in the exact order Write emits them, so any change on one side must
            // be made on the other.
            IsOutOfDate = br.ReadBoolean();
            IsReferenceObject = br.ReadBoolean();
            HasBaselines = br.ReadBoolean();
            RebuildAutomatic = br.ReadBoolean();
            MaximumTriangleSideLength = br.ReadDouble();
            CodeSetStyleName = IoHelper.ReadString(br);

            // Each code setting is stored as a string code followed by two booleans, isDrawn then
            // isConnected. CivFeaturelineCodeInfo.Write has to emit the same order.
            int count = br.ReadInt32();

            for (int i = 0; i < count; i++)
            {
                _featurelineCodeInfo.Add(new CivFeaturelineCodeInfo(IoHelper.ReadString(br),       // code
                                                                    br.ReadBoolean(),              // isDrawn
                                                                    br.ReadBoolean()));            // isConnected
            }

            count = br.ReadInt32();

            for (int i = 0; i < count; i++)
            {
                // Each baseline reads its own record with this corridor as parent. Baselines are
                // therefore read back in the order they were written.
                CivCorridorBaseline baseline = new CivCorridorBaseline();
                baseline.Read(br, parameters, this);
                _baselines.Add(baseline);
            }
        }

        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            bw.Write(IsOutOfDate);
            bw.Write(IsReferenceObject);
            bw.Write(HasBaselines);
            bw.Write(RebuildAutomatic);
            bw.Write(MaximumTriangleSideLength);
            IoHelper.Write(bw, CodeSetStyleName);

            // An Int32 count is written before each list so Read knows how many entries follow.
            bw.Write(_featurelineCodeInfo.Count);

            foreach (CivFeaturelineCodeInfo codeInfo in _featurelineCodeInfo)
                codeInfo.Write(bw);

            bw.Write(_baselines.Count);

            foreach (CivCorridorBaseline baseline in _baselines)
                baseline.Write(bw);
        }

        #endregion

        #region Methods

        public override Boundary ComputeBoundary()
        {
            // With no baselines, the cached Boundary is set to null rather than to an empty
            // Boundary. Otherwise each baseline's boundary is applied in turn to a fresh Boundary.
            if (_baselines.Count == 0)
            {
                Boundary = null;
                return Boundary;
            }

            Boundary = new Boundary();

            foreach (CivCorridorBaseline baseline in _baselines)
                Boundary.Apply(baseline.ComputeBoundary());

            return Boundary;
        }

        public override string AsText()
        {
            StringBuilder output = new StringBuilder();
            output.Append(base.AsText() + "\n");

            output.Append("--- Item Data ---\n");
            output.AppendFormat("# Baselines               : {0}\n", _baselines.Count);
            output.AppendFormat("# FeaturelineCodeInfo     : {0}\n", _featurelineCodeInfo.Count);
            output.AppendFormat("# NumAppliedAssemblies    : {0}\n", NumAppliedAssemblies);

            output.AppendFormat("IsOutOfDate               : {0}\n", IsOutOfDate);
            output.AppendFormat("IsReferenceObject         : {0}\n", IsReferenceObject);
            output.AppendFormat("RebuildAutomatic          : {0}\n", RebuildAutomatic);
            output.AppendFormat("MaximumTriangleSideLength : {0}\n", MaximumTriangleSideLength);
            output.AppendFormat("CodeSetStyleName          : {0}\n", CodeSetStyleName);

            // connectivity info
            if (_featurelineCodeInfo.Count != 0)
            {
                // Each line shows the index, IsDrawn, IsConnected and then the code, which differs
                // from the code-first order used in the stream.
                output.Append("\n--- Featureline Code Info ---\n");

                for (int i = 0; i < _featurelineCodeInfo.Count; i++)
                    output.AppendFormat("[{0}] : {1}, {2}, {3}\n", i, _featurelineCodeInfo[i].IsDrawn, _featurelineCodeInfo[i].IsConnected, _featurelineCodeInfo[i].Code);
            }

            return output.ToString();
        }

        /// <summary>
        /// Only the baselines are reconstructed, since the corridor resolves no handles of its own.
        /// </summary>
        public void Reconstruct()
        {
            // Baselines
            foreach (CivCorridorBaseline baseline in Baselines)
                baseline.Reconstruct();
        }

        #endregion
    }
}
