/*
 * Describes a hardcoded offset baseline: the inherited baseline fields plus one related
 * feature-line set. Write and Read use the same leading layout as the main baseline class (tag,
 * element data, three names, stations, unique id, station array, points). After that the related
 * set is stored only if its collection holds feature lines. AsString adds nothing to the inherited
 * text.
 */
using System;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;
using Autodesk.CVE.Data.Vesper;



namespace Autodesk.Civil.CivilView
{
  public class Dex3ExportHardcodedOffsetBaseLine : Dex3ExportBaseBaseLine
  {



    public override Dex3ExportElementType ElementType
    {
      get
      {
        return Dex3ExportElementType.C3DHardcodedOffsetBaseLine;
      }
    }

    public Dex3ExportBaseLineFeatureLines RelatedOffsetBaselineFeatureLines
    {
      get
      {
        return relatedOffsetBaselineFeatureLines;
      }
    }

    private readonly Dex3ExportBaseLineFeatureLines relatedOffsetBaselineFeatureLines = new Dex3ExportBaseLineFeatureLines();



    public override void Write(BinaryWriter bw)
    {
      WriteBinString(bw, ElementType.ToString());
      WriteElementData(bw);
      WriteBinString(bw, TypeName);
      WriteBinString(bw, AlignmentName);
      WriteBinString(bw, ProfileName);
      bw.Write(StartStation);
      bw.Write(EndStation);
      bw.Write(UniqueId);
      bw.Write(SortedStations.Length);
      for (int i = 0; i < SortedStations.Length; i++)
      {
        bw.Write(SortedStations[i]);
      }
      bw.Write(Xyz.Count);
      for (int i = 0; i < Xyz.Count; i++)
      {
        bw.Write(Xyz[i].X);
        bw.Write(Xyz[i].Y);
        bw.Write(Xyz[i].Z);
      }
      // The feature-line count acts as a presence marker. With zero lines nothing more is written,
      // so the set's name, flag and code names are not stored. With three lines, the value 3 is
      // written, followed by the whole set.
      bw.Write(relatedOffsetBaselineFeatureLines.FeatureLinesCol.FeatureLines.Count);
      if (relatedOffsetBaselineFeatureLines.FeatureLinesCol.FeatureLines.Count > 0)
      {
        relatedOffsetBaselineFeatureLines.Write(bw);
      }
    }



    public override void Read(BinaryReader br)
    {
      ReadBinString(br);
      ReadElementData(br);
      TypeName      = ReadBinString(br);
      AlignmentName = ReadBinString(br);
      ProfileName   = ReadBinString(br);
      StartStation  = br.ReadDouble();
      EndStation    = br.ReadDouble();
      UniqueId      = br.ReadInt32();

      int sortedStationsCount = br.ReadInt32();
      // A count of zero still allocates an empty array, so a later Write finds SortedStations
      // non-null.
      if (sortedStationsCount >= 0)
      {
        SortedStations        = new double[sortedStationsCount];
        for (int i = 0; i < sortedStationsCount; i++)
        {
          SortedStations[i]   = br.ReadDouble();
        }
      }
      int pointsCount = br.ReadInt32();
      for (int i = 0; i < pointsCount; i++)
      {
        double[] points = new double[3];
        points[0]       = br.ReadDouble();
        points[1]       = br.ReadDouble();
        points[2]       = br.ReadDouble();
        Xyz.Add(new Vec3D(points));
      }
      int relatedFeaturelineCount = br.ReadInt32();
      // Mirrors the marker in Write: only a positive count means the related set follows in the
      // stream.
      if (relatedFeaturelineCount > 0)
      {
        relatedOffsetBaselineFeatureLines.Read(br);
      }
    }



    public override string AsString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(base.AsString());
      return sb.ToString();
    }
  }
}
