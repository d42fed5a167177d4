/*
 * Holds per-face attributes as parallel lists indexed by face number, and reads or writes them as
 * one chunk of the Vesper binary stream. Read seeks to FilePosition and skips the chunk length. It
 * then reads a face count, a table of that many Int32 stream offsets, and one record per face:
 * three strings, an Int32, a Boolean and three floating-point values. Last, each child element
 * reads itself. Write mirrors this by reserving the offset table with zeros, writing the records
 * while capturing each record's start, then seeking back to fill the table. doublePrecision
 * selects 8-byte or 4-byte floats and must match between writer and reader.
 */
using Lanvitec.Math.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper;

public class VesperTagCivil3DCorridorSurfaceFaceData : VesperElement
{
    /// <summary>
    /// Stream position where each face record begins, taken from the offset table on Read or
    /// captured while writing; it is rebuilt by each Read and Write and has no public property.
    /// </summary>
    private readonly List<int> _offsets = new List<int>();
    /// <summary>
    /// These lists are parallel, so entry i of each belongs to face i. Write and AsString index all
    /// of them up to the count of _linkCodes, so every list must hold at least that many entries,
    /// or an ArgumentOutOfRangeException is raised (wrapped as VesperException in Write).
    /// </summary>
    private readonly List<int> _appliedMaterialId = new List<int>();
    private readonly List<bool> _isSpanMapped = new List<bool>();
    private readonly List<string> _linkCodes = new List<string>();
    private readonly List<double> _station = new List<double>();
    private readonly List<string> _subAssemblyClassName = new List<string>();
    private readonly List<string> _subAssemblyName = new List<string>();
    private readonly List<Vec2D> _tiling = new List<Vec2D>();

    public override VesperElementType ElementType => VesperElementType.TagCivil3DCorridorSurfaceFaceData;
    public override Int32 ElementVersion => 1;
    public override Boolean AllowIndividualReading => false;
    public override Boolean AllowSelection => false;

    /// <summary>
    /// The properties hand out the live lists, so callers fill the element by adding to them
    /// directly.
    /// </summary>
    public IList<string> LinkCodes => _linkCodes;
    public IList<Vec2D> Tiling => _tiling;
    public IList<string> SubAssemblyName => _subAssemblyName;
    public IList<string> SubAssemblyClassName => _subAssemblyClassName;
    public IList<double> Station => _station;
    public IList<int> AppliedMaterialId => _appliedMaterialId;
    public IList<bool> IsSpanMapped => _isSpanMapped;

    public VesperTagCivil3DCorridorSurfaceFaceData()
    {
        Initialize();
    }

    private void Initialize()
    {
    }

    public override void Read(BinaryReader br)
    {
        // The parameterless overload always reads in double precision; Write does the same.
        Read(br, true);
    }

    public override void Read(BinaryReader br, Boolean doublePrecision)
    {
        // Only the offset table is cleared; face records are appended to the data lists, so Clear
        // should run first if the instance already holds data.
        _offsets.Clear();
        try
        {
            // FilePosition must point at this element's chunk before reading; Write sets it after
            // a successful write.
            br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);

            // The returned length is discarded; the call only advances past the chunk header.
            VesperFormat.ReadChunkLength(br, doublePrecision);

            // The offset table follows the count; for a count of 3, the next 12 bytes are three
            // Int32 offsets, then the three records.
            Int32 totalCount = br.ReadInt32();
            for (Int32 i = 0; i < totalCount; i++)
                _offsets.Add(br.ReadInt32());

            // Both branches read fields in the same order; only station and tiling differ in
            // width: 8 bytes each as Double or 4 as Single, widened to double when stored.
            if (doublePrecision)
            {
                for (Int32 i = 0; i < totalCount; i++)
                {
                    _linkCodes.Add(VesperFormat.ReadBinString(br));
                    _subAssemblyName.Add(VesperFormat.ReadBinString(br));
                    _subAssemblyClassName.Add(VesperFormat.ReadBinString(br));
                    _appliedMaterialId.Add(br.ReadInt32());
                    _isSpanMapped.Add(br.ReadBoolean());
                    _station.Add(br.ReadDouble());
                    _tiling.Add(new Vec2D(br.ReadDouble(), br.ReadDouble()));
                }
            }
            else
            {
                for (Int32 i = 0; i < totalCount; i++)
                {
                    _linkCodes.Add(VesperFormat.ReadBinString(br));
                    _subAssemblyName.Add(VesperFormat.ReadBinString(br));
                    _subAssemblyClassName.Add(VesperFormat.ReadBinString(br));
                    _appliedMaterialId.Add(br.ReadInt32());
                    _isSpanMapped.Add(br.ReadBoolean());
                    _station.Add(br.ReadSingle());
                    _tiling.Add(new Vec2D(br.ReadSingle(), br.ReadSingle()));
                }
            }

            // Children are read after this element's own payload, in list order, matching the
            // order Write emits them.
            for (Int32 i = 0; i < Elements.Count; i++)
                Elements[i].Read(br, doublePrecision);
        }
        catch (Exception ex)
        {
            // Any failure, including a stream that ends early, is rethrown as a FileIO
            // VesperException naming the element type, and IsRead is not set.
            throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), ex, VesperExceptionReason.FileIO);
        }

        IsRead = true;
    }

    public override void Write(BinaryWriter bw)
    {
        Write(bw, true);
    }

    public override void Write(BinaryWriter bw, Boolean doublePrecision)
    {
        _offsets.Clear();

        Int64 filePosition = -1;
        try
        {
            filePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);

            {
                // The face count comes from _linkCodes alone; the other lists are indexed by it.
                bw.Write(_linkCodes.Count);

                // Start of the offset table, kept so the table can be filled once the record
                // positions are known.
                Int32 pos0 = (Int32)bw.BaseStream.Position;

                // Zeros reserve 4 bytes per face, e.g. 12 bytes for three faces, for the offsets
                // written later.
                for (Int32 i = 0; i < _linkCodes.Count; i++)
                    bw.Write(0);

                if (doublePrecision)
                    for (Int32 i = 0; i < _linkCodes.Count; i++)
                    {
                        // The position is captured before the first field, so each table entry
                        // points at that record's link code string.
                        _offsets.Add((Int32)bw.BaseStream.Position);
                        VesperFormat.WriteBinString(bw, _linkCodes[i]);
                        VesperFormat.WriteBinString(bw, _subAssemblyName[i]);
                        VesperFormat.WriteBinString(bw, _subAssemblyClassName[i]);
                        bw.Write(_appliedMaterialId[i]);
                        bw.Write(_isSpanMapped[i]);
                        bw.Write(_station[i]);
                        bw.Write(_tiling[i].X);
                        bw.Write(_tiling[i].Y);
                    }
                else
                    for (Int32 i = 0; i < _linkCodes.Count; i++)
                    {
                        _offsets.Add((Int32)bw.BaseStream.Position);
                        VesperFormat.WriteBinString(bw, _linkCodes[i]);
                        VesperFormat.WriteBinString(bw, _subAssemblyName[i]);
                        VesperFormat.WriteBinString(bw, _subAssemblyClassName[i]);
                        bw.Write(_appliedMaterialId[i]);
                        bw.Write(_isSpanMapped[i]);
                        // Station and tiling are rounded to the nearest Single, giving 4 bytes
                        // each instead of 8.
                        bw.Write((Single)_station[i]);
                        bw.Write((Single)_tiling[i].X);
                        bw.Write((Single)_tiling[i].Y);
                    }

                // The end of the records is saved so writing resumes there after the table is
                // patched; without the final seek, children would overwrite the records.
                Int32 pos = (Int32)bw.BaseStream.Position;
                bw.Seek(pos0, SeekOrigin.Begin);
                // One offset was added per record, so exactly one table slot per face is
                // overwritten, in face order.
                for (Int32 i = 0; i < _offsets.Count; i++)
                    bw.Write(_offsets[i]);
                bw.Seek(pos, SeekOrigin.Begin);
            }

            for (Int32 i = 0; i < Elements.Count; i++)
                Elements[i].Write(bw, doublePrecision);

            // Written after the children so the recorded length spans this payload and every child
            // chunk.
            VesperFormat.WriteChunkLength(bw, doublePrecision, filePosition);
        }
        catch (Exception ex)
        {
            throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), ex, VesperExceptionReason.FileIO);
        }

        IsWritten = true;
        // Stored only on success, so a later Read on the same stream seeks straight to this chunk.
        FilePosition = filePosition;
    }

    public override void Clear(bool initialize, bool removeElements)
    {
        // Every list is emptied, including the offset table, before the base class clears its own
        // state.
        _tiling.Clear();
        _linkCodes.Clear();
        _offsets.Clear();
        _subAssemblyName.Clear();
        _subAssemblyClassName.Clear();
        _station.Clear();
        _appliedMaterialId.Clear();
        _isSpanMapped.Clear();

        base.Clear(initialize, removeElements);

        if (initialize)
            Initialize();
    }

    public override String AsString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(base.AsString());
        // CurrentCulture is used, so decimal separators in the dump follow the machine's locale.
        sb.AppendFormat(CultureInfo.CurrentCulture, "Total Face Data Count : {0}\n\n", _linkCodes.Count);
        // Each line shows index, offset (empty when Read or Write has not filled the table),
        // material id, tiling X and Y, span flag, station, the two sub-assembly strings and the
        // link code.
        for (Int32 i = 0; i < _linkCodes.Count; i++)
            sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}\n",
                i, i < _offsets.Count ? (object)_offsets[i] : String.Empty, _appliedMaterialId[i], _tiling[i].X, _tiling[i].Y, _isSpanMapped[i], _station[i], _subAssemblyName[i], _subAssemblyClassName[i], _linkCodes[i]);
        return sb.ToString();
    }
}
