using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.IO;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;

namespace Autodesk.CVE.Data.Civil
{
    /// <summary>
    /// Corridor featureline map. Contains source data of corridor featureline objects.
    /// </summary>
    public class CivFeaturelineMap : CivItem
    {
        #region Public properties

        /// <summary>
        /// Corduroy object type, intended to be overridden by child objects
        /// </summary>
        public override CivItemType ItemType { get { return CivItemType.CorridorFeaturelineMap; } }

        /// <summary>
        /// Reference name in extracted XML file, full text version
        /// </summary>
        public override string FullName { get { return string.Format(Localizer.Get("RefNameFullCivilFeaturelineMap"), Index); } }

        /// <summary>
        /// Reference name in extracted XML file, short text version
        /// </summary>
        public override string ShortName { get { return string.Format(Localizer.Get("RefNameShortCivilFeaturelineMap"), Index); } }

        /// <summary>
        /// Featurelines in this map
        /// </summary>
        public IList<CivFeatureline> Featurelines { get { return _featurelines; } }

        /// <summary>
        /// Code information involving featurelines connection
        /// </summary>
        public CivFeaturelineCodeInfo CodeInfo { get { return _codeInfo; } }

        /// <summary>
        /// Handle of corridor this map is targeting
        /// </summary>
        public long CorridorHandle { get; set; }

        /// <summary>
        /// Mapped (reconstructed) corridor. This can be null if it could not be mapped with the given handle.
        /// </summary>
        public CivCorridor Corridor { get; set; }

        #endregion

        #region Private fields

        /// <summary>
        /// The code info object is created once and is never replaced; Read overwrites its fields
        /// in place.
        /// </summary>
        readonly CivFeaturelineCodeInfo _codeInfo = new CivFeaturelineCodeInfo();
        /// <summary>
        /// Owned featureline list; Clear empties it and Dispose disposes each item.
        /// </summary>
        readonly List<CivFeatureline> _featurelines = new List<CivFeatureline>();

        #endregion

        #region Construction / destruction / clearing

        /// <summary>
        /// Constructor
        /// </summary>
        public CivFeaturelineMap()
        {
            // Constructing runs the same reset as Clear(true), so a new map matches a cleared one.
            Initialize();
        }

        /// <summary>
        /// Initializes source data
        /// </summary>
        private void Initialize()
        {
            CorridorHandle = 0;
            InitializeReconstructedData();
            InitializeProcessData();
            base.Initialize();
        }

        /// <summary>
        /// Initializes mapped (usable) data
        /// </summary>
        private void InitializeReconstructedData()
        {
            Corridor = null;

            base.InitializeReconstructedData();
        }

        /// <summary>
        /// Initializes processed data
        /// </summary>
        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        /// <summary>
        /// Releases all unmanaged resources
        /// </summary>
        /// <param name="disposing">True disposes managed and unmanaged resources. False only releases unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
            // The Disposed flag makes repeated Dispose calls a no-op.
            if (!Disposed)
            {
                if (disposing)
                {
                    // The featurelines are disposed before Clear(false) empties their list.
                    foreach (var item in _featurelines)
                        item.Dispose();
                    Clear(false);
                }

                Disposed = true;
            }
        }

        /// <summary>
        /// Resets the data for this object to its default state
        /// </summary>
        /// <param name="initialize">Re-initializes the object, including a call to <see cref="Initialize"/></param>
        public override void Clear(bool initialize)
        {
            // Featurelines are cleared before the list is emptied; CodeInfo is not reset by Clear.
            foreach(var item in _featurelines)
                item.Clear(initialize);
            _featurelines.Clear();

            // These run after the list is emptied, so only this level's data is reset.
            ClearReconstructedData(initialize);
            ClearProcessData(initialize);

            if (initialize)
                Initialize();

            base.Clear(initialize);
        }

        /// <summary>
        /// Clears mapped (usable) data
        /// </summary>
        /// <param name="initialize">Re-initializes the object, including a call to <see cref="InitializeReconstructedData"/></param>
        public override void ClearReconstructedData(bool initialize)
        {
            // Reconstructed links are dropped bottom-up across all featurelines.
            foreach (var item in _featurelines)
                item.ClearReconstructedData(initialize);

            if (initialize)
                InitializeReconstructedData();

            base.ClearReconstructedData(initialize);
        }

        /// <summary>
        /// Clears processed data
        /// </summary>
        /// <param name="initialize">Re-initializes the object, including a call to <see cref="InitializeProcessData"/></param>
        public override void ClearProcessData(bool initialize)
        {
            foreach (var item in _featurelines)
                item.ClearProcessData(initialize);

            if (initialize)
                InitializeProcessData();

            base.ClearProcessData(initialize);
        }

        #endregion

        #region IO

        /// <summary>
        /// Reads a serialized item from an open binary reader
        /// </summary>
        /// <param name="br">Open binary reader</param>
        /// <param name="parameters">Export parameters applicable during the extract phase</param>
        /// <param name="parent">Parent item</param>
        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            // Field order must match Write: base, corridor handle, code info, count, featurelines.
            base.Read(br, parameters, parent);

            CorridorHandle = br.ReadInt64();
            // Code info sits between the handle and the count, so its layout change would shift
            // the featureline data.
            CodeInfo.Read(br);

            // Featurelines are appended, so reading into a non-empty map keeps existing entries.
            int featurelineCount = br.ReadInt32();
            for (int i = 0; i < featurelineCount; i++)
            {
                var featureline = new CivFeatureline();
                featureline.Read(br, parameters, this);
                _featurelines.Add(featureline);
            }
        }

        /// <summary>
        /// Writes this source data to an open binary writer
        /// </summary>
        /// <param name="bw">Open binary writer</param>
        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            bw.Write(CorridorHandle);
            CodeInfo.Write(bw);

            bw.Write(_featurelines.Count);
            foreach (var featureline in _featurelines)
                featureline.Write(bw);
        }

        /// <summary>
        /// Computes the boundary for the object
        /// </summary>
        /// <returns>Object boundary</returns>
        public override Boundary ComputeBoundary()
        {
            // With no featurelines the boundary is null, not an empty Boundary.
            if (_featurelines.Count == 0)
            {
                Boundary = null;
            }
            else
            {
                // Each call rebuilds the boundary as the union of all featureline boundaries.
                Boundary = new Boundary();
                foreach (var line in _featurelines)
                    Boundary.Apply(line.ComputeBoundary());
            }

            return Boundary;
        }

        /// <summary>
        /// Converts this source data to a human readable format.
        /// </summary>
        public override string AsText()
        {
            StringBuilder sb = new StringBuilder();

            // Base object first
            sb.Append(base.AsText() + "\n--- Item Data ---\n");

            // This instance second
            sb.AppendFormat("# Featurelines        : {0}\n", _featurelines.Count);
            sb.AppendFormat("CorridorHandle        : {0}\n", CorridorHandle);

            // The code info block is appended after this level's fields in the dump.
            sb.Append("\n--- Code Info ---\n" + _codeInfo.AsText());

            return sb.ToString();
        }

        #endregion

        #region Reconstruction

        /// <summary>
        /// Reconstructs data based on serialized source data
        /// </summary>
        /// <param name="table">Lookup table to aid reconstruction</param>
        public void Reconstruct(CivItemLookupTable table)
        {
            // The corridor is looked up by the handle's decimal text; a missed lookup keeps the
            // previous link, and an item of another type sets it to null.
            var item = table.GetByHandle(CorridorHandle.ToString());
            if (item != null)
                Corridor = item as CivCorridor;

            // Each featureline resolves its own links against the same table.
            foreach (var featureline in _featurelines)
                featureline.Reconstruct(table);
        }

        #endregion
    }
}
