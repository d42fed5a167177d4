/*
 * Groups feature lines under one code-info element: the code info plus a list of feature lines.
 * Write emits the type tag, element data, the code info, then a count-prefixed list of lines. Read
 * follows the same order and appends each line it reads. AsString prints the code info fields and
 * only the number of lines, not the lines themselves.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;



namespace Autodesk.Civil.CivilView
{
  public class Dex3ExportFeatureLines : Dex3ExportElement
  {



    public override Dex3ExportElementType ElementType
    {
      get
      {
        return Dex3ExportElementType.C3DFeatureLines;
      }
    }

    public Dex3ExportFeatureLineCodeInfo FeatureLineCodeInfo
    {
      get
      {
        return featureLineCodeInfo;
      }
    }

    public List<Dex3ExportFeatureLine> FeatureLines
    {
      get
      {
        return featureLines;
      }
    }

    /// <summary>
    /// Both members are created with the object and are readonly, so neither property returns null.
    /// </summary>
    readonly Dex3ExportFeatureLineCodeInfo featureLineCodeInfo = new Dex3ExportFeatureLineCodeInfo();
    readonly List<Dex3ExportFeatureLine>   featureLines        = new List<Dex3ExportFeatureLine>();



    public override void Write(BinaryWriter bw)
    {
      WriteBinString(bw, ElementType.ToString());
      WriteElementData(bw);
      featureLineCodeInfo.Write(bw);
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
      // The code info is read before the count because Write placed it first.
      featureLineCodeInfo.Read(br);
      int countFeatureLines = br.ReadInt32();
      for (int i = 0; i < countFeatureLines; i++)
      {
        Dex3ExportFeatureLine featureLine = new Dex3ExportFeatureLine();
        featureLine.Read(br);
        featureLines.Add(featureLine);
      }
    }



    public override string AsString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(base.AsString());
      sb.AppendFormat("Code Info Name       : {0}\n", featureLineCodeInfo.CodeName);
      sb.AppendFormat("Code Info Is Connect : {0}\n", featureLineCodeInfo.IsConnect);
      sb.AppendFormat("Code Info Is Drawn   : {0}\n", featureLineCodeInfo.IsDraw);
      sb.AppendFormat("Featurelines Count   : {0}\n", featureLines.Count);
      return sb.ToString();
    }
  }
}
