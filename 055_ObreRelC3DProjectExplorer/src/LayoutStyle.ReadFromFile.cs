/*
 * Loads and saves LayoutStyle settings as XML, then repairs a loaded style so its column
 * collections can be used. ReadLayoutStyleFromFile first tries the current XML format through
 * _readPropertiesFromXmlFile. If that fails, it falls back to a legacy LayoutStyle reader and
 * copies the legacy values into this instance. When either read succeeds, three repair passes run
 * on the loaded style: totals rows, column counts and object names. The totals-row and object-name
 * passes compare each column collection with the matching collection of a newly constructed
 * default LayoutStyle. _writePropertiesToXmlFile writes the current instance in the same XML
 * namespace the reader expects, and a separate helper builds the fixed column list for calculated
 * stations.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Xml.XPath;
using Telerik.WinControls;
using Telerik.WinControls.UI;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;

using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;

namespace ObreRel.C3D.ProjectExplorer;

public sealed partial class LayoutStyle : IEquatable<LayoutStyle>
{
    /// <summary>
    /// Builds a new collection on every call, holding 73 columns whose first argument runs from 0
    /// to 72 in the order they are added, so a column's number matches its position. For example,
    /// "station" is column 1 and "vertical-speed" is column 72. Header text comes from
    /// Localizer.GetString at call time, while the last string of each column is a fixed lowercase
    /// key that does not depend on language.
    /// </summary>
    private static DataColumnCollection ResetCalculatedStationsList()
    {
        // Ordinary DataColumns not for saving as style setting

        DataColumnCollection inwardOptionsCalculatedStations = new DataColumnCollection();

        // The fourth argument is true for columns 0 through 28 and false for columns 29 through
        // 72, giving 29 and 44 columns. Only columns 15 through 22, the compare-to and compared-*
        // group, pass DataColumnDisplayType.Compared; all the others use the shorter constructor.
        // Integer and bool columns are centred, all double columns are right aligned, and string
        // columns are centred or left aligned. The value type separates station, elevation,
        // bearing, slope, cant and cant-gradient numbers from plain doubles.
        inwardOptionsCalculatedStations.AddRange(new DataColumn[]
        {
            new DataColumn(0, HorizontalAlignment.Center, DataColumnValueType.IntegerValue, true, Localizer.GetString("LAYS_Point_Index"), "index"),
            new DataColumn(1, HorizontalAlignment.Right, DataColumnValueType.DoubleValueStation, true, Localizer.GetString("LAYS_Station"), "station"),
            new DataColumn(2, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, true, Localizer.GetString("LAYS_Easting"), "easting"),
            new DataColumn(3, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, true, Localizer.GetString("LAYS_Northing"), "northing"),
            new DataColumn(4, HorizontalAlignment.Right, DataColumnValueType.DoubleValueElevation, true, Localizer.GetString("LAYS_Elevation"), "elevation"),
            new DataColumn(5, HorizontalAlignment.Right, DataColumnValueType.DoubleValueBearing, true, Localizer.GetString("LAYS_Bearing"), "bearing"),
            new DataColumn(6, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, true, Localizer.GetString("LAYS_Alignment_Radius"), "alignment-radius"),
            new DataColumn(7, HorizontalAlignment.Center, DataColumnValueType.StringValue, true, Localizer.GetString("LAYS_Entity_Type"), "entity-type"),
            new DataColumn(8, HorizontalAlignment.Center, DataColumnValueType.StringValue, true, Localizer.GetString("LAYS_Sub_Entity_Type"), "sub-entity-type"),
            new DataColumn(9, HorizontalAlignment.Right, DataColumnValueType.DoubleValueSlope, true, Localizer.GetString("LAYS_Gradient"), "gradient"),
            new DataColumn(10, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, true, Localizer.GetString("LAYS_Profile_Radius"), "profile-radius"),
            new DataColumn(11, HorizontalAlignment.Center, DataColumnValueType.StringValue, true, Localizer.GetString("LAYS_Profile_Entity"), "profile-entity"),
            new DataColumn(12, HorizontalAlignment.Center, DataColumnValueType.StringValue, true, Localizer.GetString("LAYS_Alignment_Point_Code"), "alignment-point-code"),
            new DataColumn(13, HorizontalAlignment.Center, DataColumnValueType.StringValue, true, Localizer.GetString("LAYS_Profile_Point_Code"), "profile-point-code"),
            new DataColumn(14, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, true, Localizer.GetString("LAYS_Design_Speed"), "design-speed"),
            new DataColumn(15, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("LAYS_CompareTo"), "compare-to", DataColumnDisplayType.Compared),
            new DataColumn(16, HorizontalAlignment.Right, DataColumnValueType.DoubleValueStation, true, Localizer.GetString("LAYS_ComparedStation"), "compared-station", DataColumnDisplayType.Compared),
            new DataColumn(17, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, true, Localizer.GetString("LAYS_ComparedEasting"), "compared-easting", DataColumnDisplayType.Compared),
            new DataColumn(18, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, true, Localizer.GetString("LAYS_ComparedNorthing"), "compared-northing", DataColumnDisplayType.Compared),
            new DataColumn(19, HorizontalAlignment.Right, DataColumnValueType.DoubleValueElevation, true, Localizer.GetString("LAYS_ComparedElevation"), "compared-elevation", DataColumnDisplayType.Compared),
            new DataColumn(20, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, true, Localizer.GetString("LAYS_ComparedOffsetXY"), "compared-offset-xy", DataColumnDisplayType.Compared),
            new DataColumn(21, HorizontalAlignment.Right, DataColumnValueType.DoubleValueElevation, true, Localizer.GetString("LAYS_ComparedOffsetZ"), "compared-offset-z", DataColumnDisplayType.Compared),
            new DataColumn(22, HorizontalAlignment.Right, DataColumnValueType.DoubleValueSlope, true, Localizer.GetString("LAYS_ComparedSlope"), "compared-slope",  DataColumnDisplayType.Compared),
            new DataColumn(23, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, Localizer.GetString("LAYS_Rail_Pivot_Type"), "rail-pivot-type"),
            new DataColumn(24, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCant, true, Localizer.GetString("LAYS_Applied_Cant"), "applied-cant"),
            new DataColumn(25, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCant, true, Localizer.GetString("LAYS_Left_Rail_Elevation_Difference"), "left-rail-elevation-diff"),
            new DataColumn(26, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCant, true, Localizer.GetString("LAYS_Right_Rail_Elevation_Difference"), "right-rail-elevation-diff"),
            new DataColumn(27, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, true, Localizer.GetString("LAYS_AlignmentSubEntityLength"), "alignment-sub-entity-length"),
            new DataColumn(28, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, true, Localizer.GetString("LAYS_ProfileEntityLength"), "profile-entity-length"),

            new DataColumn(29, HorizontalAlignment.Left, DataColumnValueType.StringValue, false, Localizer.GetString("LAYS_Sample_Line_Group"), "sample-line-group"),
            new DataColumn(30, HorizontalAlignment.Left, DataColumnValueType.StringValue, false, Localizer.GetString("LAYS_Sample_Line"), "sample-line"),

            new DataColumn(31, HorizontalAlignment.Center, DataColumnValueType.IntegerValue, false, Localizer.GetString("LAYS_AlignmentEntityIndex"), "alignment-entity-index"),
            new DataColumn(32, HorizontalAlignment.Left, DataColumnValueType.StringValue, false, Localizer.GetString("LAYS_AlignmentTangencyConstraint"), "alignment-tangency-constraint"),
            new DataColumn(33, HorizontalAlignment.Left, DataColumnValueType.StringValue, false, Localizer.GetString("LAYS_AlignmentParameterConstraint"), "alignment-parameter-constraint"),
            new DataColumn(34, HorizontalAlignment.Left, DataColumnValueType.StringValue, false, Localizer.GetString("LAYS_Spiral_Definition"), "spiral-definition"),
            new DataColumn(35, HorizontalAlignment.Left, DataColumnValueType.StringValue, false, Localizer.GetString("LAYS_InCurve"), "in-curve"),
            new DataColumn(36, HorizontalAlignment.Right, DataColumnValueType.DoubleValueBearing, false, Localizer.GetString("LAYS_Delta_Angle"), "delta-angle"),
            new DataColumn(37, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_Chord_Length"), "chord-length"),
            new DataColumn(38, HorizontalAlignment.Right, DataColumnValueType.DoubleValueBearing, false, Localizer.GetString("LAYS_Chord_Direction"), "chord-direction"),
            new DataColumn(39, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_Mid_Ordinate"), "mid-ordinate"),
            new DataColumn(40, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_External_Tangent"), "external-tangent"),
            new DataColumn(41, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_External_Secant"), "external-secant"),
            new DataColumn(42, HorizontalAlignment.Center, DataColumnValueType.BoolValue, false, Localizer.GetString("LAYS_Compound"), "compound"),
            new DataColumn(43, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_Short_Tan"), "short-tan"),
            new DataColumn(44, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_Long_Tan"), "long-tan"),
            new DataColumn(45, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_A_Value"), "a"),
            new DataColumn(46, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_P_Value"), "p"),
            new DataColumn(47, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_K_Value"), "k"),
            new DataColumn(48, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_A1_A2"), "a1-a2"),
            new DataColumn(49, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_L1_L2"), "l1-l2"),
            new DataColumn(50, HorizontalAlignment.Right, DataColumnValueType.DoubleValueBearing, false, Localizer.GetString("LAYS_Degree_of_Curvature_by_Arc"), "degree-of-curvature-by-arc"),

            new DataColumn(51, HorizontalAlignment.Center, DataColumnValueType.IntegerValue, false, Localizer.GetString("LAYS_Curve_Group_Index"), "curve-group-index"),
            new DataColumn(52, HorizontalAlignment.Center, DataColumnValueType.IntegerValue, false, Localizer.GetString("LAYS_Curve_Group_Sub_Entity_Index"), "curve-group-sub-entity-index"),

            new DataColumn(53, HorizontalAlignment.Center, DataColumnValueType.IntegerValue, false, Localizer.GetString("LAYS_ProfileEntityIndex"), "profile-entity-index"),
            new DataColumn(54, HorizontalAlignment.Left, DataColumnValueType.StringValue, false, Localizer.GetString("LAYS_ProfileTangencyConstraint"), "profile-tangency-constraint"),
            new DataColumn(55, HorizontalAlignment.Left, DataColumnValueType.StringValue, false, Localizer.GetString("LAYS_ProfileParameterConstraint"), "profile-parameter-constraint"),
            new DataColumn(56, HorizontalAlignment.Right, DataColumnValueType.DoubleValueSlope, false, Localizer.GetString("LAYS_A_Value_Grade_Change"), "a-grade-change"),
            new DataColumn(57, HorizontalAlignment.Center, DataColumnValueType.StringValue, false, Localizer.GetString("LAYS_ProfileCurveType"), "profile-curve-type"),
            new DataColumn(58, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_K_Value_Full"), "k-value"),
            new DataColumn(59, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_M_Value_Full"), "m-value"),
            new DataColumn(60, HorizontalAlignment.Right, DataColumnValueType.DoubleValueStation, false, Localizer.GetString("LAYS_Asymmetric_Length_1"), "asymmetric-length-1"),
            new DataColumn(61, HorizontalAlignment.Right, DataColumnValueType.DoubleValueStation, false, Localizer.GetString("LAYS_Asymmetric_Length_2"), "asymmetric-length-2"),

            new DataColumn(62, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCant, false, Localizer.GetString("LAYS_Lateral_Acceleration"), "lateral-acceleration"),
            new DataColumn(63, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCantGradient, false, Localizer.GetString("LAYS_Cant_Gradient"), "cant-gradient"),
            new DataColumn(64, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCant, false, Localizer.GetString("LAYS_Equilibrium_Cant"), "equilibrium-cant"),
            new DataColumn(65, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCantGradient, false, Localizer.GetString("LAYS_EquilibriumCantGradient"), "equilibrium-cant-gradient"),
            new DataColumn(66, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCant, false, Localizer.GetString("LAYS_EquilibriumCantVerticalSpeed"), "equilibrium-cant-vertical-speed"),
            new DataColumn(67, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCant, false, Localizer.GetString("LAYS_Cant_Deficiency"), "cant-deficiency"),
            new DataColumn(68, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCantGradient, false, Localizer.GetString("LAYS_CantDeficiencyGradient"), "cant-deficiency-gradient"),
            new DataColumn(69, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCant, false, Localizer.GetString("LAYS_CantDeficiencyVerticalSpeed"), "cant-deficiency-vertical-speed"),
            new DataColumn(70, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCantGradient, false, Localizer.GetString("LAYS_CantRatio"), "cant-ratio"),
            new DataColumn(71, HorizontalAlignment.Right, DataColumnValueType.DoubleValue, false, Localizer.GetString("LAYS_CantJerk"), "cant-jerk"),
            new DataColumn(72, HorizontalAlignment.Right, DataColumnValueType.DoubleValueCant, false, Localizer.GetString("LAYS_Vertical_Speed"), "vertical-speed"),
        });

        // The caller receives this freshly built collection, so changing it affects no list
        // returned by an earlier call.
        return inwardOptionsCalculatedStations;
    }

    /// <summary>
    /// Reads the current XML format by deserializing the file into a new LayoutStyle and handing it
    /// back through the ref parameter. It then runs InitializeStringFormats on this instance to set
    /// up the dictionary-based styles and string lists that the serializer cannot carry. It returns
    /// true only when every step finishes. This is the first attempt made by
    /// ReadLayoutStyleFromFile, whose legacy fallback relies on this method returning false for
    /// files it cannot read.
    /// </summary>
    private bool _readPropertiesFromXmlFile(string strFilePath, ref LayoutStyle inwardOptions)
    {
        // Stays false unless the last statement in the try block is reached, so any exception is
        // reported as failure. The caller's reference has already been replaced if
        // InitializeStringFormats throws, so a false result does not prove that inwardOptions was
        // left untouched.
        Boolean _blnPropertiesSet = false;
        try
        {
            // The second argument is the default XML namespace and must match the one used in
            // _writePropertiesToXmlFile. XmlSerializer throws InvalidOperationException when the
            // root element is in another namespace, and that caught exception is what sends such
            // files on to the legacy reader.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(LayoutStyle), "LayoutStyle.v6");

            // FileMode.Open throws when the path does not exist, which is caught and reported as
            // false. FileShare.Read lets other readers hold the file open at the same time. The
            // using block releases the handle before the string formats are set up.
            using (FileStream fstream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The serializer was built for typeof(LayoutStyle), so its result is cast directly
                // and becomes the caller's style, replacing whatever instance was passed in.
                inwardOptions = (LayoutStyle)xmlSerializer.Deserialize(fstream);
            }

            // All of the "styles", which are Dictionaries with Enums as keys, could not be serialized/deserialized. Also, the _AvailableString... lists

            // Set up counts and lists that could not be stored in the settings file. Need to process _AvailableString... list first
            InitializeStringFormats();

            // Reached only after deserialization and InitializeStringFormats have both completed
            // without throwing.
            _blnPropertiesSet = true;
        }
        catch
        {
        }
        // Callers get no exception detail. The empty catch swallows every exception type,
        // including file-access and XML-format errors, so only this flag reports the outcome.
        return _blnPropertiesSet;
    }

    /// <summary>
    /// Serializes this instance, not a parameter, as XML in the same "LayoutStyle.v6" namespace
    /// that _readPropertiesFromXmlFile expects, so a file it produces goes through the
    /// current-format path when read back. Returns true only if both serialization and the closing
    /// of the writer complete.
    /// </summary>
    private bool _writePropertiesToXmlFile(string strFilePath)
    {
        // Set to true only after the using block has disposed the writer, so a failure while
        // flushing buffered text also reports false.
        bool _blnSaveSuccessful = false;

        try
        {
            // Keep this namespace identical to the reader's. Changing only one side would make
            // every file written here fail the current-format read and fall through to the legacy
            // reader.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(LayoutStyle), "LayoutStyle.v6");

            // A StreamWriter given only a path creates the file or overwrites an existing one,
            // using UTF-8. A missing directory, a read-only file or a denied path throws, and the
            // result is false.
            using (TextWriter textWriter = new StreamWriter(strFilePath))
            {
                // Writes this instance and every serializable member it exposes; members the
                // serializer cannot handle are rebuilt by InitializeStringFormats on load.
                xmlSerializer.Serialize(textWriter, this);
            }
            _blnSaveSuccessful = true;
        }
        catch
        {
        }
        return _blnSaveSuccessful;
    }

    /// <summary>
    /// Loads a style from a file in either format and then repairs it. The current XML format is
    /// tried first. If that fails, a new legacy LayoutStyle tries the same path and, on success,
    /// copies its values into this instance through ToLayoutStyle. After either success the three
    /// reset passes run on inwardOptions, and isChecked goes only to resetDataColumnCounts. Returns
    /// false when neither reader accepts the file, and in that case no reset pass runs.
    /// </summary>
    internal bool ReadLayoutStyleFromFile(string strFilePath, ref LayoutStyle inwardOptions, bool isChecked)
    {
        // Is this a new or legacy style file?
        bool _blnIsFileValid = _readPropertiesFromXmlFile(strFilePath, ref inwardOptions);
        // A false result here covers missing files, unreadable files and XML in another namespace
        // alike. Each of these gets a second attempt with the legacy reader.
        if (!_blnIsFileValid)
        {
            // Try to read a legacy file
            LegacyStyles.LayoutStyle _legacyStyles = new LegacyStyles.LayoutStyle();
            // The single = is an assignment, so the legacy reader's result becomes the overall
            // result, and a file accepted here counts as valid for the reset steps below. The
            // legacy reader receives its own instance by ref and may replace it before
            // ToLayoutStyle is called on it.
            if (_blnIsFileValid = _legacyStyles.ReadLayoutStyleFromFile(strFilePath, ref _legacyStyles))
            {
                // We got a valid legacy file.  Copy it's values over to the given style and we're done
                _legacyStyles.ToLayoutStyle(this);
            }
        }

        // Skipped entirely when both readers failed, so an invalid file never triggers the
        // default-style construction done inside the reset helpers.
        if (_blnIsFileValid)
        {
            // resetUninitializedTotalsRows and ResetObjectNames each construct their own default
            // LayoutStyle to compare against, so a successful load builds at least two extra
            // default styles.
            resetUninitializedTotalsRows(inwardOptions);
            // isChecked reaches only this pass. The totals-row and object-name passes take no such
            // flag and behave the same whatever its value.
            resetDataColumnCounts(inwardOptions, isChecked);
            // Runs last, after counts have been reset, and pairs every collection of the loaded
            // style with its default counterpart.
            ResetObjectNames(inwardOptions);
        }

        // True means one of the two readers accepted the file and all three repair passes have run
        // on inwardOptions.
        return _blnIsFileValid;
    }

    /// <summary>
    /// Walks 54 column collections of the loaded style and hands each the matching collection from
    /// a newly constructed default LayoutStyle, which serves as the reference. Any collection added
    /// to LayoutStyle must also be added here and to ResetObjectNames, which repairs the same 54
    /// collections in the same order; otherwise loaded files leave it unrepaired.
    /// </summary>
    private static void resetUninitializedTotalsRows(LayoutStyle inwardOptions)
    {
        // Make sure all styles contain valid TotalsRow values. These may be from older styles showing empty values first started exposing this in v8.8

        LayoutStyle defaultStyle = new LayoutStyle();        // New ctor for this style will assign an appropriate value to its TotalsRow property
        
        // Each call pairs a collection with the collection of the same name on defaultStyle.
        // Pairing it with a different one would repair it against the wrong defaults.
        inwardOptions.AlignmentDataColumns.ResetUninitializedTotalsRow(defaultStyle.AlignmentDataColumns);
        inwardOptions.AlignmentStationDataColumns.ResetUninitializedTotalsRow(defaultStyle.AlignmentStationDataColumns);
        // The base alignment-station collection and its Centerline, Offset, CurbReturn, Utility
        // and Rail variants each use their own default, so each variant is compared with its own
        // counterpart and not with the base one.
        inwardOptions.AlignmentStationDataColumnsCenterline.ResetUninitializedTotalsRow(defaultStyle.AlignmentStationDataColumnsCenterline);
        inwardOptions.AlignmentStationDataColumnsOffset.ResetUninitializedTotalsRow(defaultStyle.AlignmentStationDataColumnsOffset);
        inwardOptions.AlignmentStationDataColumnsCurbReturn.ResetUninitializedTotalsRow(defaultStyle.AlignmentStationDataColumnsCurbReturn);
        inwardOptions.AlignmentStationDataColumnsUtility.ResetUninitializedTotalsRow(defaultStyle.AlignmentStationDataColumnsUtility);
        inwardOptions.AlignmentStationDataColumnsRail.ResetUninitializedTotalsRow(defaultStyle.AlignmentStationDataColumnsRail);
        inwardOptions.AlignmentEntityDataColumns.ResetUninitializedTotalsRow(defaultStyle.AlignmentEntityDataColumns);
        inwardOptions.AlignmentPiDataColumns.ResetUninitializedTotalsRow(defaultStyle.AlignmentPiDataColumns);
        inwardOptions.ProfileEntityDataColumns.ResetUninitializedTotalsRow(defaultStyle.ProfileEntityDataColumns);
        inwardOptions.ProfilePviDataColumns.ResetUninitializedTotalsRow(defaultStyle.ProfilePviDataColumns);
        inwardOptions.SuperelevationStationDataColumns.ResetUninitializedTotalsRow(defaultStyle.SuperelevationStationDataColumns);
        inwardOptions.CantCurveDataColumns.ResetUninitializedTotalsRow(defaultStyle.CantCurveDataColumns);
        // The assembly and subassembly collections, including the parameter and corridor-reference
        // tables for both the ordinary and base subassembly variants, each have a separate
        // default.
        inwardOptions.AssemblyDataColumns.ResetUninitializedTotalsRow(defaultStyle.AssemblyDataColumns);
        inwardOptions.SubassemblyDataColumns.ResetUninitializedTotalsRow(defaultStyle.SubassemblyDataColumns);
        inwardOptions.SubassemblyParameterDataColumns.ResetUninitializedTotalsRow(defaultStyle.SubassemblyParameterDataColumns);
        inwardOptions.AssemblyCorridorReferenceDataColumns.ResetUninitializedTotalsRow(defaultStyle.AssemblyCorridorReferenceDataColumns);
        inwardOptions.BaseSubassemblyDataColumns.ResetUninitializedTotalsRow(defaultStyle.BaseSubassemblyDataColumns);
        inwardOptions.BaseSubassemblyParameterDataColumns.ResetUninitializedTotalsRow(defaultStyle.BaseSubassemblyParameterDataColumns);
        inwardOptions.BaseSubassemblyCorridorReferenceDataColumns.ResetUninitializedTotalsRow(defaultStyle.BaseSubassemblyCorridorReferenceDataColumns);
        inwardOptions.CorridorDataColumns.ResetUninitializedTotalsRow(defaultStyle.CorridorDataColumns);
        inwardOptions.CorridorRegionDataColumns.ResetUninitializedTotalsRow(defaultStyle.CorridorRegionDataColumns);
        inwardOptions.CorridorLineDataColumns.ResetUninitializedTotalsRow(defaultStyle.CorridorLineDataColumns);
        inwardOptions.CorridorPointDataColumns.ResetUninitializedTotalsRow(defaultStyle.CorridorPointDataColumns);
        inwardOptions.SurfaceDataColumns.ResetUninitializedTotalsRow(defaultStyle.SurfaceDataColumns);
        inwardOptions.SurfaceTriangleDataColumns.ResetUninitializedTotalsRow(defaultStyle.SurfaceTriangleDataColumns);
        inwardOptions.SurfaceCellDataColumns.ResetUninitializedTotalsRow(defaultStyle.SurfaceCellDataColumns);
        inwardOptions.PointGroupDataColumns.ResetUninitializedTotalsRow(defaultStyle.PointGroupDataColumns);
        inwardOptions.CogoPointDataColumns.ResetUninitializedTotalsRow(defaultStyle.CogoPointDataColumns);
        inwardOptions.SiteFeatureLineDataColumns.ResetUninitializedTotalsRow(defaultStyle.SiteFeatureLineDataColumns);
        inwardOptions.SiteFeatureLinePointDataColumns.ResetUninitializedTotalsRow(defaultStyle.SiteFeatureLinePointDataColumns);
        inwardOptions.ParcelDataColumns.ResetUninitializedTotalsRow(defaultStyle.ParcelDataColumns);
        inwardOptions.ParcelSegmentDataColumns.ResetUninitializedTotalsRow(defaultStyle.ParcelSegmentDataColumns);
        inwardOptions.CatchmentDataColumns.ResetUninitializedTotalsRow(defaultStyle.CatchmentDataColumns);
        inwardOptions.CatchmentFlowSegmentDataColumns.ResetUninitializedTotalsRow(defaultStyle.CatchmentFlowSegmentDataColumns);
        inwardOptions.CatchmentBoundaryDataColumns.ResetUninitializedTotalsRow(defaultStyle.CatchmentBoundaryDataColumns);
        // Gravity and pressure networks are listed separately, each with its own pipe-run
        // collection and its own default.
        inwardOptions.PipeNetworkDataColumns.ResetUninitializedTotalsRow(defaultStyle.PipeNetworkDataColumns);
        inwardOptions.StructureDataColumns.ResetUninitializedTotalsRow(defaultStyle.StructureDataColumns);
        inwardOptions.GravityPipeDataColumns.ResetUninitializedTotalsRow(defaultStyle.GravityPipeDataColumns);
        inwardOptions.GravityPipeRunDataColumns.ResetUninitializedTotalsRow(defaultStyle.GravityPipeRunDataColumns);
        inwardOptions.PressureNetworkDataColumns.ResetUninitializedTotalsRow(defaultStyle.PressureNetworkDataColumns);
        inwardOptions.PressurePipeDataColumns.ResetUninitializedTotalsRow(defaultStyle.PressurePipeDataColumns);
        inwardOptions.PressureFittingDataColumns.ResetUninitializedTotalsRow(defaultStyle.PressureFittingDataColumns);
        inwardOptions.PressureAppurtenanceDataColumns.ResetUninitializedTotalsRow(defaultStyle.PressureAppurtenanceDataColumns);
        inwardOptions.PressurePipeRunDataColumns.ResetUninitializedTotalsRow(defaultStyle.PressurePipeRunDataColumns);
        inwardOptions.SampleLineGroupDataColumns.ResetUninitializedTotalsRow(defaultStyle.SampleLineGroupDataColumns);
        inwardOptions.SampleLineDataColumns.ResetUninitializedTotalsRow(defaultStyle.SampleLineDataColumns);
        inwardOptions.SampleLinePointDataColumns.ResetUninitializedTotalsRow(defaultStyle.SampleLinePointDataColumns);
        inwardOptions.PropertySetDefinitionDataColumns.ResetUninitializedTotalsRow(defaultStyle.PropertySetDefinitionDataColumns);
        inwardOptions.PropertySetReferenceDataColumns.ResetUninitializedTotalsRow(defaultStyle.PropertySetReferenceDataColumns);
        inwardOptions.PropertySetDataColumns.ResetUninitializedTotalsRow(defaultStyle.PropertySetDataColumns);
        inwardOptions.BlockTableDataColumns.ResetUninitializedTotalsRow(defaultStyle.BlockTableDataColumns);
        inwardOptions.BlockReferenceDataColumns.ResetUninitializedTotalsRow(defaultStyle.BlockReferenceDataColumns);
        // BlockAttributeDataColumns is the last of the 54 calls. A new collection can be appended
        // after it, provided ResetObjectNames gets the matching line.
        inwardOptions.BlockAttributeDataColumns.ResetUninitializedTotalsRow(defaultStyle.BlockAttributeDataColumns);
    }

    // This occurs when a legacy style was displayed using the name of the "owning" object type.  When these same layouts are
    // read now, each contained data column must point to the "real" column to display them as they were originally intended. 
    private static void ResetObjectNames(LayoutStyle targetStyle)
    {
        // Built separately from the default in resetUninitializedTotalsRows, because each helper
        // keeps its own local default; this one serves only the object-name pass.
        LayoutStyle defaultStyle = new LayoutStyle();
        // These are the same 54 pairings, in the same order, as in resetUninitializedTotalsRows.
        // Each collection of targetStyle is given the collection of the same name from
        // defaultStyle to match its columns against.
        targetStyle.AlignmentDataColumns.ResetObjectName(defaultStyle.AlignmentDataColumns);
        targetStyle.AlignmentStationDataColumns.ResetObjectName(defaultStyle.AlignmentStationDataColumns);
        targetStyle.AlignmentStationDataColumnsCenterline.ResetObjectName(defaultStyle.AlignmentStationDataColumnsCenterline);
        targetStyle.AlignmentStationDataColumnsOffset.ResetObjectName(defaultStyle.AlignmentStationDataColumnsOffset);
        targetStyle.AlignmentStationDataColumnsCurbReturn.ResetObjectName(defaultStyle.AlignmentStationDataColumnsCurbReturn);
        targetStyle.AlignmentStationDataColumnsUtility.ResetObjectName(defaultStyle.AlignmentStationDataColumnsUtility);
        targetStyle.AlignmentStationDataColumnsRail.ResetObjectName(defaultStyle.AlignmentStationDataColumnsRail);
        targetStyle.AlignmentEntityDataColumns.ResetObjectName(defaultStyle.AlignmentEntityDataColumns);
        targetStyle.AlignmentPiDataColumns.ResetObjectName(defaultStyle.AlignmentPiDataColumns);
        // Profile, superelevation and cant collections follow the alignment group, again paired
        // name for name.
        targetStyle.ProfileEntityDataColumns.ResetObjectName(defaultStyle.ProfileEntityDataColumns);
        targetStyle.ProfilePviDataColumns.ResetObjectName(defaultStyle.ProfilePviDataColumns);
        targetStyle.SuperelevationStationDataColumns.ResetObjectName(defaultStyle.SuperelevationStationDataColumns);
        targetStyle.CantCurveDataColumns.ResetObjectName(defaultStyle.CantCurveDataColumns);
        targetStyle.AssemblyDataColumns.ResetObjectName(defaultStyle.AssemblyDataColumns);
        targetStyle.SubassemblyDataColumns.ResetObjectName(defaultStyle.SubassemblyDataColumns);
        targetStyle.SubassemblyParameterDataColumns.ResetObjectName(defaultStyle.SubassemblyParameterDataColumns);
        targetStyle.AssemblyCorridorReferenceDataColumns.ResetObjectName(defaultStyle.AssemblyCorridorReferenceDataColumns);
        targetStyle.BaseSubassemblyDataColumns.ResetObjectName(defaultStyle.BaseSubassemblyDataColumns);
        targetStyle.BaseSubassemblyParameterDataColumns.ResetObjectName(defaultStyle.BaseSubassemblyParameterDataColumns);
        targetStyle.BaseSubassemblyCorridorReferenceDataColumns.ResetObjectName(defaultStyle.BaseSubassemblyCorridorReferenceDataColumns);
        // The corridor collections are the corridor, region, line and point tables, each matched
        // with its own default.
        targetStyle.CorridorDataColumns.ResetObjectName(defaultStyle.CorridorDataColumns);
        targetStyle.CorridorRegionDataColumns.ResetObjectName(defaultStyle.CorridorRegionDataColumns);
        targetStyle.CorridorLineDataColumns.ResetObjectName(defaultStyle.CorridorLineDataColumns);
        targetStyle.CorridorPointDataColumns.ResetObjectName(defaultStyle.CorridorPointDataColumns);
        targetStyle.SurfaceDataColumns.ResetObjectName(defaultStyle.SurfaceDataColumns);
        targetStyle.SurfaceTriangleDataColumns.ResetObjectName(defaultStyle.SurfaceTriangleDataColumns);
        targetStyle.SurfaceCellDataColumns.ResetObjectName(defaultStyle.SurfaceCellDataColumns);
        targetStyle.PointGroupDataColumns.ResetObjectName(defaultStyle.PointGroupDataColumns);
        targetStyle.CogoPointDataColumns.ResetObjectName(defaultStyle.CogoPointDataColumns);
        targetStyle.SiteFeatureLineDataColumns.ResetObjectName(defaultStyle.SiteFeatureLineDataColumns);
        targetStyle.SiteFeatureLinePointDataColumns.ResetObjectName(defaultStyle.SiteFeatureLinePointDataColumns);
        targetStyle.ParcelDataColumns.ResetObjectName(defaultStyle.ParcelDataColumns);
        targetStyle.ParcelSegmentDataColumns.ResetObjectName(defaultStyle.ParcelSegmentDataColumns);
        targetStyle.CatchmentDataColumns.ResetObjectName(defaultStyle.CatchmentDataColumns);
        targetStyle.CatchmentFlowSegmentDataColumns.ResetObjectName(defaultStyle.CatchmentFlowSegmentDataColumns);
        targetStyle.CatchmentBoundaryDataColumns.ResetObjectName(defaultStyle.CatchmentBoundaryDataColumns);
        // Pipe-network collections follow; the gravity and pressure sides each include a run
        // collection with its own default.
        targetStyle.PipeNetworkDataColumns.ResetObjectName(defaultStyle.PipeNetworkDataColumns);
        targetStyle.StructureDataColumns.ResetObjectName(defaultStyle.StructureDataColumns);
        targetStyle.GravityPipeDataColumns.ResetObjectName(defaultStyle.GravityPipeDataColumns);
        targetStyle.GravityPipeRunDataColumns.ResetObjectName(defaultStyle.GravityPipeRunDataColumns);
        targetStyle.PressureNetworkDataColumns.ResetObjectName(defaultStyle.PressureNetworkDataColumns);
        targetStyle.PressurePipeDataColumns.ResetObjectName(defaultStyle.PressurePipeDataColumns);
        targetStyle.PressureFittingDataColumns.ResetObjectName(defaultStyle.PressureFittingDataColumns);
        targetStyle.PressureAppurtenanceDataColumns.ResetObjectName(defaultStyle.PressureAppurtenanceDataColumns);
        targetStyle.PressurePipeRunDataColumns.ResetObjectName(defaultStyle.PressurePipeRunDataColumns);
        targetStyle.SampleLineGroupDataColumns.ResetObjectName(defaultStyle.SampleLineGroupDataColumns);
        targetStyle.SampleLineDataColumns.ResetObjectName(defaultStyle.SampleLineDataColumns);
        targetStyle.SampleLinePointDataColumns.ResetObjectName(defaultStyle.SampleLinePointDataColumns);
        targetStyle.PropertySetDefinitionDataColumns.ResetObjectName(defaultStyle.PropertySetDefinitionDataColumns);
        targetStyle.PropertySetReferenceDataColumns.ResetObjectName(defaultStyle.PropertySetReferenceDataColumns);
        targetStyle.PropertySetDataColumns.ResetObjectName(defaultStyle.PropertySetDataColumns);
        targetStyle.BlockTableDataColumns.ResetObjectName(defaultStyle.BlockTableDataColumns);
        targetStyle.BlockReferenceDataColumns.ResetObjectName(defaultStyle.BlockReferenceDataColumns);
        // BlockAttributeDataColumns closes the list here as it does in
        // resetUninitializedTotalsRows. Keeping both lists in the same order makes a collection
        // missing from either one easy to spot.
        targetStyle.BlockAttributeDataColumns.ResetObjectName(defaultStyle.BlockAttributeDataColumns);
    }
}
