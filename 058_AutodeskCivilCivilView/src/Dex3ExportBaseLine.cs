/*
 * Describes a baseline as a data element: inherited baseline data (three names, start and end
 * stations, a unique id, sorted stations and 3D points) plus one main feature-line set, a list of
 * offset feature-line sets, applied assemblies by station and a list of regions. Write and Read
 * stream all of this in one fixed order through a BinaryWriter and BinaryReader, and each nested
 * element writes its own type tag first. Read must therefore consume fields in exactly the order
 * Write emits them. GetCalculatedLinks gathers links from every region, VesperGenShape turns the
 * point path into a Vesper spline shape, and AsString appends collection counts to the inherited
 * text.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Lanvitec.Math.Core;
using Autodesk.CVE.Data.Vesper;



namespace Autodesk.Civil.CivilView
{
  public class Dex3ExportBaseLine : Dex3ExportBaseBaseLine
  {



    public override Dex3ExportElementType ElementType
    {
      get
      {
        return Dex3ExportElementType.C3DBaseLine;
      }
    }



    public Dex3ExportBaseLineFeatureLines MainBaseLineFeatureLines
    {
      get
      {
        return mainBaseLineFeatureLines;
      }
    }

    public List<Dex3ExportBaseLineFeatureLines> OffsetBaseLineFeatureLines
    {
      get
      {
        return offsetBaseLineFeatureLines;
      }
    }

    public List<Dex3ExportAppliedAssembly>      AppliedAssembliesByStation
    {
      get
      {
        return appliedAssembliesByStation;
      }
    }

    public List<Dex3ExportBaseLineRegion>       Regions
    {
      get
      {
        return regions;
      }
    }


    /// <summary>
    /// The four members are created with the object and are readonly, so the properties never
    /// return null; Read adds to these collections rather than replacing them.
    /// </summary>
    private readonly Dex3ExportBaseLineFeatureLines              mainBaseLineFeatureLines              = new Dex3ExportBaseLineFeatureLines();
    private readonly List<Dex3ExportBaseLineFeatureLines>        offsetBaseLineFeatureLines            = new List<Dex3ExportBaseLineFeatureLines>();
    private readonly List<Dex3ExportAppliedAssembly>             appliedAssembliesByStation            = new List<Dex3ExportAppliedAssembly>();
    private readonly List<Dex3ExportBaseLineRegion>              regions                               = new List<Dex3ExportBaseLineRegion>();



    /// <summary>
    /// Concatenates the links each region returns for the given code and fromShapes flag, in region
    /// order; with no regions or no matches the result is an empty list, not null.
    /// </summary>
    public IList<Dex3ExportCalculatedLink> GetCalculatedLinks(string code, bool fromShapes)
    {
      List<Dex3ExportCalculatedLink> calculatedLinks = new List<Dex3ExportCalculatedLink>();
      for (int i = 0; i < regions.Count; i++)
      {
        IList<Dex3ExportCalculatedLink> links = regions[i].GetCalculatedLinks(code, fromShapes);
        if (links.Count > 0)
        {
          calculatedLinks.AddRange(links);
        }
      }
      return calculatedLinks;
    }



    /// <summary>
    /// Builds a shape holding one spline with one knot per Xyz point, each knot created with the
    /// scene shift values; fewer than two points give null instead of a shape.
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
      // A path whose first and last points compare equal with == is treated as closed, and its
      // repeated end point is dropped: five points with Xyz[0] == Xyz[4] give a closed spline of
      // four knots.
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



    /// <summary>
    /// Layout: type tag string, common element data, three name strings, start and end station
    /// doubles, unique id int, station count and doubles, point count and X/Y/Z triples, the main
    /// feature lines, then count-prefixed lists of offset feature lines, applied assemblies and
    /// regions.
    /// </summary>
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
      // SortedStations must be non-null here; Read always leaves it allocated, even when the
      // stored count is zero.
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
      mainBaseLineFeatureLines.Write(bw);
      bw.Write(offsetBaseLineFeatureLines.Count);
      for (int i = 0; i < offsetBaseLineFeatureLines.Count; i++)
      {
        offsetBaseLineFeatureLines[i].Write(bw);
      }
      bw.Write(appliedAssembliesByStation.Count);
      for (int i = 0; i < appliedAssembliesByStation.Count; i++)
      {
        appliedAssembliesByStation[i].Write(bw);
      }
      bw.Write(regions.Count);
      for (int i = 0; i < regions.Count; i++)
      {
        regions[i].Write(bw);
      }
    }



    /// <summary>
    /// Mirrors Write field for field; the leading type tag is read and discarded, so the caller
    /// must already know which element type follows.
    /// </summary>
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
      // A stored count of zero gives an empty array, so a later Write does not see null.
      if (sortedStationsCount > 0)
      {
        SortedStations = new double[sortedStationsCount];
        for (int i = 0; i < sortedStationsCount; i++)
        {
          SortedStations[i] = br.ReadDouble();
        }
      }
      else
      {
        SortedStations = new double[0];
      }
      int pointsCount = br.ReadInt32();
      // Points are appended to Xyz, so any points already in the list stay ahead of the ones read
      // here.
      for (int i = 0; i < pointsCount; i++)
      {
        double[] points = new double[3];
        points[0]       = br.ReadDouble();
        points[1]       = br.ReadDouble();
        points[2]       = br.ReadDouble();
        Xyz.Add(new Vec3D(points));
      }
      mainBaseLineFeatureLines.Read(br);
      // Each nested element is built fresh and reads its own tag and data, so the counts written
      // by Write decide how many are consumed.
      int offsetBaseLineFeatureLinesCount = br.ReadInt32();
      for (int i = 0; i < offsetBaseLineFeatureLinesCount; i++)
      {
        Dex3ExportBaseLineFeatureLines ffl        = new Dex3ExportBaseLineFeatureLines();
        ffl.Read(br);
        offsetBaseLineFeatureLines.Add(ffl);
      }
      int appliedAssembliesByStationCount = br.ReadInt32();
      for (int i = 0; i < appliedAssembliesByStationCount; i++)
      {
        Dex3ExportAppliedAssembly aaByStation = new Dex3ExportAppliedAssembly();
        aaByStation.Read(br);
        appliedAssembliesByStation.Add(aaByStation);
      }
      int regionsCount = br.ReadInt32();
      for (int i = 0; i < regionsCount; i++)
      {
        Dex3ExportBaseLineRegion region = new Dex3ExportBaseLineRegion();
        region.Read(br);
        regions.Add(region);
      }
    }



    /// <summary>
    /// Adds only the counts of the baseline's own collections after the inherited text; nested
    /// elements are not expanded.
    /// </summary>
    public override string AsString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(base.AsString());
      sb.Append("\n--- Baseline additional data ---\n\n");
      sb.AppendFormat("Applied Assemblies BS : {0}\n", appliedAssembliesByStation.Count);
      sb.AppendFormat("Offset BL FL's        : {0}\n", offsetBaseLineFeatureLines.Count);
      sb.AppendFormat("Regions Count         : {0}\n", regions.Count);
      return sb.ToString();
    }
  }
}
