/*
 * Holds the identifying data of a corridor baseline: six Int32 indexes and ids, nine strings, a
 * region count, and the start and end station, saved as one element chunk. Read and Write go
 * through ReadChunk and WriteChunk, which seek, handle the chunk length and the children, and call
 * lambdas that cover only these fields. The two lambdas must list the fields in the same order and
 * with the same types, since nothing in the data marks where one field ends. The constructors and
 * Clear share Initialize for the empty state.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper;

/// <summary>
/// Tag on a corridor baseline shape: which baseline (main or offset) and region it follows, the
/// corridor it belongs to and the station range.
/// Doubles are stored as 4-byte floats when the file is not double precision.
/// </summary>
public class VesperTagCivil3DCorridorBaseLine : VesperElement
{
    public override VesperElementType ElementType => VesperElementType.TagCivil3DCorridorBaseLine;
    public override Int32 ElementVersion => 1;
    public override Boolean AllowIndividualReading => false;
    public override Boolean AllowSelection => false;

    public int KnotCount { get; set; }
    public int BaseLineType { get; set; }
    public int BaseLineIndex { get; set; }
    public int OffsetBaseLineIndex { get; set; }
    public int RegionIndex { get; set; }
    public int UniqueId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string AlignmentName { get; set; }
    public string ProfileName { get; set; }
    public string CorridorHandle { get; set; }
    public string CorridorName { get; set; }
    public string Layer { get; set; }
    public string TopCode { get; set; }
    public string LinkCode { get; set; }
    public int RegionCount { get; set; }
    public double StartStation { get; set; }
    public double EndStation { get; set; }

    /// <summary>
    /// Starts from zeros and empty strings, so a new tag can be written without setting every
    /// field.
    /// </summary>
    public VesperTagCivil3DCorridorBaseLine()
    {
        Initialize();
    }

    /// <summary>
    /// Chains to the parameterless constructor, so Initialize runs first and the arguments then
    /// overwrite every field.
    /// </summary>
    public VesperTagCivil3DCorridorBaseLine(int knotCount, int baseLineType, int baseLineIndex, int offsetBaseLineIndex, int regionIndex, int uniqueId, string name, string description, string alignmentName, string profileName, string corridorHandle, string corridorName, string layer, string topCode, string linkCode, int regionCount, double startStation, double endStation)
        : this()
    {
        KnotCount = knotCount;
        BaseLineType = baseLineType;
        BaseLineIndex = baseLineIndex;
        OffsetBaseLineIndex = offsetBaseLineIndex;
        RegionIndex = regionIndex;
        UniqueId = uniqueId;
        Name = name;
        Description = description;
        AlignmentName = alignmentName;
        ProfileName = profileName;
        CorridorHandle = corridorHandle;
        CorridorName = corridorName;
        Layer = layer;
        TopCode = topCode;
        LinkCode = linkCode;
        RegionCount = regionCount;
        StartStation = startStation;
        EndStation = endStation;
    }

    private void Initialize()
    {
        KnotCount = 0;
        BaseLineType = 0;
        BaseLineIndex = 0;
        OffsetBaseLineIndex = 0;
        RegionIndex = 0;
        UniqueId = 0;
        // Strings start empty, not null.
        Name = string.Empty;
        Description = string.Empty;
        AlignmentName = string.Empty;
        ProfileName = string.Empty;
        CorridorHandle = string.Empty;
        CorridorName = string.Empty;
        Layer = string.Empty;
        TopCode = string.Empty;
        LinkCode = string.Empty;
        RegionCount = 0;
        StartStation = 0;
        EndStation = 0;
    }

    public override void Read(BinaryReader br)
    {
        // Defaults to double precision; a file written with 4-byte reals has to be read through
        // the two-argument overload, or the stations and everything after them are misread.
        Read(br, true);
    }

    public override void Read(BinaryReader br, Boolean doublePrecision)
    {
        ReadChunk(br, doublePrecision, () =>
        {
            // Fixed part: six Int32 values, 24 bytes, ahead of the first string.
            KnotCount = br.ReadInt32();
            BaseLineType = br.ReadInt32();
            BaseLineIndex = br.ReadInt32();
            OffsetBaseLineIndex = br.ReadInt32();
            RegionIndex = br.ReadInt32();
            UniqueId = br.ReadInt32();
            // Nine strings follow in this exact order; how many bytes each takes is decided by
            // VesperFormat.
            Name = VesperFormat.ReadBinString(br);
            Description = VesperFormat.ReadBinString(br);
            AlignmentName = VesperFormat.ReadBinString(br);
            ProfileName = VesperFormat.ReadBinString(br);
            CorridorHandle = VesperFormat.ReadBinString(br);
            CorridorName = VesperFormat.ReadBinString(br);
            Layer = VesperFormat.ReadBinString(br);
            TopCode = VesperFormat.ReadBinString(br);
            LinkCode = VesperFormat.ReadBinString(br);
            // RegionCount is an Int32 after the strings, then the two stations at 8 bytes each in
            // double precision and 4 in single. Example: besides the strings, a double-precision
            // chunk holds 24 + 4 + 16 = 44 data bytes, a single-precision one 24 + 4 + 8 = 36.
            RegionCount = br.ReadInt32();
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
            // Same field order as Read; changing one side without the other shifts every later
            // field.
            bw.Write(KnotCount);
            bw.Write(BaseLineType);
            bw.Write(BaseLineIndex);
            bw.Write(OffsetBaseLineIndex);
            bw.Write(RegionIndex);
            bw.Write(UniqueId);
            VesperFormat.WriteBinString(bw, Name);
            VesperFormat.WriteBinString(bw, Description);
            VesperFormat.WriteBinString(bw, AlignmentName);
            VesperFormat.WriteBinString(bw, ProfileName);
            VesperFormat.WriteBinString(bw, CorridorHandle);
            VesperFormat.WriteBinString(bw, CorridorName);
            VesperFormat.WriteBinString(bw, Layer);
            VesperFormat.WriteBinString(bw, TopCode);
            VesperFormat.WriteBinString(bw, LinkCode);
            bw.Write(RegionCount);
            // In single precision the stations are cast to float, which keeps only about seven
            // significant digits.
            WriteReal(bw, doublePrecision, StartStation);
            WriteReal(bw, doublePrecision, EndStation);
        });
    }

    public override void Clear(bool initialize, bool removeElements)
    {
        base.Clear(initialize, removeElements);

        // The base resets the flags and handles the children first; only with initialize do the
        // fields return to zeros and empty strings.
        if (initialize)
            Initialize();
    }

    public override String AsString()
    {
        // Values are formatted with the current culture, so a station may show a comma as its
        // decimal separator; the text is for display, not for parsing back.
        StringBuilder sb = new StringBuilder();
        sb.Append(base.AsString());
        sb.AppendFormat(CultureInfo.CurrentCulture, "KnotCount : {0}\n", KnotCount);
        sb.AppendFormat(CultureInfo.CurrentCulture, "BaseLineType : {0}\n", BaseLineType);
        sb.AppendFormat(CultureInfo.CurrentCulture, "BaseLineIndex : {0}\n", BaseLineIndex);
        sb.AppendFormat(CultureInfo.CurrentCulture, "OffsetBaseLineIndex : {0}\n", OffsetBaseLineIndex);
        sb.AppendFormat(CultureInfo.CurrentCulture, "RegionIndex : {0}\n", RegionIndex);
        sb.AppendFormat(CultureInfo.CurrentCulture, "UniqueId : {0}\n", UniqueId);
        sb.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", Name);
        sb.AppendFormat(CultureInfo.CurrentCulture, "Description : {0}\n", Description);
        sb.AppendFormat(CultureInfo.CurrentCulture, "AlignmentName : {0}\n", AlignmentName);
        sb.AppendFormat(CultureInfo.CurrentCulture, "ProfileName : {0}\n", ProfileName);
        sb.AppendFormat(CultureInfo.CurrentCulture, "CorridorHandle : {0}\n", CorridorHandle);
        sb.AppendFormat(CultureInfo.CurrentCulture, "CorridorName : {0}\n", CorridorName);
        sb.AppendFormat(CultureInfo.CurrentCulture, "Layer : {0}\n", Layer);
        sb.AppendFormat(CultureInfo.CurrentCulture, "TopCode : {0}\n", TopCode);
        sb.AppendFormat(CultureInfo.CurrentCulture, "LinkCode : {0}\n", LinkCode);
        sb.AppendFormat(CultureInfo.CurrentCulture, "RegionCount : {0}\n", RegionCount);
        sb.AppendFormat(CultureInfo.CurrentCulture, "StartStation : {0}\n", StartStation);
        sb.AppendFormat(CultureInfo.CurrentCulture, "EndStation : {0}\n", EndStation);
        return sb.ToString();
    }
}
