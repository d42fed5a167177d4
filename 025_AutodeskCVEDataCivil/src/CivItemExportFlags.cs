/*
 * Holds three extraction status flags for a civil item. Initialize resets all three to false, and
 * Read and Write share one fixed order that stores them as three booleans.
 */
namespace Autodesk.CVE.Data.Civil
{
  public class CivItemExportFlags
  {
    public bool IsFailedExtraction { get; set; }

    public bool IsExtracted { get; set; }

    public bool IsInScanExtracted { get; set; }

    public CivItemExportFlags()
    {
      Initialize();
    }

    public void Initialize()
    {
      IsFailedExtraction = false;
      IsExtracted = false;
      IsInScanExtracted = false;
    }

    /// <summary>
    /// Order must match Write exactly.
    /// </summary>
    public void Read(BinaryReader br)
    {
      IsFailedExtraction = br.ReadBoolean();
      IsExtracted = br.ReadBoolean();
      IsInScanExtracted = br.ReadBoolean();
    }

    public void Write(BinaryWriter bw)
    {
      bw.Write(IsFailedExtraction);
      bw.Write(IsExtracted);
      bw.Write(IsInScanExtracted);
    }
  }
}
