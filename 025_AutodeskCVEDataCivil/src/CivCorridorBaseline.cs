/*
 * Models one corridor baseline: the stations, coordinates and directions sampled along it, the
 * numeric handles of its alignment, corridor, profile and assemblies, a main featureline
 * collection and a list of regions. Read and Write stream these in a fixed order after the base
 * data. Reconstruct then resolves the handles into references through the root lookup table and
 * cascades to the regions and featurelines. CoordinatesByRegion is built lazily by matching
 * baseline stations against each region's station range, and ComputeBoundary merges the
 * coordinates, featurelines and regions. AsVesper converts the baseline into a VesperShape with
 * one spline and a tag carrying baseline and region metadata.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;
using Autodesk.CVE.Data.Vesper;

namespace Autodesk.CVE.Data.Civil
{
    public class CivCorridorBaseline : CivItem
    {
        #region Constructors

        public CivCorridorBaseline()
        {
            Initialize();
        }

        #endregion

        #region Members

        /// <summary>
        /// _assemblyHandles, _stations, _coordinates and _directions are filled together by Read.
        /// ProcessGenerateCoordinatesByRegion treats an index into _stations as an index into
        /// _coordinates.
        /// </summary>
        private readonly List<long> _assemblyHandles = new List<long>();
        private readonly List<Vec3D> _coordinates = new List<Vec3D>();
        private readonly List<Vec3D> _directions = new List<Vec3D>();
        private readonly CivFeaturelineCollection _mainFeaturelines = new CivFeaturelineCollection();
        private readonly List<CivCorridorBaselineRegion> _regions = new List<CivCorridorBaselineRegion>();
        private readonly List<double> _stations = new List<double>();
        /// <summary>
        /// _assemblies holds the references that Reconstruct resolves from _assemblyHandles.
        /// ClearReconstructedData empties it, and Reconstruct only appends to it.
        /// </summary>
        private readonly List<CivAssembly> _assemblies = new List<CivAssembly>();
        /// <summary>
        /// Null means the cache is not built yet. Once built, it holds one inner list per region,
        /// and each inner list holds indices into Stations.
        /// </summary>
        private List<IList<int>> _coordinatesByRegion;

        public override CivItemType ItemType
        {
            get { return CivItemType.CorridorBaseline; }
        }

        public override string FullName
        {
            get { return string.Format(Localizer.Get("RefNameFullCivilCorridorBaseline"), Index); }
        }

        public override string ShortName
        {
            get { return string.Format(Localizer.Get("RefNameShortCivilCorridorBaseline"), Index); }
        }

        public override bool CanVisualize
        {
            get { return true; }
        }

        public CivCorridorBaselineType BaselineType { get; set; }

        public bool IsProcessed { get; set; }

        public long AlignmentHandle { get; set; }

        public long CorridorHandle { get; set; }

        public long ProfileHandle { get; set; }

        public string ProfileName { get; set; }

        public double StartStation { get; set; }

        public double EndStation { get; set; }

        public IList<CivCorridorBaselineRegion> Regions
        {
            get { return _regions; }
        }

        public CivFeaturelineCollection MainFeaturelines
        {
            get { return _mainFeaturelines; }
        }

        public IList<double> Stations
        {
            get { return _stations; }
        }

        public IList<Vec3D> Coordinates
        {
            get { return _coordinates; }
        }

        public IList<Vec3D> Directions
        {
            get { return _directions; }
        }

        public IList<long> AssemblyHandles
        {
            get { return _assemblyHandles; }
        }

        /// <summary>
        /// Reference
        /// </summary>
        public CivAlignment Alignment { get; set; }

        /// <summary>
        /// Reference
        /// </summary>
        public CivCorridor Corridor { get; set; }

        public IList<CivAssembly> Assemblies
        {
            get { return _assemblies; }
        }

        public IList<IList<int>> CoordinatesByRegion
        {
            get
            {
                // process on demand
                if (_coordinatesByRegion == null)
                    ProcessGenerateCoordinatesByRegion();

                // After ClearProcessData(false) the field is an empty list rather than null, so it
                // is returned without a rebuild. When there are no regions the builder leaves a
                // null field null, so null can be returned here.
                return _coordinatesByRegion;
            }
        }

        /// <summary>
        /// A baseline needs at least two coordinates to be closed. It counts as closed when its
        /// first and last coordinate compare equal under the Vec3D == operator.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                // isolated point?
                if (_coordinates.Count <= 1)
                    return false;

                // first and last the same?
                if (_coordinates[0] == _coordinates[_coordinates.Count - 1])
                    return true;

                return false;
            }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Sets the constructor state, and Clear(true) reuses it. It also resets the references and
        /// sets the region index cache back to null, so the cache is rebuilt on next use.
        /// </summary>
        private void Initialize()
        {
            BaselineType = CivCorridorBaselineType.None;
            IsProcessed = false;
            ProfileName = "";
            AlignmentHandle = 0;
            CorridorHandle = 0;
            ProfileHandle = 0;
            StartStation = 0.0;
            EndStation = 0.0;

            // Initialize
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
            // pointers
            Alignment = null;
            Corridor = null;

            // base
            base.InitializeReconstructedData();
        }

        /// <summary>
        /// Initialize process data and lookup tables
        /// </summary>
        private void InitializeProcessData()
        {
            // process
            _coordinatesByRegion = null;

            // base
            base.InitializeProcessData();
        }

        protected override void Dispose(bool disposing)
        {
            // Clear(false) leaves _regions filled, so the regions can still be disposed after it.
            // Once Disposed is set, later calls do nothing.
            if (!Disposed)
            {
                if (disposing)
                {
                    Clear(false);

                    foreach (CivCorridorBaselineRegion region in _regions)
                        region.Dispose();
                }      

                Disposed = true;
            }
        }

        /// <summary>
        /// initialize the object to its constructor state
        /// </summary>
        public override void Clear(bool initialize)
        {
            // Regions
            foreach (CivCorridorBaselineRegion region in _regions)
                region.Clear(initialize);

            // Regions are cleared but stay in _regions, while featurelines, stations, coordinates,
            // directions and handles are emptied. _assemblies is emptied by ClearReconstructedData
            // below.
            _mainFeaturelines.Clear(initialize);
            _stations.Clear();
            _coordinates.Clear();
            _directions.Clear();
            _assemblyHandles.Clear();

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
            _mainFeaturelines.ClearReconstructedData(initialize);
            _assemblies.Clear();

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
            _mainFeaturelines.ClearProcessData(initialize);

            // An existing index cache is emptied in place. Only initialize resets it to null,
            // which makes the getter rebuild it.
            if (_coordinatesByRegion != null)
                _coordinatesByRegion.Clear();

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

            // Read order must mirror Write: flag, three handles, start and end station, profile
            // name, baseline type name, four lists, featurelines, then the counted regions.
            IsProcessed = br.ReadBoolean();

            AlignmentHandle = br.ReadInt64();
            CorridorHandle = br.ReadInt64();
            ProfileHandle = br.ReadInt64();

            StartStation = br.ReadDouble();
            EndStation = br.ReadDouble();

            ProfileName = IoHelper.ReadString(br);
            // The type is stored as its enum member name, so Enum.Parse throws on a name not in
            // CivCorridorBaselineType. Renaming a member also makes streams written before the
            // rename unreadable.
            BaselineType = (CivCorridorBaselineType)Enum.Parse(typeof(CivCorridorBaselineType), IoHelper.ReadString(br));

            IoHelper.Read(br, _stations);
            IoHelper.Read(br, _assemblyHandles);
            IoHelper.Read(br, _coordinates);
            IoHelper.Read(br, _directions);

            _mainFeaturelines.Read(br, Parameters, this);
            // Regions follow as an Int32 count and that many region records, each read with this
            // baseline as parent.
            int count = br.ReadInt32();

            for (int i = 0; i < count; i++)
            {
                CivCorridorBaselineRegion region = new CivCorridorBaselineRegion();
                region.Read(br, parameters, this);
                _regions.Add(region);
            }
        }

        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            bw.Write(IsProcessed);

            bw.Write(AlignmentHandle);
            bw.Write(CorridorHandle);
            bw.Write(ProfileHandle);

            bw.Write(StartStation); 
            bw.Write(EndStation);

            IoHelper.Write(bw, ProfileName);
            // Writes the enum member name, not its numeric value, to match the Enum.Parse in Read.
            IoHelper.Write(bw, BaselineType.ToString());

            IoHelper.Write(bw, _stations);
            IoHelper.Write(bw, _assemblyHandles);
            IoHelper.Write(bw, _coordinates);            
            IoHelper.Write(bw, _directions);
            
            _mainFeaturelines.Write(bw);

            bw.Write(_regions.Count);

            foreach (CivCorridorBaselineRegion region in _regions)
                region.Write(bw);
        }

        #endregion

        #region Methods

        public override Boundary ComputeBoundary()
        {
            // Without coordinates the boundary is null even if featurelines or regions exist,
            // because those are only applied after this check.
            if (_coordinates.Count == 0)
            {
                Boundary = null;
                return Boundary;
            }

            Boundary = new Boundary();

            foreach (Vec3D vector in _coordinates)
                Boundary.Apply(vector);

            // add all the featurelines
            Boundary.Apply(_mainFeaturelines.ComputeBoundary());

            // add regions
            foreach (CivCorridorBaselineRegion civCorridorBaselineRegion in _regions)
                Boundary.Apply(civCorridorBaselineRegion.ComputeBoundary());

            return Boundary;
        }

        public override string AsText()
        {
            StringBuilder output = new StringBuilder();
            output.Append(base.AsText() + "\n");

            output.Append("--- Item Data ---\n");            
            output.AppendFormat("# Related Featureline Maps      : {0}\n", _mainFeaturelines.Maps.Count);
            output.AppendFormat("# AssemblyHandles               : {0}\n", _assemblyHandles.Count);
            output.AppendFormat("# Assemblies                    : {0}\n", _assemblies.Count);
            output.AppendFormat("# Coordinates / Directions      : {0} / {1}\n", _coordinates.Count, _directions.Count);
            output.AppendFormat("# Regions                       : {0}\n", _regions.Count);
            output.AppendFormat("# Stations                      : {0}\n", _stations.Count);
            output.AppendFormat("Start/End Station               : {0} / {1}\n", StartStation, EndStation);            
            output.AppendFormat("BaselineType                    : {0}\n", BaselineType);
            output.AppendFormat("IsProcessed                     : {0}\n", IsProcessed);
            output.AppendFormat("AlignmentHandle                 : {0}\n", AlignmentHandle);
            output.AppendFormat("CorridorHandle                  : {0}\n", CorridorHandle);
            output.AppendFormat("ProfileHandle / Name            : {0} / {1}\n", ProfileHandle, ProfileName);

            // station values
            output.Append("\n--- Stations ---\n");

            for (int i = 0; i < _stations.Count; i++)
                output.AppendFormat("[{0}] {1}\n", i, _stations[i]);

            return output.ToString();
        }

        public void Reconstruct()
        {
            // reconstruct Alignment pointer
            CivItem item = Root.Parameters.LookupTable.GetByHandle(AlignmentHandle.ToString());

            // Handles are looked up as decimal strings, e.g. 4711 as "4711". A handle that is not
            // found leaves the current reference unchanged.
            if (item != null)
                Alignment = item as CivAlignment;

            // reconstruct Corridor pointer
            item = Root.Parameters.LookupTable.GetByHandle(CorridorHandle.ToString());

            if (item != null)
                Corridor = item as CivCorridor;

            // Assemblies
            foreach (long assemblyHandle in _assemblyHandles)
            {
                // Resolved assemblies are appended in handle order and unresolved handles are
                // skipped, so _assemblies can be shorter than _assemblyHandles.
                item = Root.Parameters.LookupTable.GetByHandle(assemblyHandle.ToString());

                if (item != null)
                    _assemblies.Add(item as CivAssembly);
            }

            // Regions
            foreach (CivCorridorBaselineRegion region in Regions)
                region.Reconstruct();

            // Featurelines
            _mainFeaturelines.Reconstruct(Root.Parameters.LookupTable);

            // process
            ReconstructProcessData();
        }

        /// <summary>
        /// Rebuilds featureline process data against this baseline. Reconstruct calls it last,
        /// after the featurelines have been resolved against the lookup table.
        /// </summary>
        public void ReconstructProcessData()
        {
            _mainFeaturelines.ReconstructProcessData(this, null);
        }
        
        /// <summary>
        /// Fills _coordinatesByRegion with one index list per region, in region order.
        /// </summary>
        private void ProcessGenerateCoordinatesByRegion()
        {
            if (_coordinatesByRegion != null)
                _coordinatesByRegion.Clear();

            // With no regions the method returns before assigning, so the field keeps its prior
            // value.
            if (Regions.Count == 0)
                return;

            _coordinatesByRegion = new List<IList<int>>(Regions.Count);

            foreach (CivCorridorBaselineRegion region in Regions)
            {
                // too short?
                if (region.Stations.Count < 2)
                {
                    // A region with fewer than two stations still gets an empty list, so entry k
                    // keeps matching Regions[k].
                    _coordinatesByRegion.Add(new List<int>());
                    continue;
                }

                List<int> regionCoordinateIndices = new List<int>();

                // find all indices
                for (int i = 0; i < Stations.Count; i++)
                {
                    // Both range ends are inclusive. With Stations [0, 10, 20, 30] and a region
                    // from 10 to 20, the indices are [1, 2], and a station exactly on a shared
                    // boundary lands in two regions.
                    if (Stations[i] >= region.StartStation && Stations[i] <= region.EndStation)
                        regionCoordinateIndices.Add(i);
                }

                _coordinatesByRegion.Add(regionCoordinateIndices);
            }
        }

        public VesperShape AsVesper()
        {
            // One coordinate or none cannot form a spline, so no shape is produced. A parent that
            // is not a CivCorridor also yields null.
            if (_coordinates.Count <= 1)
                return null;

            CivCorridor corridor = Parent as CivCorridor;

            if (corridor == null)
                return null;

            VesperShape shape = new VesperShape();

            // The shape name is the corridor name, then ",BL", then this baseline's index, e.g.
            // "Main,BL2".
            shape.Name = corridor.Head.Name + ",BL" + Index.ToString();

            bool isClosedBL = IsClosed;
            int numCoords = _coordinates.Count;

            // A closed baseline repeats its first point at the end, and the closed spline drops
            // that copy, so 5 coordinates give 4 knots.
            if (isClosedBL)
                numCoords--;

            VesperSpline spline = new VesperSpline(isClosedBL);

            for (int k = 0; k < numCoords; k++)
                spline.Knots.Add(new VesperSplineKnot(_coordinates[k]));

            shape.Splines.Add(spline);

            // alignment corresponding to profile
            string alignmentName = string.Empty;
            // An alignment handle not found in the lookup table leaves the alignment name empty.
            CivAlignment alignment = Root.Parameters.LookupTable.GetByHandle(AlignmentHandle.ToString()) as CivAlignment;

            if (alignment != null)
                alignmentName = alignment.Head.Name;

            // The coordinate count comes from shape.TotalKnotCount, so the spline must already be
            // added to the shape before this tag is built.
            VesperTagCivil3DCorridorBaseLine civil3DCorridorBaseline = new VesperTagCivil3DCorridorBaseLine(shape.TotalKnotCount, // totalCoordinateCount
                                                                                                            0,                     // numRepeatValues
                                                                                                            Index,                 // index
                                                                                                            -1,                    // regionIndex
                                                                                                            -1,                    // numParams                        
                                                                                                            0,                     // type
                                                                                                            Head.Name,             // name
                                                                                                            Head.Description,      // description
                                                                                                            alignmentName,         // alignmentName
                                                                                                            ProfileName,           // profileName
                                                                                                            corridor.Head.UniqueHandleAsHexString,   // corridorHandle
                                                                                                            corridor.Head.Name,    // corridorName
                                                                                                            corridor.Head.LayerName,                 // corridorLayerName
                                                                                                            Root.Parameters.LinkCode,                // calcCode
                                                                                                            string.Empty,          // calcDescription
                                                                                                            _regions.Count,        // numRegions
                                                                                                            StartStation,          // startStation
                                                                                                            EndStation);           // endStation
            shape.AddElement(civil3DCorridorBaseline);

            // Each region becomes a child tag of the baseline tag, with its applied-assembly count
            // as the parameter count. The assembly name is left empty when the region's assembly
            // handle does not resolve.
            foreach (CivCorridorBaselineRegion region in _regions)
            {
                // assemble assembly name
                string assemblyName = string.Empty;
                CivAssembly assembly = Root.Parameters.LookupTable.GetByHandle(region.AssemblyHandle.ToString()) as CivAssembly;

                if (assembly != null)
                    assemblyName = assembly.Head.Name;

                civil3DCorridorBaseline.AddElement(new VesperTagCivil3DCorridorRegion(region.Index,                         // regionIndex
                                                                                      region.AppliedAssemblies.Count,       // numParams
                                                                                      region.Head.Name,                     // name
                                                                                      region.Head.Description,              // description
                                                                                      assemblyName,                         // assemblyName
                                                                                      region.StartStation,                  // startStation
                                                                                      region.EndStation));                  // endStation
            }

            return shape;
        }

        #endregion
    }
}
