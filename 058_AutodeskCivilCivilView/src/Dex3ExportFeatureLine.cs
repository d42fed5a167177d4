/*
 * Represents one feature line: a code name and an ordered list of points, each of which serialises
 * itself. Write emits the type tag, element data, code name and a count-prefixed point list. Read
 * mirrors that order and appends the points it reads. AsString lists every point by index.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;



namespace Autodesk.Civil.CivilView
{
  public class Dex3ExportFeatureLine : Dex3ExportElement
  {



    public override Dex3ExportElementType ElementType
    {
      get
      {
        return Dex3ExportElementType.C3DFeatureLine;
      }
    }

    public string CodeName
    {
      get;
      set;
    }

    public List<Dex3ExportFeatureLinePoint> FeatureLinePoints
    {
      get
      {
        return featureLinePoints;
      }
    }

    readonly List<Dex3ExportFeatureLinePoint> featureLinePoints = new List<Dex3ExportFeatureLinePoint>();



    public override void Write(BinaryWriter bw)
    {
      WriteBinString(bw, ElementType.ToString());
      WriteElementData(bw);
      WriteBinString(bw, CodeName);
      // The count prefix tells Read how many point elements to construct and read.
      bw.Write(featureLinePoints.Count);
      for (int i = 0; i < featureLinePoints.Count; i++)
      {
        featureLinePoints[i].Write(bw);
      }
    }



    public override void Read(BinaryReader br)
    {
      ReadBinString(br);
      ReadElementData(br);
      CodeName          = ReadBinString(br);
      int pointCount = br.ReadInt32();
      // Points are appended, so any points already in the list stay ahead of the ones read here.
      for (int i = 0; i < pointCount; i++)
      {
        Dex3ExportFeatureLinePoint point = new Dex3ExportFeatureLinePoint();
        point.Read(br);
        featureLinePoints.Add(point);
      }
    }



    public override string AsString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(base.AsString());
      sb.AppendFormat("Code Name          : {0}\n", CodeName);
      sb.AppendFormat("FeatureLine Points : {0}\n", featureLinePoints.Count);
      sb.Append("\n--- FeatureLine Points ---\n");
      for (int i = 0; i < featureLinePoints.Count; i++)
      {
        sb.AppendFormat("[{0}] {1}\n", i, featureLinePoints[i].AsString());
      }
      return sb.ToString();
    }
  }
}
