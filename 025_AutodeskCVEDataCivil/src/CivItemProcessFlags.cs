/*
 * Tracks selection and processing status flags for a civil item; all are false after Initialize.
 */
namespace Autodesk.CVE.Data.Civil
{
  public class CivItemProcessFlags
  {
    public bool IsSelected { get; set; }

    public bool IsSelectedForVisualization { get; set; }

    public bool IsExported { get; set; }

    public bool IsWritten { get; set; }

    public bool IsRead { get; set; }

    public CivItemProcessFlags()
    {
      Initialize();
    }

    public void Initialize()
    {
      IsSelected = false;
      IsSelectedForVisualization = false;
      IsExported = false;
      IsWritten = false;
      IsRead = false;
    }

    /// <summary>
    /// Four flags are read in this order, matching Write. IsSelectedForVisualization is not stored,
    /// so it keeps its value across Read.
    /// </summary>
    public void Read(BinaryReader br)
    {
      IsSelected = br.ReadBoolean();
      IsExported = br.ReadBoolean();
      IsWritten = br.ReadBoolean();
      IsRead = br.ReadBoolean();
    }

    public void Write(BinaryWriter bw)
    {
      bw.Write(IsSelected);
      bw.Write(IsExported);
      bw.Write(IsWritten);
      bw.Write(IsRead);
    }
  }
}
