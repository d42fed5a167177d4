/*
 * Stores the data attached to one corridor strip mesh and moves it between an object and a binary
 * stream. The chunk body holds seven ints first, then eight strings, then the start and end
 * stations. Read and Write pass matching callbacks to the base class's ReadChunk and WriteChunk,
 * and the two callbacks must list the fields in the same order. The parameterless constructor and
 * Clear both restore defaults through Initialize. AsString lists every field under the base
 * class's text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper;

/// <summary>
/// Tag on a corridor strip mesh: the strip's stations, baseline and region, the corridor and the
/// station range.
/// Doubles are stored as 4-byte floats when the file is not double precision.
/// </summary>
public class VesperTagCivil3DCorridorSurface : VesperElement
{
    public override VesperElementType ElementType => VesperElementType.TagCivil3DCorridorSurface;
    public override Int32 ElementVersion => 1;
    public override Boolean AllowIndividualReading => false;
    public override Boolean AllowSelection => false;

    /// <summary>
    /// StationCount through BaseLineUniqueId are read and written as one unbroken run of seven
    /// ints. At 4 bytes each, they take the first 28 bytes of the chunk body.
    /// </summary>
    public int StationCount { get; set; }
    public int StripCount { get; set; }
    public int RegionIndex { get; set; }
    public int BaseLineType { get; set; }
    public int BaseLineIndex { get; set; }
    public int OffsetBaseLineIndex { get; set; }
    public int BaseLineUniqueId { get; set; }
    /// <summary>
    /// The eight string properties appear in the stream in the order they are declared here, from
    /// CorridorHandle to AssemblyName.
    /// </summary>
    public string CorridorHandle { get; set; }
    public string CorridorName { get; set; }
    public string CorridorDescription { get; set; }
    public string AlignmentName { get; set; }
    public string ProfileName { get; set; }
    public string Layer { get; set; }
    public string TopCode { get; set; }
    public string AssemblyName { get; set; }
    public double StartStation { get; set; }
    public double EndStation { get; set; }

    public VesperTagCivil3DCorridorSurface()
    {
        // Strings begin as string.Empty and numbers as zero, so no property of a fresh tag is
        // null.
        Initialize();
    }

    /// <summary>
    /// The chained this() call runs Initialize before the seventeen arguments overwrite the
    /// defaults. Arguments are stored as given, with no checks.
    /// </summary>
    public VesperTagCivil3DCorridorSurface(int stationCount, int stripCount, int regionIndex, int baseLineType, int baseLineIndex, int offsetBaseLineIndex, int baseLineUniqueId, string corridorHandle, string corridorName, string corridorDescription, string alignmentName, string profileName, string layer, string topCode, string assemblyName, double startStation, double endStation)
        : this()
    {
        StationCount = stationCount;
        StripCount = stripCount;
        RegionIndex = regionIndex;
        BaseLineType = baseLineType;
        BaseLineIndex = baseLineIndex;
        OffsetBaseLineIndex = offsetBaseLineIndex;
        BaseLineUniqueId = baseLineUniqueId;
        CorridorHandle = corridorHandle;
        CorridorName = corridorName;
        CorridorDescription = corridorDescription;
        AlignmentName = alignmentName;
        ProfileName = profileName;
        Layer = layer;
        TopCode = topCode;
        AssemblyName = assemblyName;
        StartStation = startStation;
        EndStation = endStation;
    }

    private void Initialize()
    {
        StationCount = 0;
        StripCount = 0;
        RegionIndex = 0;
        BaseLineType = 0;
        BaseLineIndex = 0;
        OffsetBaseLineIndex = 0;
        BaseLineUniqueId = 0;
        CorridorHandle = string.Empty;
        CorridorName = string.Empty;
        CorridorDescription = string.Empty;
        AlignmentName = string.Empty;
        ProfileName = string.Empty;
        Layer = string.Empty;
        TopCode = string.Empty;
        AssemblyName = string.Empty;
        StartStation = 0;
        EndStation = 0;
    }

    public override void Read(BinaryReader br)
    {
        // Always reads at double precision. Data written in single precision must be read with the
        // two-argument overload, or the stations and anything after them come out wrong.
        Read(br, true);
    }

    public override void Read(BinaryReader br, Boolean doublePrecision)
    {
        ReadChunk(br, doublePrecision, () =>
        {
            // The field order here must match Write exactly: seven ints, eight strings, two reals.
            // If one side changes alone, every later value is read from the wrong offset.
            StationCount = br.ReadInt32();
            StripCount = br.ReadInt32();
            RegionIndex = br.ReadInt32();
            BaseLineType = br.ReadInt32();
            BaseLineIndex = br.ReadInt32();
            OffsetBaseLineIndex = br.ReadInt32();
            BaseLineUniqueId = br.ReadInt32();
            CorridorHandle = VesperFormat.ReadBinString(br);
            CorridorName = VesperFormat.ReadBinString(br);
            CorridorDescription = VesperFormat.ReadBinString(br);
            AlignmentName = VesperFormat.ReadBinString(br);
            ProfileName = VesperFormat.ReadBinString(br);
            Layer = VesperFormat.ReadBinString(br);
            TopCode = VesperFormat.ReadBinString(br);
            AssemblyName = VesperFormat.ReadBinString(br);
            // The stations are the only values whose width follows doublePrecision. The pair takes
            // 16 bytes when it is true and 8 when it is false, and every other field has the same
            // width either way.
            StartStation = ReadReal(br, doublePrecision);
            EndStation = ReadReal(br, doublePrecision);
        });
    }

    public override void Write(BinaryWriter bw)
    {
        // Writes at double precision, the same default as the one-argument Read.
        Write(bw, true);
    }

    public override void Write(BinaryWriter bw, Boolean doublePrecision)
    {
        // A new field needs the same position here and in Read, and also an entry in Initialize
        // and AsString if it should be reset and listed.
        WriteChunk(bw, doublePrecision, () =>
        {
            bw.Write(StationCount);
            bw.Write(StripCount);
            bw.Write(RegionIndex);
            bw.Write(BaseLineType);
            bw.Write(BaseLineIndex);
            bw.Write(OffsetBaseLineIndex);
            bw.Write(BaseLineUniqueId);
            VesperFormat.WriteBinString(bw, CorridorHandle);
            VesperFormat.WriteBinString(bw, CorridorName);
            VesperFormat.WriteBinString(bw, CorridorDescription);
            VesperFormat.WriteBinString(bw, AlignmentName);
            VesperFormat.WriteBinString(bw, ProfileName);
            VesperFormat.WriteBinString(bw, Layer);
            VesperFormat.WriteBinString(bw, TopCode);
            VesperFormat.WriteBinString(bw, AssemblyName);
            WriteReal(bw, doublePrecision, StartStation);
            WriteReal(bw, doublePrecision, EndStation);
        });
    }

    public override void Clear(bool initialize, bool removeElements)
    {
        // Base state is cleared first. This tag's fields go back to zero and empty strings only
        // when initialize is true; otherwise they keep their values.
        base.Clear(initialize, removeElements);

        if (initialize)
            Initialize();
    }

    public override String AsString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(base.AsString());
        // Formatting uses CurrentCulture, so doubles such as StartStation show the local decimal
        // separator. Each line ends in "\n".
        sb.AppendFormat(CultureInfo.CurrentCulture, "StationCount : {0}\n", StationCount);
        sb.AppendFormat(CultureInfo.CurrentCulture, "StripCount : {0}\n", StripCount);
        sb.AppendFormat(CultureInfo.CurrentCulture, "RegionIndex : {0}\n", RegionIndex);
        sb.AppendFormat(CultureInfo.CurrentCulture, "BaseLineType : {0}\n", BaseLineType);
        sb.AppendFormat(CultureInfo.CurrentCulture, "BaseLineIndex : {0}\n", BaseLineIndex);
        sb.AppendFormat(CultureInfo.CurrentCulture, "OffsetBaseLineIndex : {0}\n", OffsetBaseLineIndex);
        sb.AppendFormat(CultureInfo.CurrentCulture, "BaseLineUniqueId : {0}\n", BaseLineUniqueId);
        sb.AppendFormat(CultureInfo.CurrentCulture, "CorridorHandle : {0}\n", CorridorHandle);
        sb.AppendFormat(CultureInfo.CurrentCulture, "CorridorName : {0}\n", CorridorName);
        sb.AppendFormat(CultureInfo.CurrentCulture, "CorridorDescription : {0}\n", CorridorDescription);
        sb.AppendFormat(CultureInfo.CurrentCulture, "AlignmentName : {0}\n", AlignmentName);
        sb.AppendFormat(CultureInfo.CurrentCulture, "ProfileName : {0}\n", ProfileName);
        sb.AppendFormat(CultureInfo.CurrentCulture, "Layer : {0}\n", Layer);
        sb.AppendFormat(CultureInfo.CurrentCulture, "TopCode : {0}\n", TopCode);
        sb.AppendFormat(CultureInfo.CurrentCulture, "AssemblyName : {0}\n", AssemblyName);
        sb.AppendFormat(CultureInfo.CurrentCulture, "StartStation : {0}\n", StartStation);
        sb.AppendFormat(CultureInfo.CurrentCulture, "EndStation : {0}\n", EndStation);
        return sb.ToString();
    }
}
