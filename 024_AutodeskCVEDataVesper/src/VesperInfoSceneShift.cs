/*
 * Stores the two scene-shift offsets in one element chunk: X then Y, each 8 bytes in a
 * double-precision file and 4 bytes otherwise, with chunk handling left to the base class.
 */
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
        // Without a precision flag, reals are read as 8-byte doubles, so a single-precision file
        // needs the two-argument overload.
        Read(br, true);
    }

    public override void Read(BinaryReader br, Boolean doublePrecision)
    {
        ReadChunk(br, doublePrecision, () =>
        {
            // X before Y, the same order Write uses.
            ShiftX = ReadReal(br, doublePrecision);
            ShiftY = ReadReal(br, doublePrecision);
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
            WriteReal(bw, doublePrecision, ShiftX);
            WriteReal(bw, doublePrecision, ShiftY);
        });
    }

    public override void Clear(bool initialize, bool removeElements)
    {
        base.Clear(initialize, removeElements);

        // Clear(false, …) only resets the flags and keeps the offsets; with initialize they return
        // to 0.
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
