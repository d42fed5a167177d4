/*
 * Models a corridor featureline as a coded list of points, each holding a break flag, a station
 * and a coordinate. Read and Write stream the code, the corridor handle and the points. The
 * per-region grouping and the duplicate list are process data: ClearProcessData empties them, and
 * they are filled by GeneratePointsByRegion and through DuplicateOf. GeneratePointsByRegion groups
 * the points by the index of the region whose station range contains them, using the parent
 * collection to tell an offset alignment from a baseline. IsDuplicateOf compares two featurelines
 * by code, by point count and point by point in order, and CanVisualize is false for featurelines
 * that are empty or marked as duplicates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanvitec.Core.Extensions.DoubleExtensions;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;

namespace Autodesk.CVE.Data.Civil;

public class CivFeatureline : CivItem
{
    public override CivItemType ItemType => CivItemType.CorridorFeatureline;

    public override string FullName => string.Format(Localizer.Get("RefNameFullCivilFeatureline"), Index);

    public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilFeatureline"), Index);

    public override bool CanVisualize
    {
        get
        {
            if (Points.Count == 0)
            {
                return false;
            }

            if (_duplicateOf.Count != 0)
            {
                return false;
            }

            return true;
        }
    }

    #region Properties

    /// <summary>Gets the points.</summary>
    public IList<CivFeaturelinePoint> Points => _points;

    public string? Code { get; set; }

    public long CorridorHandle { get; set; }

    public CivCorridor? Corridor { get; set; }

    public bool IsSinglePoint { get; set; }

    /// <summary>
    /// The keys are region indexes. In the offset alignment case the value is the _points list
    /// itself; otherwise the values are new lists that hold the same point objects.
    /// </summary>
    public IDictionary<int, IList<CivFeaturelinePoint>> PointsByRegion => _pointsByRegion;

    public bool IsDuplicate => _duplicateOf.Count != 0;

    public IList<CivFeatureline> DuplicateOf => _duplicateOf;

    #endregion

    #region Members

    private readonly List<CivFeaturelinePoint> _points = new();

    /// <summary>
    ///     Houses a reference of which region do the points in this featureline belongs of.
    /// </summary>
    private readonly Dictionary<int, IList<CivFeaturelinePoint>> _pointsByRegion = new();

    /// <summary>
    /// Nothing in this class adds to this list; callers fill it through DuplicateOf. A non-empty
    /// list makes IsDuplicate true and hides the featureline from visualization.
    /// </summary>
    private readonly List<CivFeatureline> _duplicateOf = new();

    #endregion

    #region Constructors

    public CivFeatureline()
    {
        Initialize();
    }

    #endregion

    #region Methods

    private void Initialize()
    {
        Code                = null;
        CorridorHandle      = 0;

        InitializeReconstructedData();
        InitializeProcessData();
        base.Initialize();
    }

    private void InitializeReconstructedData()
    {
        Corridor = null;
        base.InitializeReconstructedData();
    }

    /// <summary>
    /// IsSinglePoint is process data, so ClearProcessData(true) resets it together with the region
    /// grouping.
    /// </summary>
    private void InitializeProcessData()
    {
        IsSinglePoint = false;
        base.InitializeProcessData();
    }

    protected override void Dispose(bool disposing)
    {
        if (!Disposed)
        {
            if (disposing)
            {
                Clear(false);
            }

            Disposed = true;
        }
    }

    /// <summary>
    /// The region grouping and duplicate list are emptied through ClearProcessData, so after Clear
    /// no region list still refers to the removed points.
    /// </summary>
    public override void Clear(bool initialize)
    {
        _points.Clear();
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
        _pointsByRegion.Clear();
        _duplicateOf.Clear();

        if (initialize)
        {
            InitializeProcessData();
        }

        base.ClearProcessData(initialize);
    }

    /// <summary>
    /// The point fields are read in the order break flag, station, coordinate, because arguments
    /// evaluate from left to right. This must match what CivFeaturelinePoint.Write emits, and
    /// points are appended to any already present.
    /// </summary>
    public override void Read(BinaryReader br, ExportParameters parameters, CivItem? parent)
    {
        base.Read(br, parameters, parent);
        Code            = IoHelper.ReadString(br);
        CorridorHandle  = br.ReadInt64();
        int count = br.ReadInt32();

        for (int i = 0; i < count; i++)
        {
            _points.Add(new CivFeaturelinePoint(br.ReadBoolean(), br.ReadDouble(), IoHelper.ReadVec3D(br)));
        }
    }

    public override void Write(BinaryWriter bw)
    {
        base.Write(bw);
        IoHelper.Write(bw, Code);

        bw.Write(CorridorHandle);

        bw.Write(_points.Count);

        foreach (CivFeaturelinePoint x in _points)
        {
            x.Write(bw);
        }
    }

    public override Boundary ComputeBoundary()
    {
        if (_points.Count == 0)
        {
            Boundary = null;
        }
        else
        {
            Boundary = new Boundary();

            foreach (CivFeaturelinePoint item in _points)
            {
                Boundary.Apply(item.Coordinate);
            }
        }

        return Boundary;
    }

    public override string AsText()
    {
        StringBuilder sb = new();
        sb.Append(base.AsText() + "\n--- Item Data ---\n");
        sb.AppendFormat("# Points              : {0}\n", _points.Count);
        sb.AppendFormat("# PointsByRegion      : {0}\n", _pointsByRegion.Count);
        sb.AppendFormat("Code                  : {0}\n", Code);
        sb.AppendFormat("CorridorHandle        : {0}\n", CorridorHandle);
        sb.AppendFormat("IsSinglePoint         : {0}\n", IsSinglePoint);
        sb.AppendFormat("IsDuplicate           : {0}\n", IsDuplicate);

        if (IsDuplicate)
        {
            sb.Append("\n--- Is a duplicate of ---\n");

            foreach (CivFeatureline featureline in _duplicateOf)
            {
                sb.AppendFormat("{0}\n", featureline.FullPath);
            }
        }

        if (_points.Count != 0)
        {
            sb.Append("\n--- Points ---\n");

            for (int i = 0; i < _points.Count; i++)
            {
                sb.AppendFormat("[{0}] {1}, {2}, {3}\n", i, _points[i].Station, _points[i].IsBreak, _points[i].Coordinate);
            }
        }

        if (_pointsByRegion.Count != 0)
        {
            foreach (KeyValuePair<int, IList<CivFeaturelinePoint>> item in _pointsByRegion)
            {
                sb.AppendFormat("\n--- Points By Region for Region {0} ---\n", item.Key);

                for (int i = 0; i < item.Value.Count; i++)
                {
                    sb.AppendFormat("[{0}] {1}, {2}, {3}\n", i, item.Value[i].Station, item.Value[i].IsBreak, item.Value[i].Coordinate);
                }
            }
        }

        return sb.ToString();
    }

    public void Reconstruct(CivItemLookupTable table)
    {
        CivItem? item = table.GetByHandle(CorridorHandle.ToString());

        if (item != null)
        {
            Corridor = item as CivCorridor;
        }
    }

    /// <summary>
    /// Clearing first lets the method run repeatedly without Add throwing on keys that already
    /// exist.
    /// </summary>
    public void GeneratePointsByRegion()
    {
        _pointsByRegion.Clear();

        //-----------------------------------------
        // Check Parentage
        //-----------------------------------------

        if (Parent!.Parent is not CivFeaturelineCollection collection)
        {
            // The featureline's grandparent must be a CivFeaturelineCollection; any other layout
            // is treated as a broken tree.
            throw new CivilizerException("Bad Cast: This should never happen!!!");
        }

        //-----------------------------------------
        // If Offset Alignment, Just Add the points
        //-----------------------------------------

        if (collection.OffsetAlignment != null)
        {
            // In the offset case, the points are keyed by the region that holds the offset
            // baseline, and the value is the live _points list, so later changes to Points show up
            // in it. If that parent is not a region, nothing is added.
            if (collection.ParentOffsetBaseline!.Parent is CivCorridorBaselineRegion region)
            {
                _pointsByRegion.Add(region.Index, _points);
            }

            return;
        }

        //-----------------------------------------
        // Else, Iterate thru every point and put them on its station
        //-----------------------------------------

        CivCorridorBaseline baseline = collection.ParentBaseline!;

        // A point whose station falls in several regions' ranges is added to each of them, and a
        // point that matches none is left out. Regions that match no point get no key.
        foreach (CivFeaturelinePoint point in _points)
        {
            foreach (CivCorridorBaselineRegion region in baseline.Regions)
            {
                if (point.Station.IsBetween(region.StartStation, region.EndStation, true))
                {
                    if (!_pointsByRegion.ContainsKey(region.Index))
                    {
                        _pointsByRegion.Add(region.Index, new List<CivFeaturelinePoint>());
                    }

                    _pointsByRegion[region.Index].Add(point);
                }
            }
        }
    }

    /// <summary>
    /// The codes are compared by ordinal rules, ignoring case, so "Top" and "TOP" match and two
    /// null codes also match.
    /// </summary>
    public bool IsDuplicateOf(CivFeatureline featureline, double epsilon)
    {
        if (string.Compare(Code, featureline.Code, StringComparison.OrdinalIgnoreCase) != 0)
        {
            return false;
        }

        if (_points.Count != featureline._points.Count)
        {
            return false;
        }

        for (int i = 0; i < _points.Count; i++)
        {
            if (_points[i].IsBreak != featureline._points[i].IsBreak)
            {
                return false;
            }

            // Stations must be exactly equal, while coordinates only need to agree within epsilon;
            // stations 10.0 and 10.0000001 therefore count as different.
            if (_points[i].Station != featureline._points[i].Station)
            {
                return false;
            }

            if (!Vec3D.ApproxEqual(_points[i].Coordinate, featureline._points[i].Coordinate, epsilon))
            {
                return false;
            }
        }

        return true;
    }

    #endregion
}
