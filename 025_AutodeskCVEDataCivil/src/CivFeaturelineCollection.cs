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
    /// Collection of featurelines that can be produced by a single featurelines baseline.
    /// </summary>
    public class CivFeaturelineCollection : CivItem
    {
        #region Public properties

        /// <summary>
        /// Corduroy object type, intended to be overridden by child objects
        /// </summary>
        public override CivItemType ItemType { get { return CivItemType.CorridorFeaturelineCollection; } }

        /// <summary>
        /// Reference name in extracted XML file, full text version
        /// </summary>
        public override string FullName { get { return string.Format(Localizer.Get("RefNameFullCivilFeaturelineCollection"), Index); } }

        /// <summary>
        /// Reference name in extracted XML file, short text version
        /// </summary>
        public override string ShortName { get { return string.Format(Localizer.Get("RefNameShortCivilFeaturelineCollection"), Index); } }

        /// <summary>
        /// Featurelines maps contained by this featureline group
        /// </summary>
        public IList<CivFeaturelineMap> Maps { get { return _maps; } }

        /// <summary>
        /// <para>Alignment name</para>
        /// <para>Possibilities:</para>
        /// <para>    1) The French</para>
        /// <para>    2) Clean Profile</para>
        /// <para>    3) Chicken Bones</para>
        /// <para>    4) Date Pits</para>
        /// <para>    5) Mouse Tracks</para>
        /// <para>    6) Edge of Pavement_XX_XX_XX</para>
        /// <para>    7) Edge of Travel_XX_XX_XX</para>
        /// </summary>
        public string HardcodedOffsetBaselineName { get; set; }

        /// <summary>
        /// True if hardcoded offset baseline name is equal to the corridor's default main baseline name
        /// </summary>
        public bool IsMainBaseline { get; set; }

        /// <summary>
        /// Handle of alignment governing the offset baseline name. This is a reference to the alignment itself, different
        /// from <see cref="HardcodedOffsetBaselineName"/>, which, due to Civil3D design, is sometimes populated with an
        /// alignment name and sometimes a point group name, depending on the type of baseline. Additionally, this name
        /// is unrelated to the "user-specified" name you may give when creatring the featurelines, and is instead mixed
        /// in with other hardcoded names (listed above).
        /// </summary>
        public long OffsetAlignmentHandle { get; set; }

        /// <summary>
        /// Corridor handle
        /// </summary>
        public long CorridorHandle { get; set; }

        /// <summary>
        /// Mapped (reconstructed) offset alignment. This can be null if it could not be mapped with the given handle.
        /// </summary>
        public CivAlignment OffsetAlignment { get; set; }

        /// <summary>
        /// Mapped (reconstructed) corridor. This can be null if it could not be mapped with the given handle.
        /// </summary>
        public CivCorridor Corridor { get; set; }

        /// <summary>
        /// Parent baseline that belongs to the corridor
        /// </summary>
        public CivCorridorBaseline ParentBaseline { get; private set; }

        /// <summary>
        /// Parent offset baseline that belongs to the parent baseline
        /// </summary>
        public CivCorridorOffsetBaseline ParentOffsetBaseline { get; private set; }

        #endregion

        #region Private fields
        /// <summary>
        /// Owned list of maps; Clear empties it and Dispose disposes each map, so maps must not be
        /// shared with another collection.
        /// </summary>
        readonly List<CivFeaturelineMap> _maps = new List<CivFeaturelineMap>();

        #endregion

        #region Construction / destruction / clearing

        /// <summary>
        /// Constructor
        /// </summary>
        public CivFeaturelineCollection()
        {
            // Constructing runs the same reset as Clear(true), so a new instance and a cleared one
            // start from identical defaults.
            Initialize();
        }

        /// <summary>
        /// Initializes source data
        /// </summary>
        private void Initialize()
        {
            HardcodedOffsetBaselineName = null;
            IsMainBaseline = false;
            OffsetAlignmentHandle = 0;
            CorridorHandle = 0;
            // Reconstructed and process data are reset before the base class so that this level's
            // links are null before base initialization runs.
            InitializeReconstructedData();
            InitializeProcessData();
            base.Initialize();
        }

        /// <summary>
        /// Initializes mapped (usable) data
        /// </summary>
        private void InitializeReconstructedData()
        {
            // Both links stay null until Reconstruct finds a matching item by handle.
            OffsetAlignment = null;
            Corridor = null;

            base.InitializeReconstructedData();
        }

        /// <summary>
        /// Initializes processed data
        /// </summary>
        private void InitializeProcessData()
        {
            // Parent links are set only by ReconstructProcessData and stay null until then.
            ParentBaseline = null;
            ParentOffsetBaseline = null;

            base.InitializeProcessData();
        }

        /// <summary>
        /// Releases all unmanaged resources
        /// </summary>
        /// <param name="disposing">True disposes managed and unmanaged resources. False only releases unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
            // The Disposed flag makes a second Dispose call a no-op, so maps are disposed at most
            // once.
            if (!Disposed)
            {
                if (disposing)
                {
                    // Clear(false) empties the map list, so the maps are copied first and the copy
                    // is disposed after this call.
                    var maps = _maps.ToList();
                    Clear(false);
                    foreach (var map in maps)
                        map.Dispose();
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
            // Each map is cleared before the list is emptied; after this the collection no longer
            // holds any map.
            foreach (var map in _maps)
                map.Clear(initialize);
            _maps.Clear();

            // These run after the list is emptied, so their map loops find nothing and only this
            // level's data is reset.
            ClearReconstructedData(initialize);
            ClearProcessData(initialize);

            // With initialize false the scalar fields and handles keep their values; only the map
            // list and child data are dropped.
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
            // Children are cleared before this level so that the whole tree drops reconstructed
            // links in one call.
            foreach (var map in _maps)
                map.ClearReconstructedData(initialize);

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
            // Process data of every map is cleared before this level's parent links are reset.
            foreach (var map in _maps)
                map.ClearProcessData(initialize);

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
            // The base fields come first in the stream; the field order here must match Write
            // exactly or every later value shifts.
            base.Read(br, parameters, parent);

            HardcodedOffsetBaselineName = IoHelper.ReadString(br);
            IsMainBaseline = br.ReadBoolean();
            // CorridorHandle is read before OffsetAlignmentHandle, mirroring Write; swapping these
            // would silently exchange the two handles.
            CorridorHandle = br.ReadInt64();
            OffsetAlignmentHandle = br.ReadInt64();

            // A count prefix lets the reader know how many maps follow; a count of zero leaves the
            // list untouched. Maps read here are appended, so reading into a non-empty collection
            // keeps the earlier maps.
            int mapCount = br.ReadInt32();
            for (int i = 0; i < mapCount; i++)
            {
                var map = new CivFeaturelineMap();
                // This collection is passed as the parent so each map is read in the context of
                // its owner.
                map.Read(br, parameters, this);
                _maps.Add(map);
            }
        }

        /// <summary>
        /// Writes this source data to an open binary writer
        /// </summary>
        /// <param name="bw">Open binary writer</param>
        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            // Write order must stay in step with Read: name, main-baseline flag, corridor handle,
            // offset alignment handle, then count and maps.
            IoHelper.Write(bw, HardcodedOffsetBaselineName);
            bw.Write(IsMainBaseline);
            bw.Write(CorridorHandle);
            bw.Write(OffsetAlignmentHandle);

            // The count is written before the maps so Read can size its loop.
            bw.Write(_maps.Count);
            foreach (var map in _maps)
                map.Write(bw);
        }

        /// <summary>
        /// Computes the boundary for the object
        /// </summary>
        /// <returns>Object boundary</returns>
        public override Boundary ComputeBoundary()
        {
            // With no maps the boundary is null rather than an empty Boundary, so callers must
            // handle null.
            if (_maps.Count == 0)
            {
                Boundary = null;
            }
            else
            {
                // A fresh Boundary is built on every call and the union of all map boundaries is
                // stored and returned.
                Boundary = new Boundary();
                foreach (var map in _maps)
                    Boundary.Apply(map.ComputeBoundary());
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
            sb.AppendFormat("# Maps                      : {0}\n", _maps.Count);
            sb.AppendFormat("CorridorHandle              : {0}\n", CorridorHandle);
            sb.AppendFormat("HardcodedOffsetBaselineName : {0}\n", HardcodedOffsetBaselineName);
            sb.AppendFormat("IsMainBaseline              : {0}\n", IsMainBaseline);
            sb.AppendFormat("OffsetAlignmentHandle       : {0}\n", OffsetAlignmentHandle);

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
            // Handles are looked up by their decimal text form; for example, handle 4660 is looked
            // up as "4660".
            var item = table.GetByHandle(OffsetAlignmentHandle.ToString());
            // When nothing is found the previous link is kept rather than set to null; when the
            // found item is of another type, the link becomes null.
            if (item != null)
                OffsetAlignment = item as CivAlignment;

            item = table.GetByHandle(CorridorHandle.ToString());
            if (item != null)
                Corridor = item as CivCorridor;

            // Each map resolves its own handles against the same table.
            foreach (var map in _maps)
                map.Reconstruct(table);
        }

        #endregion

        #region Process functions

        /// <summary>
        /// Reconstructs this object from process data
        /// </summary>
        /// <param name="baseline">Parent baseline</param>
        /// <param name="offsetBaseline">Parent offset baseline</param>
        public void ReconstructProcessData(CivCorridorBaseline baseline, CivCorridorOffsetBaseline offsetBaseline)
        {
            // Both parents are stored as given, including null.
            ParentBaseline = baseline;
            ParentOffsetBaseline = offsetBaseline;
        }

        #endregion
    }
}
