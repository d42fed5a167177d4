/*
 * Describes an offset baseline: inherited baseline data, the station range it covers on the main
 * baseline, and one related feature-line set. Its binary layout matches the hardcoded offset
 * baseline, except that the start and end stations on the main baseline sit between the points and
 * the feature-line marker. VesperGenShape builds the same one-spline shape from Xyz as the main
 * baseline class does.
 */
using System;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;
using Autodesk.CVE.Data.Vesper;



namespace Autodesk.Civil.CivilView
{
  public class Dex3ExportOffsetBaseLine : Dex3ExportBaseBaseLine
  {



    public override Dex3ExportElementType ElementType
    {
      get
      {
        return Dex3ExportElementType.C3DOffsetBaseLine;
      }
    }

    /// <summary>
    /// The two main-baseline stations are streamed start first, the reverse of their declaration
    /// order here.
    /// </summary>
    public double   EndStationOnMainBaseline       { get; set;        }

    public double   StartStationOnMainBaseline     { get; set;        }

    public Dex3ExportBaseLineFeatureLines RelatedOffsetBaselineFeatureLines
    {
      get
      {
        return relatedOffsetBaselineFeatureLines;
      }
    }

    readonly Dex3ExportBaseLineFeatureLines relatedOffsetBaselineFeatureLines = new Dex3ExportBaseLineFeatureLines();



    /// <summary>
    /// Returns null for fewer than two points; otherwise it returns one spline with a knot per
    /// point, each knot created with the scene shift values.
    /// </summary>
    public VesperShape VesperGenShape(double sceneShiftX, double sceneShiftY, string name)
    {
      bool isClosedPath = false;
      int  pathCount    = Xyz.Count;
      if (pathCount < 2)
      {
        return null;
      }
      VesperShape shape = new VesperShape();
      shape.Name = name;
      // Equal first and last points close the spline and drop the duplicate: four points with
      // Xyz[0] == Xyz[3] yield three knots in a closed spline, while an open two-point path keeps
      // both knots.
      if (Xyz[0] == Xyz[pathCount - 1])
      {
        isClosedPath = true;
        pathCount--;
      }
      VesperSpline spline = new VesperSpline(isClosedPath);
      for (int i = 0; i < pathCount; i++)
      {
        spline.Knots.Add(new VesperSplineKnot(Xyz[i], sceneShiftX, sceneShiftY));
      }
      shape.Splines.Add(spline);
      return shape;
    }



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
      // These two doubles come after the points and before the marker; Read takes them at the same
      // place, so moving them on one side alone shifts the stream.
      bw.Write(StartStationOnMainBaseline);
      bw.Write(EndStationOnMainBaseline);
      // Writes how many feature lines the related set holds, and writes the set itself only when
      // that number is above zero; an empty set is represented by the zero alone.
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
      TypeName                   = ReadBinString(br);
      AlignmentName              = ReadBinString(br);
      ProfileName                = ReadBinString(br);
      StartStation               = br.ReadDouble();
      EndStation                 = br.ReadDouble();
      UniqueId                   = br.ReadInt32();

      int sortedStationsCount = br.ReadInt32();
      // Zero allocates an empty array, which keeps SortedStations non-null for Write.
      if (sortedStationsCount >= 0)
      {
        SortedStations             = new double[sortedStationsCount];
        for (int i = 0; i < sortedStationsCount; i++)
        {
          SortedStations[i]          = br.ReadDouble();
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
      StartStationOnMainBaseline = br.ReadDouble();
      EndStationOnMainBaseline   = br.ReadDouble();
      // Only a positive marker means a related set follows; otherwise the set keeps the state it
      // was built with.
      int relatedFeaturelineCount = br.ReadInt32();
      if (relatedFeaturelineCount > 0)
      {
        relatedOffsetBaselineFeatureLines.Read(br);
      }
    }



    /// <summary>
    /// Appends the two main-baseline stations to the inherited text; the related feature lines are
    /// not printed.
    /// </summary>
    public override string AsString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(base.AsString());
      sb.Append("\n--- Offset Baseline additional data ---\n\n");
      sb.AppendFormat("Start Station on Main Baseline : {0}\n", StartStationOnMainBaseline);
      sb.AppendFormat("End   Station on Main Baseline : {0}\n", EndStationOnMainBaseline);
      return sb.ToString();
    }
  }
}
