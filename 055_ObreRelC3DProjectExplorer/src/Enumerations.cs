/*
 * Declares the shared enumerations for property set object kinds, object set actions and action
 * modes, report output formats, and page and table layout settings. All members have explicit
 * values, so reordering members leaves each number unchanged.
 */
using System.Reflection;
using System.Runtime.Versioning;
using System.Xml.Serialization;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// !! THIS ENUMERATION MUST BE KEPT IN SYNC WITH THE LISP ENTITY TYPES LIST !!
    /// </summary>
    internal enum PropertySetRefType
    {
        /// <summary>
        /// None and Unknown take 0 and 1, so the object kinds start at Alignment = 2 and end at
        /// Solid3d = 21.
        /// </summary>
        None = 0,
        Unknown = 1,
        Alignment = 2,
        Profile = 3,
        Assembly = 4,
        Subassembly = 5,
        Corridor = 6,
        CogoPoint = 7,
        SurfaceTin = 8,
        SurfaceGrid = 9,
        Featureline = 10,
        Parcel = 11,
        Catchment = 12,
        Structure = 13,
        Pipe = 14,
        PressurePipe = 15,
        Fitting = 16,
        Appurtenance = 17,
        SampleLineGroup = 18,
        BlockReference = 19,
        Body = 20,
        Solid3d = 21,
    }

    /// <summary>
    /// Numbers follow no grouping by kind; for example, JSON and XML reports are 11 and 12 because
    /// they are listed after the table exports, and the 3D drawing export is 13.
    /// </summary>
    internal enum ObjectSetAction
    {
        None = 0,
        GenerateReportToTextFile = 1,
        GenerateReportToCsvFile = 2,
        GenerateReportToHTMLFile = 3,
        GenerateReportToPDFFile = 4,
        GenerateReportToDOCXFile = 5,
        GenerateReportToRTFFile = 6,
        GenerateReportToXLSXFile = 7,
        ExportTo2dDWGFile = 8,
        ExportToModelSpaceTable = 9,
        ExportToPaperSpaceTable = 10,
        GenerateReportToJSONFile = 11,
        GenerateReportToXMLFile = 12,
        ExportTo3dDWGFile = 13,
    }

    /// <summary>
    /// Manual is 0, so a default value of this type is Manual.
    /// </summary>
    internal enum ObjectSetActionType
    {
        Manual = 0,
        Dynamic = 1
    }

    /// <summary>
    /// These numbers differ from ObjectSetAction; a cast of GenerateReportToCsvFile (2) to this
    /// type gives HtmlFile, not CsvFile (1).
    /// </summary>
    internal enum ReportOutputType
    {
        TxtFile = 0,
        CsvFile = 1,
        HtmlFile = 2,
        TelerikPdfFile = 3,
        TelerikDocxFile = 4,
        TelerikRtfFile = 5,
        TelerikXlsxFile = 6,
        JsonFile = 7,
        XmlFile = 8
    }

    /// <summary>
    /// Values are indices from 0 to 12 and do not encode paper dimensions.
    /// </summary>
    public enum PageSize
    {
        Letter = 0,
        Legal = 1,
        Executive = 2,
        A3 = 3,
        A4 = 4,
        A5 = 5,
        B3 = 6,
        B4 = 7,
        B5 = 8,
        Folio = 9,
        Quarto = 10,
        Statement = 11,
        Tabloid = 12,
    }

    public enum PageOrientation
    {
        Portrait = 0,
        Landscape = 1,
    }

    /// <summary>
    /// Cm is 0, so a default value of this type is centimetres.
    /// </summary>
    public enum PageUnit
    {
        Cm = 0,
        Inches = 1,
    }

    /// <summary>
    /// Values are ordinals, not widths; OnePoint is 3 and SixPoint is 8.
    /// </summary>
    public enum TableBorderWidth
    {
        QuarterPoint = 0,
        HalfPoint = 1,
        ThreeQuarterPoint = 2,
        OnePoint = 3,
        OnePointFivePoint = 4,
        TwoPointTwoFivePoint = 5,
        ThreePoint = 6,
        FourPointFivePoint = 7,
        SixPoint = 8
    }

    /// <summary>
    /// Top is 0, so a default value of this type is top alignment.
    /// </summary>
    public enum VerticalAlignment
    {
        Top = 0,
        Center = 1,
        Bottom = 2,
    }
}
