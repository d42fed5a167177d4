/*
 * Collects a list of feature-line groups together with an optional array of code names. Write
 * streams the type tag, element data, the code names as a count followed by strings, and then a
 * count-prefixed list of groups; Read mirrors that order. AsString prints the group count and each
 * code name by index.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;



namespace Autodesk.Civil.CivilView
{
  public class Dex3ExportFeatureLinesCol : Dex3ExportElement
  {



    public override Dex3ExportElementType ElementType
    {
      get
      {
        return Dex3ExportElementType.C3DFeatureLinesCol;
      }
    }

    public string[]             CodeNames
    {
      get;
      set;
    }

    public List<Dex3ExportFeatureLines> FeatureLines
    {
      get
      {
        return featureLines;
      }
    }

    readonly List<Dex3ExportFeatureLines> featureLines      = new List<Dex3ExportFeatureLines>();



    public override void Write(BinaryWriter bw)
    {
      WriteBinString(bw, ElementType.ToString());
      WriteElementData(bw);
      // A null CodeNames is written as count zero; Read then leaves CodeNames untouched, so both
      // null and an empty array come back as null on a fresh instance.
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
      bw.Write(featureLines.Count);
      for (int i = 0; i < featureLines.Count; i++)
      {
        featureLines[i].Write(bw);
      }
    }



    public override void Read(BinaryReader br)
    {
      ReadBinString(br);
      ReadElementData(br);
      int codeNamesCount = br.ReadInt32();
      if (codeNamesCount > 0)
      {
        CodeNames          = new string[codeNamesCount];
        for (int i = 0; i < codeNamesCount; i++)
        {
          CodeNames[i]       = ReadBinString(br);
        }
      }
      int countFeatureLines = br.ReadInt32();
      // Each group reads its nested type tag, code info and lines before the next one starts, so
      // groups are consumed strictly in sequence.
      for (int i = 0; i < countFeatureLines; i++)
      {
        Dex3ExportFeatureLines featureLine = new Dex3ExportFeatureLines();
        featureLine.Read(br);
        featureLines.Add(featureLine);
      }
    }



    public override string AsString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(base.AsString());
      sb.AppendFormat("FeatureLines Count : {0}\n", featureLines.Count);
      if (CodeNames != null)
      {
        sb.AppendFormat("CodeNames Count    : {0}\n", CodeNames.Length);
        sb.AppendFormat("\n--- Code Names ---\n");
        for (int i = 0; i < CodeNames.Length; i++)
        {
          sb.AppendFormat("[{0}] : {1}\n", i, CodeNames[i]);
        }
      }
      else
      {
        sb.AppendFormat("CodeNames Count    : NULL\n");
      }
      return sb.ToString();
    }
  }
}
