/*
 * Describes one region of a baseline: start and end stations, two optional station arrays, the
 * offset baselines in the region, its assembly, and the assemblies applied along it. Link lookups
 * and subassembly queries go through the applied assemblies. Write and Read stream the stations
 * first, then the offset baselines, the assembly and the applied assemblies, in that order.
 * AsString prints counts, the assembly's fields and every station value.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;



namespace Autodesk.Civil.CivilView
{
  public class Dex3ExportBaseLineRegion : Dex3ExportElement
  {



    public override Dex3ExportElementType ElementType
    {
      get
      {
        return Dex3ExportElementType.C3DBaseLineRegion;
      }
    }

    public double   StartStation       { get; set;        }

    public double   EndStation         { get; set;        }

    public double[] SortedStations     { get; set;        }

    public double[] AdditionalStations { get; set;        }

    public Dex3ExportOffsetBaseLines    OffsetBaselines
    {
      get
      {
        return offsetBaselines;
      }
      set
      {
        offsetBaselines = value;
      }
    }

    public Dex3ExportAssembly           Assembly
    {
      get
      {
        return assemblyDbEntity;
      }
    }

    public Dex3ExportAppliedAssemblies  AppliedAssemblies
    {
      get
      {
        return appliedAssemblies;
      }
    }



    /// <summary>
    /// Only offsetBaselines can be replaced, through its setter; the other two nested elements are
    /// readonly and exist from construction.
    /// </summary>
    private Dex3ExportOffsetBaseLines            offsetBaselines        = new Dex3ExportOffsetBaseLines();
    private readonly Dex3ExportAssembly          assemblyDbEntity       = new Dex3ExportAssembly();
    private readonly Dex3ExportAppliedAssemblies appliedAssemblies      = new Dex3ExportAppliedAssemblies();



    /// <summary>
    /// Delegates entirely to the applied assemblies with the same code and flag.
    /// </summary>
    public IList<Dex3ExportCalculatedLink> GetCalculatedLinks(string code, bool fromShapes)
    {
      return appliedAssemblies.GetCalculatedLinks(code, fromShapes);
    }



    /// <summary>
    /// Flattens the subassemblies of every applied assembly into one list, in assembly order and
    /// then subassembly order; with no applied assemblies it returns an empty list.
    /// </summary>
    public IList<Dex3ExportAppliedSubAssembly> GetAppliedSubAssemblies()
    {
      List<Dex3ExportAppliedSubAssembly> retVal = new List<Dex3ExportAppliedSubAssembly>();
      for (int i = 0; i < appliedAssemblies.AppliedAssemblies.Count; i++)
      {
        for (int j = 0; j < appliedAssemblies.AppliedAssemblies[i].AppliedSubassemblies.AppliedSubAssemblies.Count; j++)
        {
          retVal.Add(appliedAssemblies.AppliedAssemblies[i].AppliedSubassemblies.AppliedSubAssemblies[j]);
        }
      }
      return retVal;
    }



    /// <summary>
    /// Same walk as the overload without arguments, but keeps only subassemblies whose
    /// BaselineHookedToUniqueId equals uniqueId; with no match the list is empty.
    /// </summary>
    public IList<Dex3ExportAppliedSubAssembly> GetAppliedSubAssemblies(int uniqueId)
    {
      List<Dex3ExportAppliedSubAssembly> retVal = new List<Dex3ExportAppliedSubAssembly>();
      for (int i = 0; i < appliedAssemblies.AppliedAssemblies.Count; i++)
      {
        for (int j = 0; j < appliedAssemblies.AppliedAssemblies[i].AppliedSubassemblies.AppliedSubAssemblies.Count; j++)
        {
          if (appliedAssemblies.AppliedAssemblies[i].AppliedSubassemblies.AppliedSubAssemblies[j].BaselineHookedToUniqueId == uniqueId)
          {
            retVal.Add(appliedAssemblies.AppliedAssemblies[i].AppliedSubassemblies.AppliedSubAssemblies[j]);
          }
        }
      }
      return retVal;
    }



    public override void Write(BinaryWriter bw)
    {
      // Each station array is prefixed by a bool: false alone stands for null, and true is
      // followed by a count and that many doubles, unlike the baseline classes, which write a bare
      // count.
      bool arrayBoolTrue         = true;
      bool arrayBoolFalse        = false;
      WriteBinString(bw, ElementType.ToString());
      WriteElementData(bw);
      bw.Write(StartStation);
      bw.Write(EndStation);
      if (SortedStations == null)
      {
        bw.Write(arrayBoolFalse);
      }
      else
      {
        bw.Write(arrayBoolTrue);
        bw.Write(SortedStations.Length);
        for (int i = 0; i < SortedStations.Length; i++)
        {
          bw.Write(SortedStations[i]);
        }
      }
      if (AdditionalStations == null)
      {
        bw.Write(arrayBoolFalse);
      }
      else
      {
        bw.Write(arrayBoolTrue);
        bw.Write(AdditionalStations.Length);
        for (int i = 0; i < AdditionalStations.Length; i++)
        {
          bw.Write(AdditionalStations[i]);
        }
      }
      offsetBaselines.Write(bw);
      assemblyDbEntity.Write(bw);
      appliedAssemblies.Write(bw);
    }



    /// <summary>
    /// The bool flags must be consumed exactly where Write placed them; skipping one would shift
    /// every following field.
    /// </summary>
    public override void Read(BinaryReader br)
    {
      ReadBinString(br);
      ReadElementData(br);
      StartStation = br.ReadDouble();
      EndStation   = br.ReadDouble();
      bool readVal = br.ReadBoolean();
      if(readVal)
      {
        int sortedStationsCount     = br.ReadInt32();
        // A flagged array with count zero is not allocated, so a non-null empty array that was
        // written out reads back as null.
        if (sortedStationsCount > 0)
        {
          SortedStations              = new double[sortedStationsCount];
          for (int i = 0; i < sortedStationsCount; i++)
          {
            SortedStations[i]           = br.ReadDouble();
          }
        }
      }
      readVal = br.ReadBoolean();
      if (readVal)
      {
        int additionalStationsCount = br.ReadInt32();
        if (additionalStationsCount > 0)
        {
          AdditionalStations          = new double[additionalStationsCount];
          for (int i = 0; i < additionalStationsCount; i++)
          {
            AdditionalStations[i]       = br.ReadDouble();
          }
        }
      }
      // The three nested elements follow the stations in the same order Write used.
      offsetBaselines.Read(br);
      assemblyDbEntity.Read(br);
      appliedAssemblies.Read(br);
    }



    /// <summary>
    /// Prints NULL in place of a count wherever an array is null, then the assembly's name fields
    /// and handle, then every sorted and additional station with its index.
    /// </summary>
    public override string AsString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(base.AsString());
      sb.AppendFormat("Start/End Stations                : {0}, {1}\n",   StartStation, EndStation);
      sb.AppendFormat("Offset Baselines Count            : {0}\n",        offsetBaselines.BaseBaseLines.Count);
      if (SortedStations != null)
      {
        sb.AppendFormat("Sorted Stations Count             : {0}\n",      SortedStations.Length);
      }
      else
      {
        sb.Append("Sorted Stations Count             : NULL\n");
      }
      if (AdditionalStations != null)
      {
        sb.AppendFormat("Additional Stations Count         : {0}\n",      AdditionalStations.Length);
      }
      else
      {
        sb.Append("Additional Stations Count         : NULL\n");
      }
      if (offsetBaselines.OffsetBaselineNames != null)
      {
        sb.AppendFormat("Offset Baseline Names Count       : {0}\n",      offsetBaselines.OffsetBaselineNames.Length);
      }
      else
      {
        sb.Append("Offset Baseline Names Count       : NULL\n");
      }
      if (appliedAssemblies.Stations != null)
      {
        sb.AppendFormat("Applied Assemblies Stations Count : {0}\n",      appliedAssemblies.Stations.Length);
      }
      else
      {
        sb.Append("Applied Assemblies Stations Count : NULL\n");
      }
      sb.AppendFormat("Applied Assemblies Count          : {0}\n",        appliedAssemblies.AppliedAssemblies.Count);
      sb.AppendFormat("\n--- AssemblyDbEntity ---\n");
      sb.AppendFormat("CodeSet Style Name : {0}\n",                       assemblyDbEntity.CodeSetStyleName);
      sb.AppendFormat("Name               : {0}\n",                       assemblyDbEntity.Name);
      sb.AppendFormat("Description        : {0}\n",                       assemblyDbEntity.Description);
      sb.AppendFormat("Layer Name         : {0}\n",                       assemblyDbEntity.LayerName);
      sb.AppendFormat("Handle             : {0}\n",                       assemblyDbEntity.Handle);
      if (SortedStations != null)
      {
        sb.AppendFormat("\n--- Sorted Stations ---\n");
        for (int i = 0; i < SortedStations.Length; i++)
        {
          sb.AppendFormat("[{0}] : {1}\n", i, SortedStations[i]);
        }
      }
      if (AdditionalStations != null)
      {
        sb.AppendFormat("\n--- Additional Stations ---\n");
        for (int i = 0; i < AdditionalStations.Length; i++)
        {
          sb.AppendFormat("[{0}] : {1}\n", i, AdditionalStations[i]);
        }
      }
      return sb.ToString();
    }
  }
}
