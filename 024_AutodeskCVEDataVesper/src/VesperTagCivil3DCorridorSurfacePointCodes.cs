/*
 * Keeps an ordered list of code strings and stores them as one chunk: an Int32 count, each string
 * in the stream's binary string encoding, then the child element chunks. Read starts at
 * FilePosition and appends to the list. Write writes the chunk head, the payload and the children,
 * then the chunk length, and saves the head position in FilePosition so a later Read finds the
 * chunk. The doublePrecision flag only passes through to the chunk helpers and children; the
 * strings are written the same way in both modes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper;

public class VesperTagCivil3DCorridorSurfacePointCodes : VesperElement
{
    private readonly List<String> _codes = new List<String>();

    public override VesperElementType ElementType => VesperElementType.TagCivil3DCorridorSurfaceVertexPointCodes;
    public override Int32 ElementVersion => 1;
    public override Boolean AllowIndividualReading => false;
    public override Boolean AllowSelection => false;

    public IList<String> Codes => _codes;

    public VesperTagCivil3DCorridorSurfacePointCodes()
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

            // The chunk length is read only to move past it.
            VesperFormat.ReadChunkLength(br, doublePrecision);

            // A count larger than the strings present ends in an end-of-stream error, which
            // surfaces as a VesperException.
            Int32 totalCount = br.ReadInt32();
            for (Int32 i = 0; i < totalCount; i++)
                _codes.Add(VesperFormat.ReadBinString(br));

            for (Int32 i = 0; i < Elements.Count; i++)
                Elements[i].Read(br, doublePrecision);
        }
        catch (Exception ex)
        {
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
            // The head position is needed twice: to back-fill the chunk length and to set
            // FilePosition.
            filePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
            {
                bw.Write(_codes.Count);
                for (Int32 i = 0; i < _codes.Count; i++)
                    VesperFormat.WriteBinString(bw, _codes[i]);
            }
            for (Int32 i = 0; i < Elements.Count; i++)
                Elements[i].Write(bw, doublePrecision);

            // Comes after the children so the length includes their chunks.
            VesperFormat.WriteChunkLength(bw, doublePrecision, filePosition);
        }
        catch (Exception ex)
        {
            throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), ex, VesperExceptionReason.FileIO);
        }

        IsWritten = true;
        // Set only when the whole write succeeded; an exception leaves the previous FilePosition
        // in place.
        FilePosition = filePosition;
    }

    public override void Clear(bool initialize, bool removeElements)
    {
        _codes.Clear();

        base.Clear(initialize, removeElements);

        if (initialize)
            Initialize();
    }

    public override String AsString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(base.AsString());
        // No format provider is given, so the current culture applies.
        sb.AppendFormat("Total Codes Count : {0}\n\n", _codes.Count);
        for (Int32 i = 0; i < _codes.Count; i++)
            sb.AppendFormat("[{0}] {1}\n", i, _codes[i]);
        return sb.ToString();
    }
}
