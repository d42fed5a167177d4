/*
 * Holds a single processing time in milliseconds, reset to zero and stored as one four-byte float.
 */
namespace Autodesk.CVE.Data.Civil
{
  public class CivItemProcessDetails
  {
    public float ProcessTimeMs { get; set; }

    public CivItemProcessDetails()
    {
      Initialize();
    }

    public void Initialize()
    {
      ProcessTimeMs = 0;
    }

    public void Read(BinaryReader br)
    {
      ProcessTimeMs = br.ReadSingle();
    }

    public void Write(BinaryWriter bw)
    {
      bw.Write(ProcessTimeMs);
    }
  }
}
