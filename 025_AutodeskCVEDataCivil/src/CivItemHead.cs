/*
 * Holds a civil item's descriptive strings and handles and writes them as six strings through
 * IoHelper. Read consumes them in the same order, with UniqueHandle before FolderHandle.
 */
namespace Autodesk.CVE.Data.Civil
{
  public class CivItemHead
  {
    #region Properties

    public string Name { get; set; }

    public string DisplayName { get; set; }

    public string Description { get; set; }

    public string LayerName { get; set; }

    public string FolderHandle { get; set; }

    public string UniqueHandle { get; set; }

    /// <summary>
    /// Treats UniqueHandle as a decimal number and renders it as upper-case hexadecimal, so "255"
    /// becomes "FF". A non-numeric handle makes Convert throw FormatException.
    /// </summary>
    public string UniqueHandleAsHexString => Convert.ToString(Convert.ToInt64(UniqueHandle), 16).ToUpperInvariant();

    /// <summary>
    /// Parses the hex form back, so a handle of "255" yields 255.
    /// </summary>
    public long UniqueHandleAsLong => Convert.ToInt64(UniqueHandleAsHexString, 16);

    #endregion

    #region Constructors

    public CivItemHead()
    {
      Initialize();
    }

    #endregion

    #region Initialization

    public void Initialize()
    {
      Name = null;
      DisplayName = null;
      Description = null;
      LayerName = null;
      FolderHandle = null;
      UniqueHandle = null;
    }

    #endregion

    #region Read / Write

    public void Read(BinaryReader br)
    {
      Name = IoHelper.ReadString(br);
      DisplayName = IoHelper.ReadString(br);
      Description = IoHelper.ReadString(br);
      LayerName = IoHelper.ReadString(br);
      UniqueHandle = IoHelper.ReadString(br);
      FolderHandle = IoHelper.ReadString(br);
    }

    public void Write(BinaryWriter bw)
    {
      IoHelper.Write(bw, Name);
      IoHelper.Write(bw, DisplayName);
      IoHelper.Write(bw, Description);
      IoHelper.Write(bw, LayerName);
      IoHelper.Write(bw, UniqueHandle);
      IoHelper.Write(bw, FolderHandle);
    }

    #endregion
  }
}
