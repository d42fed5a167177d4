/*
 * Models a site that owns a list of featurelines and keeps lists of alignment and parcel handles.
 * Read and Write stream the handle lists and then the featurelines in one fixed order, and the
 * alignments themselves are not part of that stream. After reading, Reconstruct looks up each
 * alignment handle in the root lookup table to fill Alignments, and drops any handle it cannot
 * resolve. ComputeBoundary and AsVesper then combine the featurelines with the resolved
 * alignments, and both return null when the site has neither.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;
using Autodesk.CVE.Data.Vesper;

namespace Autodesk.CVE.Data.Civil
{
    public class SubassemblyLinkPointPair
    {
        public CivSubassemblyLink Link { get; set; }
        public int PointIndex          { get; set; }
        
        /// <summary>
        /// Returns null when Link is null or PointIndex is not below Link.Points.Count, e.g. index
        /// 3 on a link with 3 points.
        /// </summary>
        public CivSubassemblyPoint Point => Link is not null && (PointIndex < Link.Points.Count) ? Link.Points[PointIndex] : null;

        public SubassemblyLinkPointPair(CivSubassemblyLink link, int pointIndex)
        {
            Link       = link;
            PointIndex = pointIndex;
        }
    }

    public class CivSite : CivItem
    {
        public override CivItemType ItemType => CivItemType.Site;

        public override string FullName => string.Format(Localizer.Get("RefNameFullCivilSite"), Head.Name);

        public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilSite"), Head.Name);

        public IList<CivSiteFeatureline> Featurelines => _featurelines;

        /// <summary>
        /// Persisted handles; the matching CivAlignment objects appear in Alignments only after
        /// Reconstruct has run.
        /// </summary>
        public IList<long> AlignmentHandles => _alignmentHandles;

        public IList<long> ParcelHandles => _parcelHandles;

        /// <summary>
        /// Filled by Reconstruct and emptied by ClearReconstructedData, so this is derived data and
        /// is not read from the stream.
        /// </summary>
        public IList<CivAlignment> Alignments => _alignments;

        private readonly List<long>               _alignmentHandles = new List<long>();
        private readonly List<CivSiteFeatureline> _featurelines     = new List<CivSiteFeatureline>();
        private readonly List<long>               _parcelHandles    = new List<long>();
        private readonly List<CivAlignment>       _alignments       = new List<CivAlignment>();

        #region [Initialization]
        public CivSite()
        {
            Initialize();
        }

        private void Initialize()
        {
            InitializeReconstructedData();
            InitializeProcessData();
            base.Initialize();
        }

        private void InitializeReconstructedData()
        {
            base.InitializeReconstructedData();
        }

        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    // The featurelines are disposed before Clear empties their list.
                    foreach (CivSiteFeatureline curFeatureline in _featurelines)
                    {
                        curFeatureline.Dispose();
                    }

                    // Clear(false) then empties every list without re-initializing.
                    Clear(false);
                }

                Disposed = true;
            }
        }

        public override void Clear(bool initialize)
        {
            // Featurelines are cleared first. Once the list is emptied, the featureline loops in
            // ClearReconstructedData and ClearProcessData below have nothing to visit.
            foreach (CivSiteFeatureline curFeatureline in _featurelines)
            {
                curFeatureline.Clear(initialize);
            }

            _featurelines.Clear();

            _alignmentHandles.Clear();
            _parcelHandles.Clear();
            _alignments.Clear();

            ClearReconstructedData(initialize);
            ClearProcessData(initialize);

            if (initialize)
            {
                Initialize();
            }

            base.Clear(initialize);
        }

        /// <summary>
        /// Clears the reconstructed data, by emptying collections and calling ClearReconstructedData() on contained
        /// object, to the extent necessary
        /// </summary>
        public override void ClearReconstructedData(bool initialize)
        {
            // These are only references resolved by Reconstruct, so emptying the list drops them
            // without clearing or disposing the alignments themselves.
            _alignments.Clear();

            foreach (CivSiteFeatureline curFeatureline in _featurelines)
            {
                curFeatureline.ClearReconstructedData(initialize);
            }

            if (initialize)
            {
                InitializeReconstructedData();
            }

            base.ClearReconstructedData(initialize);
        }

        /// <summary>
        /// Clears the process data, by emptying collections and calling Clear() on contained
        /// objects, to the extent necessary
        /// </summary>
        public override void ClearProcessData(bool initialize)
        {
            foreach (CivSiteFeatureline curFeatureline in _featurelines)
            {
                curFeatureline.ClearProcessData(initialize);
            }

            if (initialize)
            {
                InitializeProcessData();
            }

            base.ClearProcessData(initialize);
        }

        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);

            // The order must match Write: base data, alignment handles, parcel handles, the
            // featureline count, then each featureline.
            IoHelper.Read(br, _alignmentHandles);
            IoHelper.Read(br, _parcelHandles);

            var count = br.ReadInt32();

            for (var i = 0; i < count; i++)
            {
                // Each featureline gets this site as its parent, which CivSiteFeatureline.AsVesper
                // relies on for the parent name and handle. New featurelines are appended to
                // whatever the list already holds.
                var curFeatureline = new CivSiteFeatureline();

                curFeatureline.Read(br, parameters, this);

                _featurelines.Add(curFeatureline);
            }
        }

        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            IoHelper.Write(bw, _alignmentHandles);
            IoHelper.Write(bw, _parcelHandles);

            // The count is written as an Int32 so that Read knows how many featurelines follow.
            bw.Write(_featurelines.Count);

            foreach (CivSiteFeatureline curFeatureline in _featurelines)
            {
                curFeatureline.Write(bw);
            }
        }

        public override Boundary ComputeBoundary()
        {
            // With no featurelines and no alignments, the boundary is null rather than an empty
            // box.
            if (_featurelines.Count == 0 && _alignments.Count == 0)
            {
                Boundary = null;
            }
            else
            {
                Boundary = new Boundary();

                foreach (CivSiteFeatureline curFeatureline in _featurelines)
                {
                    // Each child's boundary is merged in; alignments contribute only after
                    // Reconstruct has filled their list.
                    Boundary.Apply(curFeatureline.ComputeBoundary());
                }

                foreach (CivAlignment curAlignment in _alignments)
                {
                    Boundary.Apply(curAlignment.ComputeBoundary());
                }

                // If the merged boundary still reports IsMinMax, it is replaced by null, so
                // callers see null instead of that state.
                if (Boundary.IsMinMax)
                {
                    Boundary = null;
                }
            }

            return Boundary;
        }

        public override string AsText()
        {
            var result = new StringBuilder();

            // Only counts are listed here.
            result.Append(base.AsText() + "\n--- Item Data ---\n");

            result.AppendFormat("# Featurelines      : {0}\n", _featurelines.Count);
            result.AppendFormat("# Alignment Handles : {0}\n", _alignmentHandles.Count);
            result.AppendFormat("# Parcel Handles    : {0}\n", _parcelHandles.Count);

            return result.ToString();
        }

        /// <summary>
        /// Reconstructs objects that belong to the site, as indicated by the fact that
        /// these objects have their handle(s) contained in the corresponding handles lists.
        /// </summary>
        public void Reconstruct()
        {
            // Unresolved handles are collected and removed after the loop, because removing items
            // from _alignmentHandles while enumerating it would make the List enumerator throw.
            var invalidAlignmentHandles = new List<long>();

            // instantiate all alignments (references)

            if (_alignments.Count != 0)
            {
                // Rebuilding from scratch keeps repeated calls from adding the same alignment
                // again.
                _alignments.Clear();
            }

            foreach (long alignmentHandle in _alignmentHandles)
            {
                // Handles are looked up by their decimal string form. A missing entry, or an entry
                // that is not a CivAlignment, counts as invalid, so the table must already hold
                // the alignments when this runs, or their handles are lost.
                if (Root.Parameters.LookupTable.GetByHandle(alignmentHandle.ToString()) is not CivAlignment curAlignment)
                {
                    invalidAlignmentHandles.Add(alignmentHandle);
                }
                else
                {
                    // The alignment is linked back to this site. A handle listed twice adds the
                    // same alignment twice.
                    curAlignment.FromSite = this;

                    _alignments.Add(curAlignment);
                }
            }

            if (invalidAlignmentHandles.Count != 0)
            {
                foreach (var invalidHandle in invalidAlignmentHandles)
                {
                    // List.Remove deletes one occurrence per call, and a handle that is invalid
                    // twice is collected twice, so every copy goes.
                    _alignmentHandles.Remove(invalidHandle);
                }
            }
        }

        public VesperContainerCivil3DSite AsVesper()
        {
            // A site with no featurelines and no alignments yields null rather than an empty
            // container.
            if (_featurelines.Count == 0 && _alignments.Count == 0)
            {
                return null;
            }

            var result = new VesperContainerCivil3DSite(Head.UniqueHandleAsHexString, Head.Description,
                                                        Head.LayerName, Head.Name);

            foreach (CivSiteFeatureline curFeatureline in _featurelines)
            {
                VesperShape curShape = curFeatureline.AsVesper();

                // Children that return null are skipped, e.g. a featureline with fewer than two
                // distinct points adds nothing.
                if (curShape is not null)
                {
                    result.Elements.Add(curShape);
                }
            }

            foreach (CivAlignment curAlignment in _alignments)
            {
                VesperAlignment curVesperAlignment = curAlignment.AsVesper();

                if (curVesperAlignment is not null)
                {
                    result.Elements.Add(curVesperAlignment);
                }
            }

            // If every child returned null, the container is discarded and null is returned.
            return result.Elements.Count == 0 ? null : result;
        }
    }
}
