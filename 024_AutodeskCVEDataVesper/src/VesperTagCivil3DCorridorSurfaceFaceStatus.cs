/*
 * Stores one Int32 status per entry and serializes them as a chunk: a count, that many Int32
 * values, then the child element chunks. Read seeks to FilePosition and appends to the list. Write
 * records the chunk head, writes the payload and the children, then back-fills the chunk length
 * and keeps the head position in FilePosition. doublePrecision reaches the chunk helpers and
 * children but never changes the status values, which are always 4 bytes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper;

public class VesperTagCivil3DCorridorSurfaceFaceStatus : VesperElement
{
    private readonly List<Int32> _status = new List<Int32>();

    public override VesperElementType ElementType => VesperElementType.TagCivil3DCorridorSurfaceFaceStatus;
    public override Int32 ElementVersion => 1;
    public override Boolean AllowIndividualReading => false;
    public override Boolean AllowSelection => false;

    public IList<Int32> Status => _status;

    public VesperTagCivil3DCorridorSurfaceFaceStatus()
    {
        Initialize();
    }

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

            VesperFormat.ReadChunkLength(br, doublePrecision);

            // The payload size follows from the count; a count of 4 means 16 bytes of values
            // follow.
            Int32 totalCount = br.ReadInt32();
            // Values are appended, so any existing entries remain ahead of them unless Clear ran
            // first.
            for (Int32 i = 0; i < totalCount; i++)
                _status.Add(br.ReadInt32());

            // Children follow the payload in the order Write emitted them.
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
                bw.Write(_status.Count);
                for (Int32 i = 0; i < _status.Count; i++)
                    bw.Write(_status[i]);
            }
            for (Int32 i = 0; i < Elements.Count; i++)
                Elements[i].Write(bw, doublePrecision);

            // Called after the children so the recorded length covers them as well.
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
        _status.Clear();

        base.Clear(initialize, removeElements);

        if (initialize)
            Initialize();
    }

    public override String AsString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(base.AsString());
        // No format provider is given, so the current culture applies.
        sb.AppendFormat("Total Status Count : {0}\n\n", _status.Count);
        for (Int32 i = 0; i < _status.Count; i++)
            sb.AppendFormat("[{0}] {1}\n", i, _status[i]);
        return sb.ToString();
    }
}
