/*
 * Represents one shape of a subassembly: a civil item with an ordered list of links, a list of
 * codes, and two derived lookups that group links and link point pairs by code. Read and Write
 * extend the base stream with the hidden flag, shape index, links and codes. The lookups are not
 * stored and are rebuilt by GenerateLinkDataByCode. Clear and ClearProcessData empty the lookups,
 * so GetLinks and GetLinkPointPairs return empty lists until the data is regenerated.
 */
using System.Text;
// ReSharper disable AssignmentIsFullyDiscarded

namespace Autodesk.CVE.Data.Civil
{
  public class CivSubassemblyShape : CivItem
  {
    private readonly List<string> _codes = [];
    private readonly List<CivSubassemblyLink> _links = [];
    private readonly Dictionary<string, IList<SubassemblyLinkPointPair>> _linkPointPairsByCode = [];
    private readonly Dictionary<string, IList<CivSubassemblyLink>> _linksByCode = [];

    #region Properties

    public override CivItemType ItemType => CivItemType.SubassemblyShape;

    public override string FullName => string.Format(Localizer.Get ("RefNameFullCivilSubassemblyShape"), Head.Name);

    public override string ShortName => string.Format(Localizer.Get ("RefNameShortCivilSubassemblyShape"), Head.Name);

    public IList<CivSubassemblyLink> Links => _links;

    public IList<string> Codes => _codes;

    public int ShapeIndex { get; set; }

    public bool IsHidden { get; set; }

    private IDictionary<string, IList<CivSubassemblyLink>> LinksByCode => _linksByCode;

    private IDictionary<string, IList<SubassemblyLinkPointPair>> LinkPointPairsByCode => _linkPointPairsByCode;

    /// <summary>
    /// Joins the codes with commas and no spaces, so TOP and DATUM give "TOP,DATUM"; no codes gives
    /// an empty string.
    /// </summary>
    public string CodesAsDelimitedString
    {
      get
      {
        if (_codes.Count == 0)
        {
          return string.Empty;
        }

        StringBuilder ds = new StringBuilder();
        for (int i = 0; i < _codes.Count; i++)
        {
          ds.Append(_codes[i]);
          if (i < _codes.Count - 1)
          {
            ds.Append(",");
          }
        }

        return ds.ToString();
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// The base constructor has already run the base Initialize; this runs the shape's own
    /// Initialize, which calls the base one again.
    /// </summary>
    public CivSubassemblyShape()
    {
      Initialize();
    }

    #endregion

    #region Initialization

    /// <summary>
    /// ShapeIndex is not reset here, so it keeps its value through Clear(true).
    /// </summary>
    private void Initialize()
    {
      IsHidden = false;
      Index = 0;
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

    #region Dispose

    /// <summary>
    /// The links are disposed before Clear() empties their list.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (!Disposed)
      {
        if (disposing)
        {
          foreach (CivSubassemblyLink link in _links)
          {
            link.Dispose();
          }
          Clear();
        }

        Disposed = true;
      }
    }

    #endregion

    #region Clear

    /// <summary>
    /// Links are cleared and the list is emptied before the hooks run, so the overridden
    /// ClearReconstructedData and ClearProcessData find no links and only reset the lookups.
    /// base.Clear then dispatches to those overrides again and, with initialize true, reruns the
    /// base Initialize.
    /// </summary>
    public override void Clear(bool initialize)
    {
      foreach (CivSubassemblyLink link in _links)
      {
        link.Clear();
      }

      _links.Clear();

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
      foreach (CivSubassemblyLink link in _links)
      {
        link.ClearReconstructedData();
      }

      if (initialize)
      {
        InitializeReconstructedData();
      }

      base.ClearReconstructedData(initialize);
    }

    /// <summary>
    /// Dropping both lookups makes GetLinks and GetLinkPointPairs return empty lists until
    /// GenerateLinkDataByCode is called again.
    /// </summary>
    public override void ClearProcessData(bool initialize)
    {
      foreach (CivSubassemblyLink link in _links)
      {
        link.ClearProcessData();
      }

      _linksByCode.Clear();

      _linkPointPairsByCode.Clear();

      if (initialize)
      {
        InitializeProcessData();
      }

      base.ClearProcessData(initialize);
    }

    #endregion

    #region Read / Write / Text

    /// <summary>
    /// Mirrors Write: base fields, IsHidden, ShapeIndex, then links read with this shape as their
    /// parent, then codes. The by-code lookups are not rebuilt here.
    /// </summary>
    public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
    {
      base.Read(br, parameters, parent);

      IsHidden = br.ReadBoolean();

      ShapeIndex = br.ReadInt32();

      IoHelper.Read(br, _links, parameters, this);

      IoHelper.Read(br, _codes);
    }

    public override void Write(BinaryWriter bw)
    {
      base.Write(bw);

      bw.Write(IsHidden);

      bw.Write(ShapeIndex);

      IoHelper.Write(bw, _links);

      IoHelper.Write(bw, _codes);
    }

    public override string AsText()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(base.AsText() + "\n");

      sb.Append("--- Item Data ---\n");
      sb.AppendFormat("# Links                : {0}\n", _links.Count);
      sb.AppendFormat("# Codes                : {0}\n", _codes.Count);
      sb.AppendFormat("# LinkPointPairsByCode : {0}\n", _linkPointPairsByCode.Count);
      sb.AppendFormat("# LinksByCode          : {0}\n", _linksByCode.Count);
      sb.AppendFormat("Codes                  : {0}\n", CodesAsDelimitedString);
      sb.AppendFormat("IsHidden               : {0}\n", IsHidden);
      sb.AppendFormat("ShapeIndex             : {0}\n", ShapeIndex);

      return sb.ToString();
    }

    #endregion

    #region Process

    /// <summary>
    /// Both lookups are emptied first. Links are then grouped by code, and the pairs are built from
    /// that grouping, so the second call depends on the first.
    /// </summary>
    public void GenerateLinkDataByCode()
    {
      _linksByCode.Clear();
      _linkPointPairsByCode.Clear();
      ProcessHelper.GenerateLinksByCode(_links, _linksByCode);
      ProcessHelper.GenerateLinkPointPairsByCode(_linksByCode, _linkPointPairsByCode);
    }

    /// <summary>
    /// The code is upper-cased with the invariant culture before lookup. A miss returns a new empty
    /// list rather than null, and adding to it does not change the lookup; a hit returns the stored
    /// list itself.
    /// </summary>
    public IList<CivSubassemblyLink> GetLinks(string code)
    {
      string key = code.ToUpperInvariant();
      if (!_linksByCode.ContainsKey(key))
      {
        IList<CivSubassemblyLink> links = new List<CivSubassemblyLink>();
        return links;
      }

      return _linksByCode[key];
    }

    /// <summary>
    /// Same lookup rule as GetLinks, applied to the link point pairs.
    /// </summary>
    public IList<SubassemblyLinkPointPair> GetLinkPointPairs(string code)
    {
      string key = code.ToUpperInvariant();
      if (!_linkPointPairsByCode.ContainsKey(key))
      {
        IList<SubassemblyLinkPointPair> linkPointPairs = new List<SubassemblyLinkPointPair>();
        return linkPointPairs;
      }

      return _linkPointPairsByCode[key];
    }

    #endregion
  }
}
