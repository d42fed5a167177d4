/*
 * Stores an offset baseline of a corridor region: its sampled stations, its 3D coordinates and
 * directions, a map from its own stations to stations on the main baseline, and a collection of
 * related featurelines. Read and Write stream the handles, the stations, the profile name, the
 * baseline type as its enum name, the three lists, the featureline collection, and last the
 * station map as a count plus key/value pairs. Reconstruct resolves the alignment and corridor
 * handles and then has the featureline collection resolve and process its data with this baseline
 * as context. AsVesper turns the coordinates into a single spline shape tagged with data from the
 * enclosing region, baseline and corridor, which it finds by walking up Parent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Autodesk.CVE.Data.Vesper;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;

namespace Autodesk.CVE.Data.Civil;

public class CivCorridorOffsetBaseline : CivItem
{
    public override CivItemType ItemType => CivItemType.CorridorOffsetBaseline;

    public override string FullName => string.Format(Localizer.Get("RefNameFullCivilCorridorOffsetBaseline"), Index);

    public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilCorridorOffsetBaseline"), Index);

    public override bool CanVisualize => true;

    #region Properties

    public IList<double> Stations => _stations;

    /// <summary>
    /// The keys are this baseline's stations and the values are the matching stations on the main
    /// baseline. Keys are unique, so each own station maps to exactly one main station.
    /// </summary>
    public IDictionary<double, double> StationOnMain => _stationOnMain;

    public IList<Vec3D> Coordinates => _coordinates;

    public IList<Vec3D> Directions => _directions;

    public CivCorridorBaselineType BaselineType { get; set; }

    public long AlignmentHandle { get; set; }

    public long CorridorHandle { get; set; }

    public long ProfileHandle { get; set; }

    public string? ProfileName { get; set; }

    public double StartStation { get; set; }

    public double StartStationOnMain { get; set; }

    public double EndStation { get; set; }

    public double EndStationOnMain { get; set; }

    public CivAlignment? Alignment { get; set; }

    public CivCorridor? Corridor { get; set; }

    /// <summary>
    /// The collection is owned for the whole life of this item: the field is readonly, so Clear
    /// empties it in place instead of replacing it.
    /// </summary>
    public CivFeaturelineCollection RelatedFeaturelines => _relatedFeaturelines;

    /// <summary>
    /// The baseline counts as closed when the first and last coordinates compare equal under
    /// Vec3D's == operator. For example, A, B, C, A is closed, while zero or one coordinate is
    /// always open.
    /// </summary>
    public bool IsClosed
    {
        get
        {
            if (_coordinates.Count <= 1)
            {
                return false;
            }

            if (_coordinates[0] == _coordinates[^1])
            {
                return true;
            }

            return false;
        }
    }

    #endregion

    #region Members

    private readonly List<Vec3D> _coordinates = new();

    private readonly List<Vec3D> _directions = new();

    private readonly CivFeaturelineCollection _relatedFeaturelines = new();
    private readonly Dictionary<double, double> _stationOnMain = new();
    private readonly List<double> _stations = new();

    #endregion

    #region Constructors

    public CivCorridorOffsetBaseline()
    {
        Initialize();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Called from the constructor and from Clear(true). It resets the handles, stations and type,
    /// then the reconstructed and process-data groups, then the base state.
    /// </summary>
    private void Initialize()
    {
        BaselineType        = CivCorridorBaselineType.None;
        AlignmentHandle     = 0;
        CorridorHandle      = 0;
        ProfileHandle       = 0;
        StartStation        = 0;
        StartStationOnMain  = 0;
        EndStation          = 0;
        EndStationOnMain    = 0;

        InitializeReconstructedData();
        InitializeProcessData();
        base.Initialize();
    }

    private void InitializeReconstructedData()
    {
        Alignment   = null;
        Corridor    = null;
        base.InitializeReconstructedData();
    }

    private void InitializeProcessData()
    {
        base.InitializeProcessData();
    }

    /// <summary>
    /// Disposing only empties the lists and the featureline collection through Clear(false) and
    /// then marks the item disposed; a second call does nothing.
    /// </summary>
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
    /// The featureline collection receives the same initialize flag, so its contents are reset to
    /// the same depth as this item.
    /// </summary>
    public override void Clear(bool initialize)
    {
        _stations.Clear();
        _stationOnMain.Clear();
        _coordinates.Clear();
        _directions.Clear();
        _relatedFeaturelines.Clear(initialize);
        ClearReconstructedData(initialize);
        ClearProcessData(initialize);

        if (initialize)
        {
            Initialize();
        }

        base.Clear(initialize);
    }

    /// <summary>
    /// Only the featureline collection and the resolved Alignment and Corridor count as
    /// reconstructed data; the stored handles survive, so Reconstruct can be run again.
    /// </summary>
    public override void ClearReconstructedData(bool initialize)
    {
        _relatedFeaturelines.ClearReconstructedData(initialize);

        if (initialize)
        {
            InitializeReconstructedData();
        }

        base.ClearReconstructedData(initialize);
    }

    public override void ClearProcessData(bool initialize)
    {
        _relatedFeaturelines.ClearProcessData(initialize);

        if (initialize)
        {
            InitializeProcessData();
        }

        base.ClearProcessData(initialize);
    }

    /// <summary>
    /// The field order must match Write exactly, and the station map is read last.
    /// </summary>
    public override void Read(BinaryReader br, ExportParameters parameters, CivItem? parent)
    {
        base.Read(br, parameters, parent);
        AlignmentHandle     = br.ReadInt64();
        CorridorHandle      = br.ReadInt64();
        ProfileHandle       = br.ReadInt64();
        StartStation        = br.ReadDouble();
        StartStationOnMain  = br.ReadDouble();
        EndStation          = br.ReadDouble();
        EndStationOnMain    = br.ReadDouble();
        ProfileName         = IoHelper.ReadString(br);
        // Enum.Parse throws if the stored name is not a member of CivCorridorBaselineType. Write
        // stores ToString(), so the enum member names must stay stable for older data to load.
        BaselineType        = (CivCorridorBaselineType)Enum.Parse(typeof(CivCorridorBaselineType), IoHelper.ReadString(br));
        IoHelper.Read(br, _stations);
        IoHelper.Read(br, _coordinates);
        IoHelper.Read(br, _directions);
        // The collection receives this baseline as its parent, which the featurelines inside it
        // later use to find their region.
        _relatedFeaturelines.Read(br, parameters, this);
        int count = br.ReadInt32();

        for (int i = 0; i < count; i++)
        {
            // C# evaluates arguments from left to right, so the first double is the key and the
            // second is the value, matching Write. A repeated key makes Dictionary.Add throw, and
            // entries are appended to any that already exist.
            _stationOnMain.Add(br.ReadDouble(), br.ReadDouble());
        }
    }

    public override void Write(BinaryWriter bw)
    {
        base.Write(bw);
        bw.Write(AlignmentHandle);
        bw.Write(CorridorHandle);
        bw.Write(ProfileHandle);
        bw.Write(StartStation);
        bw.Write(StartStationOnMain);
        bw.Write(EndStation);
        bw.Write(EndStationOnMain);
        IoHelper.Write(bw, ProfileName);
        IoHelper.Write(bw, BaselineType.ToString());
        IoHelper.Write(bw, _stations);
        IoHelper.Write(bw, _coordinates);
        IoHelper.Write(bw, _directions);
        _relatedFeaturelines.Write(bw);
        bw.Write(_stationOnMain.Count);

        // The pairs are written in the dictionary's enumeration order. Read rebuilds the map by
        // key, so that order does not matter for lookups.
        foreach (KeyValuePair<double, double> item in _stationOnMain)
        {
            bw.Write(item.Key);
            bw.Write(item.Value);
        }
    }

    /// <summary>
    /// The box covers every coordinate plus the featureline collection's box. When there are no
    /// coordinates, the featurelines are not considered at all and Boundary becomes null.
    /// </summary>
    public override Boundary ComputeBoundary()
    {
        if (_coordinates.Count == 0)
        {
            Boundary = null;
        }
        else
        {
            Boundary = new Boundary();

            foreach (Vec3D coordinate in _coordinates)
            {
                Boundary.Apply(coordinate);
            }

            Boundary.Apply(_relatedFeaturelines.ComputeBoundary());
        }

        return Boundary;
    }

    public override string AsText()
    {
        StringBuilder sb = new();
        sb.Append(base.AsText() + "\n--- Item Data ---\n");
        sb.AppendFormat("# Related Featureline Maps      : {0}\n", _relatedFeaturelines.Maps.Count);
        sb.AppendFormat("# Coordinates / Directions      : {0} / {1}\n", _coordinates.Count, _directions.Count);
        sb.AppendFormat("# Stations                      : {0}\n", _stations.Count);
        sb.AppendFormat("# Stations On Main              : {0}\n", _stationOnMain.Count);
        sb.AppendFormat("Start/End Station               : {0} / {1}\n", StartStation, EndStation);
        sb.AppendFormat("Start/End Station On Main       : {0} / {1}\n", StartStationOnMain, EndStationOnMain);
        sb.AppendFormat("BaselineType                    : {0}\n", BaselineType);
        sb.AppendFormat("AlignmentHandle                 : {0}\n", AlignmentHandle);
        sb.AppendFormat("CorridorHandle                  : {0}\n", CorridorHandle);
        sb.AppendFormat("ProfileHandle / Name            : {0} / {1}\n", ProfileHandle, ProfileName);

        sb.Append("\n--- Stations ---\n");

        for (int i = 0; i < _stations.Count; i++)
        {
            sb.AppendFormat("[{0}] {1}\n", i, _stations[i]);
        }

        sb.Append("\n--- Stations On Main ---\n");

        // A separate counter numbers the map entries, because a dictionary has no positional
        // index.
        int index = 0;

        foreach (KeyValuePair<double, double> item in _stationOnMain)
        {
            sb.AppendFormat("[{0}] {1} / {2}\n", index++, item.Key, item.Value);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Root must be set beforehand. A handle that is not found leaves the earlier reference as it
    /// was, while an item of the wrong type sets it to null through the as cast.
    /// </summary>
    public void Reconstruct()
    {
        CivItem? item   = Root!.Parameters.LookupTable.GetByHandle(AlignmentHandle.ToString());

        if (item != null)
        {
            Alignment   = item as CivAlignment;
        }

        item            = Root!.Parameters.LookupTable.GetByHandle(CorridorHandle.ToString());

        if (item != null)
        {
            Corridor    = item as CivCorridor;
        }

        _relatedFeaturelines.Reconstruct(Root!.Parameters.LookupTable);
        ReconstructProcessData();
    }

    /// <summary>
    /// This can also be called on its own to rebuild the featureline process data without resolving
    /// the handles again; it passes null and this baseline to the collection.
    /// </summary>
    public void ReconstructProcessData()
    {
        _relatedFeaturelines.ReconstructProcessData(null, this);
    }

    /// <summary>
    /// Returns null when there are fewer than two coordinates or when the parent chain is not
    /// region, then corridor baseline, then corridor.
    /// </summary>
    public VesperShape? AsVesper()
    {
        if (_coordinates.Count <= 1)
        {
            return null;
        }

        if (Parent is not CivCorridorBaselineRegion region)
        {
            return null;
        }

        if (region.Parent is not CivCorridorBaseline baseline)
        {
            return null;
        }

        if (baseline.Parent is not CivCorridor corridor)
        {
            return null;
        }

        VesperShape vs = new();
        // The shape name joins the corridor's name with ",OBL" and this item's Index; for example,
        // corridor "C1" with Index 3 gives "C1,OBL3".
        vs.Name = corridor.Head.Name + ",OBL" + Index.ToString();
        bool isClosed = IsClosed;
        int nbKnots = _coordinates.Count;

        // A closed line drops its repeated last point, and the spline's closed flag joins the ends
        // instead. For example, five coordinates with the first equal to the last become four
        // knots.
        if (isClosed)
        {
            nbKnots--;
        }

        VesperSpline spl = new(isClosed);

        for (int j = 0; j < nbKnots; j++)
        {
            spl.Knots.Add(new VesperSplineKnot(_coordinates[j]));
        }

        vs.Splines.Add(spl);
        // This stays empty when the alignment handle does not resolve to a CivAlignment; the
        // lookup repeats what Reconstruct does rather than relying on Alignment.
        string aliRef = string.Empty;

        if (Root!.Parameters.LookupTable.GetByHandle(AlignmentHandle.ToString()) is CivAlignment alignment)
        {
            aliRef = alignment.Head.Name;
        }

        // TotalKnotCount is read after the spline is added, so it includes the knots just created.
        VesperTagCivil3DCorridorBaseLine tag = new(vs.TotalKnotCount, 1, baseline.Index, Index, region.Index, 0, Head.Name, Head.Description, aliRef, ProfileName!, corridor.Head.UniqueHandleAsHexString, corridor.Head.Name, corridor.Head.LayerName,
                                                   Root!.Parameters.LinkCode, string.Empty, 0, StartStation, EndStation);
        vs.AddElement(tag);

        return vs;
    }

    #endregion
}
