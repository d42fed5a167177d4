/*
 * Represents one baseline's set of feature lines: a hardcoded offset baseline name, a
 * main-baseline flag, an optional array of code names, and a FeatureLinesCol that holds the lines
 * themselves. Write and Read stream these fields in the same order, with the collection last.
 * AsString prints the scalar fields and each code name.
 */
using System.IO;
using System.Text;



namespace Autodesk.Civil.CivilView
{
  public class Dex3ExportBaseLineFeatureLines : Dex3ExportElement
  {



    public override Dex3ExportElementType ElementType
    {
      get
      {
        return Dex3ExportElementType.C3DBaseLineFeatureLines;
      }
    }

    public string[] CodeNames
    {
      get;
      set;
    }

    public string   HardcodedOffsetBaselineName
    {
      get;
      set;
    }

    public bool     IsMainBaseline
    {
      get;
      set;
    }

    public Dex3ExportFeatureLinesCol FeatureLinesCol
    {
      get
      {
        return featureLinesCol;
      }
    }

    readonly Dex3ExportFeatureLinesCol featureLinesCol = new Dex3ExportFeatureLinesCol();



    public override void Write(BinaryWriter bw)
    {
      WriteBinString(bw, ElementType.ToString());
      WriteElementData(bw);
      WriteBinString(bw, HardcodedOffsetBaselineName);
      bw.Write(IsMainBaseline);
      // A null CodeNames array is written as count zero, so the stream has no separate null
      // marker.
      if (CodeNames == null)
      {
        int count = 0;
        bw.Write(count);
      }
      else
      {
        bw.Write(CodeNames.Length);
        for (int i = 0; i < CodeNames.Length; i++)
        {
          WriteBinString(bw, CodeNames[i]);
        }
      }
      featureLinesCol.Write(bw);
    }



    public override void Read(BinaryReader br)
    {
      ReadBinString(br);
      ReadElementData(br);
      HardcodedOffsetBaselineName = ReadBinString(br);
      IsMainBaseline              = br.ReadBoolean();

      // A zero count leaves CodeNames as it was, which is null on a new instance, so an empty
      // array that was written out comes back as null.
      int codeNamesCount = br.ReadInt32();
      if (codeNamesCount > 0)
      {
        CodeNames                   = new string[codeNamesCount];
        for (int i = 0; i < codeNamesCount; i++)
        {
          CodeNames[i]                = ReadBinString(br);
        }
      }
      featureLinesCol.Read(br);
    }



    public override string AsString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(base.AsString());
      sb.AppendFormat("Hardcoded Offset Baseline Name : {0}\n", HardcodedOffsetBaselineName);
      sb.AppendFormat("Is Main Baseline               : {0}\n", IsMainBaseline);
      // Only the code names are listed; the feature-line collection is not included in the text.
      if (CodeNames != null)
      {
        sb.AppendFormat("CodeNames Count                : {0}\n", CodeNames.Length);
        sb.AppendFormat("\n--- Code Names ---\n");
        for (int i = 0; i < CodeNames.Length; i++)
        {
          sb.AppendFormat("[{0}] : {1}\n", i, CodeNames[i]);
        }
      }
      else
      {
        sb.AppendFormat("CodeNames Count                : NULL\n");
      }
      return sb.ToString();
    }
  }
}
