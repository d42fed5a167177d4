/*
 * Holds one region of a corridor baseline: its start and end stations, two station lists, the
 * handles of its assembly and corridor, and the offset baselines and applied assemblies it owns as
 * children. Read and Write stream the scalar fields, both station lists, and then each child list
 * as a count followed by each child's own record, so the two methods must keep the same order.
 * After everything is read, Reconstruct turns the stored handles into Assembly and Corridor
 * references through the root's lookup table and passes the call on to every child. Clear,
 * ClearReconstructedData and ClearProcessData each visit the children first, then reset this
 * region's own state, and call the base version last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;

namespace Autodesk.CVE.Data.Civil;

public class CivCorridorBaselineRegion : CivItem
{
    public override CivItemType ItemType => CivItemType.CorridorBaselineRegion;

    /// <summary>
    /// The localized pattern receives Index as its {0} argument, so regions are told apart only by
    /// their index.
    /// </summary>
    public override string FullName => string.Format(Localizer.Get("RefNameFullCivilCorridorBaselineRegion"), Index);

    public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilCorridorBaselineRegion"), Index);

    public override bool CanVisualize => true;

    #region Properties

    /// <summary>
    /// These list properties return the private lists themselves, not copies, so callers that add
    /// or remove items change the region's state directly.
    /// </summary>
    public IList<CivAppliedAssembly> AppliedAssemblies => _appliedAssemblies;

    public IList<CivCorridorOffsetBaseline> OffsetBaselines => _offsetBaselines;

    public IList<double> Stations => _stations;

    public IList<double> AdditionalStations => _additionalStations;

    /// <summary>
    /// The value is stored and streamed as-is; within this class only Initialize touches it,
    /// resetting it to false.
    /// </summary>
    public bool IsProcessed { get; set; }

    public double StartStation { get; set; }

    public double EndStation { get; set; }

    /// <summary>
    /// Reconstruct resolves this handle into Assembly by looking up its decimal string form;
    /// Initialize sets it to 0.
    /// </summary>
    public long AssemblyHandle { get; set; }

    public long CorridorHandle { get; set; }

    /// <summary>
    /// This stays null until Reconstruct runs; if the handle resolves to an item that is not a
    /// CivAssembly, the as cast also leaves it null.
    /// </summary>
    public CivAssembly? Assembly { get; set; }

    public CivCorridor? Corridor { get; set; }

    #endregion

    #region Members

    private readonly List<double> _additionalStations = new();

    private readonly List<CivAppliedAssembly> _appliedAssemblies = new();
    private readonly List<CivCorridorOffsetBaseline> _offsetBaselines = new();
    private readonly List<double> _stations = new();

    #endregion

    #region Constructors

    public CivCorridorBaselineRegion()
    {
        Initialize();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Called from the constructor and from Clear(true). It resets the persisted scalars first,
    /// then the reconstructed and process-data groups, and finally the base state.
    /// </summary>
    private void Initialize()
    {
        IsProcessed         = false;
        StartStation        = 0;
        EndStation          = 0;
        CorridorHandle      = 0;
        AssemblyHandle      = 0;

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
    /// Both lists are copied before Clear(false) empties them, so the loops dispose every child
    /// that was held in the lists.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (!Disposed)
        {
            if (disposing)
            {
                CivCorridorOffsetBaseline[] offsetBaselines = _offsetBaselines.ToArray();
                CivAppliedAssembly[] appliedAssemblies = _appliedAssemblies.ToArray();
                // With initialize false, the children and lists are emptied but Initialize is not
                // run again, which avoids needless resets on an item that is about to be disposed.
                Clear(false);

                foreach (CivCorridorOffsetBaseline item in offsetBaselines)
                {
                    item.Dispose();
                }

                foreach (CivAppliedAssembly item in appliedAssemblies)
                {
                    item.Dispose();
                }
            }

            // This is set even when disposing is false, so any later call skips all the work.
            Disposed = true;
        }
    }

    /// <summary>
    /// With initialize false, the item is emptied but its scalar fields and resolved references
    /// keep their last values; with true, Initialize resets them afterwards.
    /// </summary>
    public override void Clear(bool initialize)
    {
        foreach (CivCorridorOffsetBaseline item in _offsetBaselines)
        {
            item.Clear(initialize);
        }

        foreach (CivAppliedAssembly item in _appliedAssemblies)
        {
            item.Clear(initialize);
        }

        _offsetBaselines.Clear();
        _appliedAssemblies.Clear();
        _stations.Clear();
        _additionalStations.Clear();
        // These calls run after the child lists are emptied, so they reach only this region's own
        // state and the base, not the children already cleared above.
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
        foreach (CivCorridorOffsetBaseline item in _offsetBaselines)
        {
            item.ClearReconstructedData(initialize);
        }

        foreach (CivAppliedAssembly item in _appliedAssemblies)
        {
            item.ClearReconstructedData(initialize);
        }

        if (initialize)
        {
            InitializeReconstructedData();
        }

        base.ClearReconstructedData(initialize);
    }

    public override void ClearProcessData(bool initialize)
    {
        foreach (CivCorridorOffsetBaseline item in _offsetBaselines)
        {
            item.ClearProcessData(initialize);
        }

        foreach (CivAppliedAssembly item in _appliedAssemblies)
        {
            item.ClearProcessData(initialize);
        }

        if (initialize)
        {
            InitializeProcessData();
        }

        base.ClearProcessData(initialize);
    }

    /// <summary>
    /// The field order must match Write exactly. Offset baselines are read before applied
    /// assemblies, and each child receives this region as its parent.
    /// </summary>
    public override void Read(BinaryReader br, ExportParameters parameters, CivItem? parent)
    {
        base.Read(br, parameters, parent);
        IsProcessed         = br.ReadBoolean();
        StartStation        = br.ReadDouble();
        EndStation          = br.ReadDouble();
        AssemblyHandle      = br.ReadInt64();
        CorridorHandle      = br.ReadInt64();
        IoHelper.Read(br, _stations);
        IoHelper.Read(br, _additionalStations);
        // This is the count prefix that Write puts before the offset baselines. Items are appended
        // with Add, so reading into a region that already holds children adds to them rather than
        // replacing them.
        int count = br.ReadInt32();

        for (int i = 0; i < count; i++)
        {
            CivCorridorOffsetBaseline imap = new();
            imap.Read(br, parameters, this);
            _offsetBaselines.Add(imap);
        }

        count = br.ReadInt32();

        for (int i = 0; i < count; i++)
        {
            CivAppliedAssembly item = new();
            item.Read(br, parameters, this);
            _appliedAssemblies.Add(item);
        }
    }

    public override void Write(BinaryWriter bw)
    {
        base.Write(bw);
        bw.Write(IsProcessed);
        bw.Write(StartStation);
        bw.Write(EndStation);
        bw.Write(AssemblyHandle);
        bw.Write(CorridorHandle);
        IoHelper.Write(bw, _stations);
        IoHelper.Write(bw, _additionalStations);
        bw.Write(_offsetBaselines.Count);

        foreach (CivCorridorOffsetBaseline item in _offsetBaselines)
        {
            item.Write(bw);
        }

        bw.Write(_appliedAssemblies.Count);

        foreach (CivAppliedAssembly item in _appliedAssemblies)
        {
            item.Write(bw);
        }
    }

    /// <summary>
    /// The region's box is the union of its offset baselines' boxes, and applied assemblies do not
    /// contribute. With no offset baselines, Boundary is set to null and null is returned.
    /// </summary>
    public override Boundary ComputeBoundary()
    {
        if (_offsetBaselines.Count == 0)
        {
            Boundary = null;
        }
        else
        {
            Boundary = new Boundary();

            foreach (CivCorridorOffsetBaseline item in _offsetBaselines)
            {
                Boundary.Apply(item.ComputeBoundary());
            }
        }

        return Boundary;
    }

    public override string AsText()
    {
        StringBuilder sb = new();
        sb.Append(base.AsText() + "\n--- Item Data ---\n");
        sb.AppendFormat("# Stations                      : {0}\n", _stations.Count);
        sb.AppendFormat("# Additional Stations           : {0}\n", _additionalStations.Count);
        sb.AppendFormat("# Applied Assemblies            : {0}\n", _appliedAssemblies.Count);
        sb.AppendFormat("# Offset Baselines              : {0}\n", _offsetBaselines.Count);
        sb.AppendFormat("Start/End Station               : {0} / {1}\n", StartStation, EndStation);
        sb.AppendFormat("IsProcessed                     : {0}\n", IsProcessed);
        sb.AppendFormat("CorridorHandle                  : {0}\n", CorridorHandle);

        sb.Append("\n--- Stations ---\n");

        // Every station is listed, while the additional stations section below is printed only
        // when that list is not empty.
        for (int i = 0; i < _stations.Count; i++)
        {
            sb.AppendFormat("[{0}] {1}\n", i, _stations[i]);
        }

        if (_additionalStations.Count != 0)
        {
            sb.Append("\n--- Additional Stations ---\n");

            for (int i = 0; i < _additionalStations.Count; i++)
            {
                sb.AppendFormat("[{0}] {1}\n", i, _additionalStations[i]);
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Root must already be set, because it is dereferenced with the null-forgiving operator.
    /// Handles are looked up by their decimal string, so handle 1234 is searched as "1234".
    /// </summary>
    public void Reconstruct()
    {
        CivItem? item = Root!.Parameters.LookupTable.GetByHandle(AssemblyHandle.ToString());

        // A handle that is not found leaves the earlier reference unchanged, while a found item of
        // the wrong type sets it to null.
        if (item != null)
        {
            Assembly = item as CivAssembly;
        }

        item = Root!.Parameters.LookupTable.GetByHandle(CorridorHandle.ToString());

        if (item != null)
        {
            Corridor = item as CivCorridor;
        }

        // The children resolve their own handles, so this region's references do not need to be
        // set first.
        foreach (CivCorridorOffsetBaseline offsetBaseline in _offsetBaselines)
        {
            offsetBaseline.Reconstruct();
        }

        foreach (CivAppliedAssembly item2 in _appliedAssemblies)
        {
            item2.Reconstruct();
        }
    }

    #endregion
}
