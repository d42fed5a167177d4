/*
 * Holds a list of three-component vectors and serializes them as a chunk: an Int32 count, X, Y and
 * Z for each vector, then the child element chunks. doublePrecision selects 8-byte Double or
 * 4-byte Single components, so a reader must use the writer's setting, or every value after the
 * count is misaligned. Read starts at FilePosition and appends to the list. Write records the
 * chunk head, writes the payload and the children, back-fills the chunk length and sets
 * FilePosition.
 */
using Lanvitec.Math.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper;

public class VesperTagCivil3DCorridorSurfaceStationsOffsetsElevations : VesperElement
{
    /// <summary>
    /// Each vector is stored X, Y, Z in that order, in both precision modes.
    /// </summary>
    private readonly List<Vec3D> _soe = new List<Vec3D>();

    public override VesperElementType ElementType => VesperElementType.TagCivil3DCorridorSurfaceVertexStationsOffsetsElevations;
    public override Int32 ElementVersion => 1;
    public override Boolean AllowIndividualReading => false;
    public override Boolean AllowSelection => false;

    public IList<Vec3D> SOE => _soe;

    private void Initialize()
    {
    }

    public override void Read(BinaryReader br)
    {
        Read(br, true);
    }

    public override void Read(BinaryReader br, Boolean doublePrecision)
    {
        try
        {
            br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);

            // The length value is not used; the call only advances the reader.
            VesperFormat.ReadChunkLength(br, doublePrecision);

            // Payload size follows from the count; 10 vectors take 240 bytes in double mode and
            // 120 in single mode.
            Int32 totalCount = br.ReadInt32();
            if (doublePrecision)
            {
                for (Int32 i = 0; i < totalCount; i++)
                    _soe.Add(new Vec3D(br.ReadDouble(), br.ReadDouble(), br.ReadDouble()));
            }
            else
            {
                for (Int32 i = 0; i < totalCount; i++)
                    _soe.Add(new Vec3D(br.ReadSingle(), br.ReadSingle(), br.ReadSingle()));
            }

            // Children are read after the vectors, matching the write order.
            for (Int32 i = 0; i < Elements.Count; i++)
                Elements[i].Read(br, doublePrecision);
        }
        catch (Exception ex)
        {
            // Failures are rethrown as a FileIO VesperException, and IsRead stays unset.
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
        Int64 filePosition = -1;
        try
        {
            filePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
            {
                // The count is written first so Read knows how many vectors to expect.
                bw.Write(_soe.Count);
                if (doublePrecision)
                    for (Int32 i = 0; i < _soe.Count; i++)
                    {
                        bw.Write(_soe[i].X);
                        bw.Write(_soe[i].Y);
                        bw.Write(_soe[i].Z);
                    }
                else
                    for (Int32 i = 0; i < _soe.Count; i++)
                    {
                        // Each component is rounded to the nearest Single value.
                        bw.Write((Single)_soe[i].X);
                        bw.Write((Single)_soe[i].Y);
                        bw.Write((Single)_soe[i].Z);
                    }
            }
            for (Int32 i = 0; i < Elements.Count; i++)
                Elements[i].Write(bw, doublePrecision);

            // Written after the children so the chunk length spans them too.
            VesperFormat.WriteChunkLength(bw, doublePrecision, filePosition);
        }
        catch (Exception ex)
        {
            throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), ex, VesperExceptionReason.FileIO);
        }

        IsWritten = true;
        FilePosition = filePosition;
    }

    public override void Clear(bool initialize, bool removeElements)
    {
        _soe.Clear();

        base.Clear(initialize, removeElements);

        if (initialize)
            Initialize();
    }

    public override String AsString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(base.AsString());
        // Values are formatted with the current culture, so separators follow the machine's
        // locale.
        sb.AppendFormat(CultureInfo.CurrentCulture, "Total SOE Count : {0}\n\n", _soe.Count);
        for (Int32 i = 0; i < _soe.Count; i++)
            sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}\n", i, _soe[i].X, _soe[i].Y, _soe[i].Z);
        return sb.ToString();
    }
}
