/*
 * Stores the metadata attached to a corridor feature line shape and moves it between an object and
 * a binary stream. Read and Write each hand a callback to the base class's ReadChunk and
 * WriteChunk. Each callback visits the fields in one fixed sequence, and the two sequences must
 * stay identical. The parameterless constructor and Clear both reset the fields through
 * Initialize. AsString appends one labelled line per field to the base class's text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper;

/// <summary>
/// Tag on a corridor feature line shape: its point code, the baseline and region it comes from,
/// the corridor and the station range.
/// Doubles are stored as 4-byte floats when the file is not double precision.
/// </summary>
public class VesperTagCivil3DCorridorFeatureLine : VesperElement
{
    public override VesperElementType ElementType => VesperElementType.TagCivil3DCorridorFeatureLine;
    public override Int32 ElementVersion => 1;
    public override Boolean AllowIndividualReading => false;
    public override Boolean AllowSelection => false;

    /// <summary>
    /// The six int properties are written with BinaryWriter.Write(int), so each takes 4
    /// little-endian bytes in the chunk body. They are not one block in the stream, because
    /// PointCode sits between KnotCount and BaseLineType.
    /// </summary>
    public int KnotCount { get; set; }
    public string PointCode { get; set; }
    public int BaseLineType { get; set; }
    public int BaseLineIndex { get; set; }
    public int OffsetBaseLineIndex { get; set; }
    public int RegionIndex { get; set; }
    public string AssemblyName { get; set; }
    public string CorridorHandle { get; set; }
    public string CorridorName { get; set; }
    public string Layer { get; set; }
    public string TopCode { get; set; }
    public string LinkCode { get; set; }
    public double StartStation { get; set; }
    public double EndStation { get; set; }

    public VesperTagCivil3DCorridorFeatureLine()
    {
        // Every string starts as string.Empty and every number as zero, so no property of a newly
        // made tag is null.
        Initialize();
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so Initialize runs and then each argument
    /// overwrites its default. Arguments are stored as given, with no checks, so a null string
    /// passed here stays null.
    /// </summary>
    public VesperTagCivil3DCorridorFeatureLine(int knotCount, string pointCode, int baseLineType, int baseLineIndex, int offsetBaseLineIndex, int regionIndex, string assemblyName, string corridorHandle, string corridorName, string layer, string topCode, string linkCode, double startStation, double endStation)
        : this()
    {
        KnotCount = knotCount;
        PointCode = pointCode;
        BaseLineType = baseLineType;
        BaseLineIndex = baseLineIndex;
        OffsetBaseLineIndex = offsetBaseLineIndex;
        RegionIndex = regionIndex;
        AssemblyName = assemblyName;
        CorridorHandle = corridorHandle;
        CorridorName = corridorName;
        Layer = layer;
        TopCode = topCode;
        LinkCode = linkCode;
        StartStation = startStation;
        EndStation = endStation;
    }

    private void Initialize()
    {
        KnotCount = 0;
        PointCode = string.Empty;
        BaseLineType = 0;
        BaseLineIndex = 0;
        OffsetBaseLineIndex = 0;
        RegionIndex = 0;
        AssemblyName = string.Empty;
        CorridorHandle = string.Empty;
        CorridorName = string.Empty;
        Layer = string.Empty;
        TopCode = string.Empty;
        LinkCode = string.Empty;
        StartStation = 0;
        EndStation = 0;
    }

    public override void Read(BinaryReader br)
    {
        // Assumes double precision, so both stations are read as 8-byte values. A caller reading a
        // single-precision file has to use the two-argument overload.
        Read(br, true);
    }

    public override void Read(BinaryReader br, Boolean doublePrecision)
    {
        ReadChunk(br, doublePrecision, () =>
        {
            // Order: one int, one string, four ints, six strings, then two reals, exactly as Write
            // emits them. If one field is moved or dropped here but not in Write, every later
            // field is read from the wrong bytes.
            KnotCount = br.ReadInt32();
            PointCode = VesperFormat.ReadBinString(br);
            BaseLineType = br.ReadInt32();
            BaseLineIndex = br.ReadInt32();
            OffsetBaseLineIndex = br.ReadInt32();
            RegionIndex = br.ReadInt32();
            AssemblyName = VesperFormat.ReadBinString(br);
            CorridorHandle = VesperFormat.ReadBinString(br);
            CorridorName = VesperFormat.ReadBinString(br);
            Layer = VesperFormat.ReadBinString(br);
            TopCode = VesperFormat.ReadBinString(br);
            LinkCode = VesperFormat.ReadBinString(br);
            // The caller's flag decides the width of the stations. With doublePrecision true the
            // pair takes 16 bytes; otherwise it takes 8.
            StartStation = ReadReal(br, doublePrecision);
            EndStation = ReadReal(br, doublePrecision);
        });
    }

    public override void Write(BinaryWriter bw)
    {
        // Writes at double precision, matching the one-argument Read.
        Write(bw, true);
    }

    public override void Write(BinaryWriter bw, Boolean doublePrecision)
    {
        WriteChunk(bw, doublePrecision, () =>
        {
            // Mirrors the sequence in Read. A new field must go at the same position in both
            // lambdas, and also into Initialize and AsString if it should be reset and listed.
            bw.Write(KnotCount);
            VesperFormat.WriteBinString(bw, PointCode);
            bw.Write(BaseLineType);
            bw.Write(BaseLineIndex);
            bw.Write(OffsetBaseLineIndex);
            bw.Write(RegionIndex);
            VesperFormat.WriteBinString(bw, AssemblyName);
            VesperFormat.WriteBinString(bw, CorridorHandle);
            VesperFormat.WriteBinString(bw, CorridorName);
            VesperFormat.WriteBinString(bw, Layer);
            VesperFormat.WriteBinString(bw, TopCode);
            VesperFormat.WriteBinString(bw, LinkCode);
            WriteReal(bw, doublePrecision, StartStation);
            WriteReal(bw, doublePrecision, EndStation);
        });
    }

    public override void Clear(bool initialize, bool removeElements)
    {
        // The base state is cleared first and this tag's own fields afterwards. With initialize
        // false, only the base clear runs and every property here keeps its current value.
        base.Clear(initialize, removeElements);

        if (initialize)
            Initialize();
    }

    public override String AsString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(base.AsString());
        // Numbers are formatted with CurrentCulture, so a StartStation of 1234.5 prints as
        // "1234,5" under a culture with a comma decimal separator. Each line ends with "\n" alone.
        sb.AppendFormat(CultureInfo.CurrentCulture, "KnotCount : {0}\n", KnotCount);
        sb.AppendFormat(CultureInfo.CurrentCulture, "PointCode : {0}\n", PointCode);
        sb.AppendFormat(CultureInfo.CurrentCulture, "BaseLineType : {0}\n", BaseLineType);
        sb.AppendFormat(CultureInfo.CurrentCulture, "BaseLineIndex : {0}\n", BaseLineIndex);
        sb.AppendFormat(CultureInfo.CurrentCulture, "OffsetBaseLineIndex : {0}\n", OffsetBaseLineIndex);
        sb.AppendFormat(CultureInfo.CurrentCulture, "RegionIndex : {0}\n", RegionIndex);
        sb.AppendFormat(CultureInfo.CurrentCulture, "AssemblyName : {0}\n", AssemblyName);
        sb.AppendFormat(CultureInfo.CurrentCulture, "CorridorHandle : {0}\n", CorridorHandle);
        sb.AppendFormat(CultureInfo.CurrentCulture, "CorridorName : {0}\n", CorridorName);
        sb.AppendFormat(CultureInfo.CurrentCulture, "Layer : {0}\n", Layer);
        sb.AppendFormat(CultureInfo.CurrentCulture, "TopCode : {0}\n", TopCode);
        sb.AppendFormat(CultureInfo.CurrentCulture, "LinkCode : {0}\n", LinkCode);
        sb.AppendFormat(CultureInfo.CurrentCulture, "StartStation : {0}\n", StartStation);
        sb.AppendFormat(CultureInfo.CurrentCulture, "EndStation : {0}\n", EndStation);
        return sb.ToString();
    }
}
