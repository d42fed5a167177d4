/*
 * Stores the data for one corridor region and copies it to and from a binary stream: a region
 * index, an applied assembly count, three names and a start and end station. Read and Write give
 * ReadChunk and WriteChunk matching callbacks that visit the fields in one order. The
 * parameterless constructor and Clear share Initialize, and AsString adds one line per field after
 * the base text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper;

/// <summary>
/// Tag on a corridor baseline tag for one of its regions.
/// Doubles are stored as 4-byte floats when the file is not double precision.
/// </summary>
public class VesperTagCivil3DCorridorRegion : VesperElement
{
    public override VesperElementType ElementType => VesperElementType.TagCivil3DCorridorRegion;
    public override Int32 ElementVersion => 1;
    public override Boolean AllowIndividualReading => false;
    public override Boolean AllowSelection => false;

    public int RegionIndex { get; set; }
    public int AppliedAssemblyCount { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string AssemblyName { get; set; }
    public double StartStation { get; set; }
    public double EndStation { get; set; }

    public VesperTagCivil3DCorridorRegion()
    {
        // Strings start as string.Empty and numbers as zero, so no property of a new tag is null.
        Initialize();
    }

    /// <summary>
    /// Runs the parameterless constructor first, then overwrites every default with the arguments
    /// as given.
    /// </summary>
    public VesperTagCivil3DCorridorRegion(int regionIndex, int appliedAssemblyCount, string name, string description, string assemblyName, double startStation, double endStation)
        : this()
    {
        RegionIndex = regionIndex;
        AppliedAssemblyCount = appliedAssemblyCount;
        Name = name;
        Description = description;
        AssemblyName = assemblyName;
        StartStation = startStation;
        EndStation = endStation;
    }

    private void Initialize()
    {
        RegionIndex = 0;
        AppliedAssemblyCount = 0;
        Name = string.Empty;
        Description = string.Empty;
        AssemblyName = string.Empty;
        StartStation = 0;
        EndStation = 0;
    }

    public override void Read(BinaryReader br)
    {
        // The one-argument form always reads at double precision.
        Read(br, true);
    }

    public override void Read(BinaryReader br, Boolean doublePrecision)
    {
        ReadChunk(br, doublePrecision, () =>
        {
            // Two 4-byte ints, three strings, then two reals, in the same order as Write. With
            // doublePrecision true the stations take 16 bytes; otherwise they take 8.
            RegionIndex = br.ReadInt32();
            AppliedAssemblyCount = br.ReadInt32();
            Name = VesperFormat.ReadBinString(br);
            Description = VesperFormat.ReadBinString(br);
            AssemblyName = VesperFormat.ReadBinString(br);
            StartStation = ReadReal(br, doublePrecision);
            EndStation = ReadReal(br, doublePrecision);
        });
    }

    public override void Write(BinaryWriter bw)
    {
        Write(bw, true);
    }

    public override void Write(BinaryWriter bw, Boolean doublePrecision)
    {
        WriteChunk(bw, doublePrecision, () =>
        {
            // Must stay in step with Read. A field added to one lambda but not the other shifts
            // every value after it.
            bw.Write(RegionIndex);
            bw.Write(AppliedAssemblyCount);
            VesperFormat.WriteBinString(bw, Name);
            VesperFormat.WriteBinString(bw, Description);
            VesperFormat.WriteBinString(bw, AssemblyName);
            WriteReal(bw, doublePrecision, StartStation);
            WriteReal(bw, doublePrecision, EndStation);
        });
    }

    public override void Clear(bool initialize, bool removeElements)
    {
        // Initialize runs only when initialize is true, and only after the base class has cleared
        // its own part.
        base.Clear(initialize, removeElements);

        if (initialize)
            Initialize();
    }

    public override String AsString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(base.AsString());
        // Numbers use CurrentCulture, so the decimal separator in this text depends on the
        // machine's culture settings.
        sb.AppendFormat(CultureInfo.CurrentCulture, "RegionIndex : {0}\n", RegionIndex);
        sb.AppendFormat(CultureInfo.CurrentCulture, "AppliedAssemblyCount : {0}\n", AppliedAssemblyCount);
        sb.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", Name);
        sb.AppendFormat(CultureInfo.CurrentCulture, "Description : {0}\n", Description);
        sb.AppendFormat(CultureInfo.CurrentCulture, "AssemblyName : {0}\n", AssemblyName);
        sb.AppendFormat(CultureInfo.CurrentCulture, "StartStation : {0}\n", StartStation);
        sb.AppendFormat(CultureInfo.CurrentCulture, "EndStation : {0}\n", EndStation);
        return sb.ToString();
    }
}
