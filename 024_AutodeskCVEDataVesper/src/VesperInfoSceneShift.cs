using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper;

/// <summary>
/// The offset that was added to every X and Y of the scene; subtracting it gives the drawing's
/// own coordinates.
/// Doubles are stored as 4-byte floats when the file is not double precision.
/// </summary>
public class VesperInfoSceneShift : VesperElement
{
    public override VesperElementType ElementType => VesperElementType.InfoSceneShift;
    public override Int32 ElementVersion => 1;
    public override Boolean AllowIndividualReading => false;
    public override Boolean AllowSelection => false;

    public double ShiftX { get; set; }
    public double ShiftY { get; set; }

    public VesperInfoSceneShift()
    {
        Initialize();
    }

    public VesperInfoSceneShift(double shiftX, double shiftY)
        : this()
    {
        ShiftX = shiftX;
        ShiftY = shiftY;
    }

    private void Initialize()
    {
        ShiftX = 0;
        ShiftY = 0;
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

            ShiftX = doublePrecision ? br.ReadDouble() : br.ReadSingle();
            ShiftY = doublePrecision ? br.ReadDouble() : br.ReadSingle();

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
            filePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);

            if (doublePrecision)
                bw.Write(ShiftX);
            else
                bw.Write((float)ShiftX);
            if (doublePrecision)
                bw.Write(ShiftY);
            else
                bw.Write((float)ShiftY);

            for (Int32 i = 0; i < Elements.Count; i++)
                Elements[i].Write(bw, doublePrecision);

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
        base.Clear(initialize, removeElements);

        if (initialize)
            Initialize();
    }

    public override String AsString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(base.AsString());
        sb.AppendFormat(CultureInfo.CurrentCulture, "ShiftX : {0}\n", ShiftX);
        sb.AppendFormat(CultureInfo.CurrentCulture, "ShiftY : {0}\n", ShiftY);
        return sb.ToString();
    }
}
