/*
 * Base for civil items that sit in a parent tree, are written to and read from a binary stream,
 * and are cleared or reset through overridable hooks. Each item owns four helper objects (head,
 * export flags, process flags and process details). Initialize resets them, and Read and Write
 * handle them in a fixed order together with Index, Key and an optional boundary. Clear(bool)
 * calls ClearReconstructedData and then ClearProcessData, and reinitializes only if asked; derived
 * classes override these to clear their own data. Parent links give Root and the comma-separated
 * FullPath and ShortPath.
 */
using System.Text;
using Lanvitec.Math.Geometry3D;

namespace Autodesk.CVE.Data.Civil
{
  public abstract class CivItem : ICivItemCanReadWrite, ICivItemCanSmartClear, IDisposable
  {
    /// <summary>
    /// The four helper objects are created once and never replaced. Initialize and Read change
    /// their contents in place, so references handed out through Head and the flag properties stay
    /// valid.
    /// </summary>
    private readonly CivItemHead _head = new CivItemHead();
    private readonly CivItemExportFlags _exportFlags = new CivItemExportFlags();
    private readonly CivItemProcessFlags _processFlags = new CivItemProcessFlags();
    private readonly CivItemProcessDetails _processDetails = new CivItemProcessDetails();

    /// <summary>
    /// Set by Dispose(bool) so that a second Dispose does no further clearing; derived Dispose
    /// overrides check and set it too.
    /// </summary>
    protected bool Disposed;

    #region Properties

    public virtual CivItemType ItemType => CivItemType.Undefined;

    public virtual string FullName => Localizer.Get ("RefNameFullCivilItem");

    public virtual string ShortName => Localizer.Get ("RefNameShortCivilItem");

    public virtual bool CanVisualize => false;

    private Boundary _boundary;

    /// <summary>
    /// AsText reads this property rather than the field, so an override that supplies a boundary is
    /// what gets reported.
    /// </summary>
    public virtual Boundary Boundary
    {
      get => _boundary;
      set => _boundary = value;
    }

    public CivItemHead Head => _head;

    public CivItemExportFlags ExportFlags => _exportFlags;

    public CivItemProcessFlags ProcessFlags => _processFlags;

    public CivItemProcessDetails ProcessDetails => _processDetails;

    public int Index { get; set; }

    public string Key { get; set; }

    public ExportParameters Parameters { get; set; }

    public CivItem Parent { get; set; }

    /// <summary>
    /// Follows Parent links up to an item that has no parent; an item without a parent is its own
    /// root.
    /// </summary>
    public CivItem Root
    {
      get
      {
        CivItem item = this;
        while (true)
        {
          if (item.Parent == null)
          {
            return item;
          }

          item = item.Parent;
        }
      }
    }

    /// <summary>
    /// Inserting each ancestor at the front gives root-first order: for a root A, a parent B and
    /// this item C the result is "A, B, C".
    /// </summary>
    public string FullPath
    {
      get
      {
        StringBuilder sb = new StringBuilder(FullName);
        for (CivItem p = Parent; p != null; p = p.Parent)
        {
          sb.Insert(0, p.FullName + ", ");
        }

        return sb.ToString();
      }
    }

    /// <summary>
    /// Same walk as FullPath, using the short names.
    /// </summary>
    public string ShortPath
    {
      get
      {
        StringBuilder sb = new StringBuilder(ShortName);
        for (CivItem p = Parent; p != null; p = p.Parent)
        {
          sb.Insert(0, p.ShortName + ", ");
        }

        return sb.ToString();
      }
    }

    #endregion

    #region Constructors

    protected CivItem()
    {
      // Runs before any derived constructor body, so base state is already reset when a subclass
      // initializes its own.
      Initialize();
    }

    #endregion

    #region Initialization

    /// <summary>
    /// Resets identity, the parent link, parameters and boundary along with the four helper
    /// objects; Clear(true) reaches this too, so a cleared item is detached from its parent.
    /// </summary>
    protected void Initialize()
    {
      Index = 0;
      Key = null;
      Parent = null;
      Parameters = null;

      _boundary = null;

      _head.Initialize();
      _exportFlags.Initialize();
      _processFlags.Initialize();
      _processDetails.Initialize();

      InitializeReconstructedData();
      InitializeProcessData();
    }

    protected void InitializeReconstructedData()
    {
      // Do nothing
    }

    protected void InitializeProcessData()
    {
      _processDetails.ProcessTimeMs = 0;
    }

    #endregion

    #region Dispose

    public virtual void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);

    }

    /// <summary>
    /// Disposal clears with initialize false, so data is dropped but fields are not reset to their
    /// defaults.
    /// </summary>
    protected virtual void Dispose(bool disposing)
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

    #endregion

    #region Clear

    public void Clear()
    {
      Clear(true);
    }

    public void ClearReconstructedData()
    {
      ClearReconstructedData(true);
    }

    public void ClearProcessData()
    {
      ClearProcessData(true);
    }

    /// <summary>
    /// Reconstructed data is cleared before process data; with initialize true the item then
    /// returns to its freshly constructed state through Initialize.
    /// </summary>
    public virtual void Clear(bool initialize)
    {
      ClearReconstructedData(initialize);
      ClearProcessData(initialize);

      if (initialize)
      {
        Initialize();
      }
    }

    public virtual void ClearReconstructedData(bool initialize)
    {
      if (initialize)
      {
        InitializeReconstructedData();
      }
    }

    public virtual void ClearProcessData(bool initialize)
    {
      if (initialize)
      {
        InitializeProcessData();
      }
    }

    #endregion

    #region IO Stuff

    /// <summary>
    /// Fields are read in the exact order Write emits them: head, export flags, process flags,
    /// process details, Index, Key, then a boundary presence flag. Parameters and the parent come
    /// from the caller, not the stream.
    /// </summary>
    public virtual void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
    {
      Parameters = parameters;
      Parent = parent;

      _head.Read(br);

      _exportFlags.Read(br);

      _processFlags.Read(br);

      _processDetails.Read(br);

      Index = br.ReadInt32();

      Key = IoHelper.ReadString(br);

      bool exists = br.ReadBoolean();

      // The boundary is rebuilt by applying the stored min and max corners to a new Boundary; when
      // the flag is false, the current _boundary is left as it was.
      if (exists)
      {
        _boundary = new Boundary();
        _boundary.Apply(IoHelper.ReadVec3D(br));
        _boundary.Apply(IoHelper.ReadVec3D(br));
      }
    }

    public virtual void Write(BinaryWriter bw)
    {
      _head.Write(bw);

      _exportFlags.Write(bw);

      _processFlags.Write(bw);

      _processDetails.Write(bw);

      bw.Write(Index);

      IoHelper.Write(bw, Key);

      // A bool marks whether the min and max corners follow, so Read can tell an absent boundary
      // from a present one.
      if (_boundary is null)
      {
        bw.Write(false);
      }
      else
      {
        bw.Write(true);
        IoHelper.Write(bw, _boundary.MinVec3D);
        IoHelper.Write(bw, _boundary.MaxVec3D);
      }
    }

    #endregion

    #region Other Functions

    /// <summary>
    /// The base item has no geometry, so the cached boundary is dropped and null is returned.
    /// </summary>
    public virtual Boundary ComputeBoundary()
    {
      _boundary = null;

      return _boundary;
    }

    public virtual string AsText()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("--- CivItem (Base) ---\n");

      if (_exportFlags.IsFailedExtraction)
      {
        sb.Append("\n*** EXTRACTION FAILED ***\n\n");
      }

      sb.AppendFormat("Item Type          : {0}\n", ItemType);
      sb.AppendFormat("Path               : {0}\n", ShortPath);
      sb.AppendFormat("Key/Index          : {0} / {1}\n", Key, Index);
      sb.AppendFormat("Process Time       : {0}\n", _processDetails.ProcessTimeMs);
      sb.AppendFormat("Head Name          : {0}\n", _head.Name);
      sb.AppendFormat("Head Disp. Name    : {0}\n", _head.DisplayName);
      sb.AppendFormat("Head Description   : {0}\n", _head.Description);
      sb.AppendFormat("Head Layer Name    : {0}\n", _head.LayerName);
      sb.AppendFormat("Head Handle        : {0}\n", _head.UniqueHandle);
      sb.AppendFormat("Head Folder Handle : {0}\n", _head.FolderHandle);

      // A null boundary, one with IsMinMax set, and any other boundary each produce different
      // output; only the last case prints the corners, midpoint and size.
      Boundary b = Boundary;
      if (b is null)
      {
        sb.Append("Boundary          : null\n");
      }
      else if (b.IsMinMax)
      {
        sb.AppendFormat("Boundary IsMinMax : {0}\n", b.IsMinMax);
      }
      else
      {
        sb.AppendFormat("Boundary Min      : {0}\n", b.MinVec3D);
        sb.AppendFormat("Boundary Max      : {0}\n", b.MaxVec3D);
        sb.AppendFormat("Boundary Mid      : {0}\n", b.MidVec3D);
        sb.AppendFormat("Boundary Size     : ({0}, {1}, {2})\n", b.SizeX, b.SizeY, b.SizeZ);
      }

      return sb.ToString();
    }

    #endregion
  }
}
