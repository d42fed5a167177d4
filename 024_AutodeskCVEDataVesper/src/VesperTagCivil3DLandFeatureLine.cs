/*
 * Carries a fixed set of scalar attributes (six strings, two integers and six floating-point
 * values) and serializes them as one chunk of the stream. Read seeks to FilePosition and reads the
 * strings, the two Int32 counts, then six doubles or six singles depending on doublePrecision,
 * before each child element reads itself. Write emits the same fields in the same order, then the
 * child chunks, and back-fills the chunk length. Initialize resets every property to empty or
 * zero, and runs from both constructors and from Clear when asked, so strings are non-null unless
 * a caller passes or sets null.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper;

public class VesperTagCivil3DLandFeatureLine : VesperElement
{
    public override VesperElementType ElementType => VesperElementType.TagCivil3DLandFeatureLine;
    public override Int32 ElementVersion => 1;
    public override Boolean AllowIndividualReading => false;
    public override Boolean AllowSelection => false;

    /// <summary>
    /// Plain auto-properties without validation; Read assigns every one of them, so no reset is
    /// needed before reading.
    /// </summary>
    public String Handle { get; set; }
    public String Description { get; set; }
    public String LayerName { get; set; }
    public String Name { get; set; }
    public String SiteName { get; set; }
    public String SiteHandle { get; set; }
    public Int32 ElevationPointCount { get; set; }
    public Int32 PiPointCount { get; set; }
    public Double Length2D { get; set; }
    public Double Length3D { get; set; }
    public Double MaximumElevation { get; set; }
    public Double MinimumElevation { get; set; }
    public Double MaximumGrade { get; set; }
    public Double MinimumGrade { get; set; }

    public VesperTagCivil3DLandFeatureLine()
    {
        Initialize();
    }

    /// <summary>
    /// Initialize runs first, but every property is then assigned from the arguments, so null
    /// string arguments are stored as null.
    /// </summary>
    public VesperTagCivil3DLandFeatureLine(String handle, String description, String layerName, String name, String siteName, String siteHandle, Int32 elevationPointCount, Int32 piPointCount, Double length2D, Double length3D, Double maximumElevation, Double minimumElevation, Double maximumGrade, Double minimumGrade)
    {
        Initialize();

        Handle = handle;
        Description = description;
        LayerName = layerName;
        Name = name;
        SiteName = siteName;
        SiteHandle = siteHandle;
        ElevationPointCount = elevationPointCount;
        PiPointCount = piPointCount;
        Length2D = length2D;
        Length3D = length3D;
        MaximumElevation = maximumElevation;
        MinimumElevation = minimumElevation;
        MaximumGrade = maximumGrade;
        MinimumGrade = minimumGrade;
    }

    /// <summary>
    /// Resets only the scalar properties; child elements are left untouched.
    /// </summary>
    private void Initialize()
    {
        Handle = String.Empty;
        Description = String.Empty;
        LayerName = String.Empty;
        Name = String.Empty;
        SiteName = String.Empty;
        SiteHandle = String.Empty;
        ElevationPointCount = 0;
        PiPointCount = 0;
        Length2D = 0.0;
        Length3D = 0.0;
        MaximumElevation = 0.0;
        MinimumElevation = 0.0;
        MaximumGrade = 0.0;
        MinimumGrade = 0.0;
    }

    public override void Read(BinaryReader br)
    {
        Read(br, true);
    }

    public override void Read(BinaryReader br, Boolean doublePrecision)
    {
        try
        {
            // FilePosition must point at this element's chunk; Write sets it after a successful
            // write.
            br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);

            // The length is discarded; the call only advances past the chunk header.
            VesperFormat.ReadChunkLength(br, doublePrecision);

            // Field order must match Write exactly; swapping two lines would silently swap the
            // stored values, because strings carry no names.
            Handle = VesperFormat.ReadBinString(br);
            Description = VesperFormat.ReadBinString(br);
            LayerName = VesperFormat.ReadBinString(br);
            Name = VesperFormat.ReadBinString(br);
            SiteName = VesperFormat.ReadBinString(br);
            SiteHandle = VesperFormat.ReadBinString(br);
            ElevationPointCount = br.ReadInt32();
            PiPointCount = br.ReadInt32();
            // In single mode each value takes 4 bytes and is widened to double; a value written as
            // 0.1 reads back as about 0.100000001.
            if (doublePrecision)
            {
                Length2D = br.ReadDouble();
                Length3D = br.ReadDouble();
                MaximumElevation = br.ReadDouble();
                MinimumElevation = br.ReadDouble();
                MaximumGrade = br.ReadDouble();
                MinimumGrade = br.ReadDouble();
            }
            else
            {
                Length2D = br.ReadSingle();
                Length3D = br.ReadSingle();
                MaximumElevation = br.ReadSingle();
                MinimumElevation = br.ReadSingle();
                MaximumGrade = br.ReadSingle();
                MinimumGrade = br.ReadSingle();
            }
            // Children are read after the scalar payload, mirroring Write.
            for (Int32 i = 0; i < Elements.Count; i++)
                Elements[i].Read(br, doublePrecision);
        }
        catch (Exception ex)
        {
            // Failures are rethrown as a FileIO VesperException naming the element type, and
            // IsRead is not set.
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
        // Assigned to FilePosition only after the whole write succeeds.
        Int64 filePosition = -1;
        try
        {
            filePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
            {
                // Same order as Read: strings, the two counts, then the floating-point values.
                VesperFormat.WriteBinString(bw, Handle);
                VesperFormat.WriteBinString(bw, Description);
                VesperFormat.WriteBinString(bw, LayerName);
                VesperFormat.WriteBinString(bw, Name);
                VesperFormat.WriteBinString(bw, SiteName);
                VesperFormat.WriteBinString(bw, SiteHandle);
                bw.Write(ElevationPointCount);
                bw.Write(PiPointCount);
                if (doublePrecision)
                {
                    bw.Write(Length2D);
                    bw.Write(Length3D);
                    bw.Write(MaximumElevation);
                    bw.Write(MinimumElevation);
                    bw.Write(MaximumGrade);
                    bw.Write(MinimumGrade);
                }
                else
                {
                    // Each value is narrowed to the nearest Single; e.g. a Length2D of 123456.789
                    // is stored as 123456.7890625.
                    bw.Write((Single)Length2D);
                    bw.Write((Single)Length3D);
                    bw.Write((Single)MaximumElevation);
                    bw.Write((Single)MinimumElevation);
                    bw.Write((Single)MaximumGrade);
                    bw.Write((Single)MinimumGrade);
                }
            }

            for (Int32 i = 0; i < Elements.Count; i++)
                Elements[i].Write(bw, doublePrecision);

            // Written after the children so the length covers their chunks as well.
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
        // No collection needs emptying here; the properties are reset only when initialize is
        // true, and otherwise keep their values.
        base.Clear(initialize, removeElements);

        if (initialize)
            Initialize();
    }

    public override String AsString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(base.AsString());
        // No culture is passed, so numbers are formatted with the current culture.
        sb.AppendFormat("Handle : {0}\n", Handle);
        sb.AppendFormat("Description : {0}\n", Description);
        sb.AppendFormat("Layer Name : {0}\n", LayerName);
        sb.AppendFormat("Name : {0}\n", Name);
        sb.AppendFormat("Site Name : {0}\n", SiteName);
        sb.AppendFormat("Site Handle : {0}\n", SiteHandle);
        sb.AppendFormat("Elevation Point Count : {0}\n", ElevationPointCount);
        sb.AppendFormat("PI Point Count : {0}\n", PiPointCount);
        sb.AppendFormat("Length 2D : {0}\n", Length2D);
        sb.AppendFormat("Length 3D : {0}\n", Length3D);
        sb.AppendFormat("Max Elevation : {0}\n", MaximumElevation);
        sb.AppendFormat("Min Elevation : {0}\n", MinimumElevation);
        sb.AppendFormat("Max Grade : {0}\n", MaximumGrade);
        sb.AppendFormat("Min Grade : {0}\n", MinimumGrade);
        return sb.ToString();
    }
}
