/*
 * Fills a new LayoutStyle with its defaults. initialize first sizes each table the older format
 * knows, giving it one blank column per name in that format's list. It then lets a default
 * older-format style copy its values into this instance. Next it clones, extends or builds the
 * remaining tables and sets the newer labels and formats, finishing with InitializeStringFormats.
 * The column builders return functions from index to DataColumn, so columns() can number columns
 * by their position in the argument list. Labels come from localized resources with a fallback.
 * Each column's XML element name is derived from its label key.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    public sealed partial class LayoutStyle
    {
        /// <summary>
        /// The starting layout of every style. Labels, decimal places, formats and the columns of
        /// the tables the older style format knew come from a default older-format style, through
        /// the same copy that imports an older style file; the tables added since then get their
        /// columns here. All columns start shown, in their default order.
        /// </summary>
        private void initialize()
        {
            // The default older-format instance does two jobs: its name arrays set how many
            // columns each table gets, and ToLayoutStyle copies its values into this style.
            var legacy = new LegacyStyles.LayoutStyle();

            // The copy below fills existing columns only, so each table first gets as many columns
            // as the older format lists for it.
            AlignmentDataColumns = sizedLike(legacy.AlignmentsColumnNames);
            // Each table is replaced by a new collection here, so nothing from an earlier state of
            // this instance is kept.
            AlignmentStationDataColumns = sizedLike(legacy.AlignmentEntityColumnNames);
            AlignmentEntityDataColumns = sizedLike(legacy.AlignmentDesignSubEntityColumnNames);
            AlignmentPiDataColumns = sizedLike(legacy.AlignmentDesignPIColumnNames);
            ProfileEntityDataColumns = sizedLike(legacy.ProfileDesignEntityColumnNames);
            ProfilePviDataColumns = sizedLike(legacy.ProfileDesignPVIColumnNames);
            SuperelevationStationDataColumns = sizedLike(legacy.SuperelevationStationColumnNames);
            AssemblyDataColumns = sizedLike(legacy.AssemblyColumnNames);
            SubassemblyDataColumns = sizedLike(legacy.SubassemblyColumnNames);
            SubassemblyParameterDataColumns = sizedLike(legacy.SubAssemblyParamsColumnNames);
            AssemblyCorridorReferenceDataColumns = sizedLike(legacy.AssemblyCorridorReferenceColumnNames);
            CorridorDataColumns = sizedLike(legacy.CorridorColumnNames);
            CorridorRegionDataColumns = sizedLike(legacy.CorridorRegionColumnNames);
            CorridorLineDataColumns = sizedLike(legacy.CorridorLineColumnNames);
            CorridorPointDataColumns = sizedLike(legacy.CorridorPointColumnNames);
            PointGroupDataColumns = sizedLike(legacy.PointGroupColumnNames);
            CogoPointDataColumns = sizedLike(legacy.PointColumnNames);
            SurfaceDataColumns = sizedLike(legacy.SurfaceColumnNames);
            SurfaceTriangleDataColumns = sizedLike(legacy.TriangleColumnNames);
            SurfaceCellDataColumns = sizedLike(legacy.CellColumnNames);
            SiteFeatureLineDataColumns = sizedLike(legacy.SiteFeatureLinesColumnNames);
            SiteFeatureLinePointDataColumns = sizedLike(legacy.SiteFeatureLinePointsColumnNames);
            ParcelDataColumns = sizedLike(legacy.SiteParcelsColumnNames);
            ParcelSegmentDataColumns = sizedLike(legacy.SiteParcelPointsColumnNames);
            PipeNetworkDataColumns = sizedLike(legacy.PipeNetworkColumnNames);
            StructureDataColumns = sizedLike(legacy.StructureColumnNames);
            GravityPipeDataColumns = sizedLike(legacy.PipeColumnNames);
            GravityPipeRunDataColumns = sizedLike(legacy.PipeRunColumnNames);
            PressureNetworkDataColumns = sizedLike(legacy.PressureNetworkColumnNames);
            PressurePipeDataColumns = sizedLike(legacy.PressurePipeColumnNames);
            PressureFittingDataColumns = sizedLike(legacy.PressureFittingColumnNames);
            PressureAppurtenanceDataColumns = sizedLike(legacy.PressureAppurtenanceColumnNames);
            PressurePipeRunDataColumns = sizedLike(legacy.PressurePipeRunSampleColumnNames);
            SampleLineGroupDataColumns = sizedLike(legacy.SampleLineGroupColumnNames);
            SampleLineDataColumns = sizedLike(legacy.SampleLineColumnNames);
            SampleLinePointDataColumns = sizedLike(legacy.SampleLinePointColumnNames);
            BlockTableDataColumns = sizedLike(legacy.BlockTableColumnNames);
            BlockReferenceDataColumns = sizedLike(legacy.BlockReferenceColumnNames);
            BlockAttributeDataColumns = sizedLike(legacy.BlockAttributesColumnNames);
            // This runs before the track-width column is appended and before the copies below.
            // Those copies therefore start from the labels, order and visibility the older style
            // supplied, not from the blank columns.
            legacy.ToLayoutStyle(this);
            // Alignment rows end with the track width the older format did not have
            // (NetApi.GetAlignmentPropertiesByObjectId fills it last).
            AlignmentDataColumns.AddRange(new[] { number("LAYS_Track_Width", DataColumnValueType.DoubleValue)(AlignmentDataColumns.Count) });

            // Station lists by alignment type start from the common station list.
            AlignmentStationDataColumnsCenterline = copyOf(AlignmentStationDataColumns);
            // Each alignment type gets its own clone, so editing one type's station columns leaves
            // the other types and the common list unchanged.
            AlignmentStationDataColumnsOffset = copyOf(AlignmentStationDataColumns);
            AlignmentStationDataColumnsCurbReturn = copyOf(AlignmentStationDataColumns);
            AlignmentStationDataColumnsUtility = copyOf(AlignmentStationDataColumns);
            AlignmentStationDataColumnsRail = copyOf(AlignmentStationDataColumns);
            // The corridor references of a subassembly definition list like those of an assembly.
            BaseSubassemblyCorridorReferenceDataColumns = copyOf(AssemblyCorridorReferenceDataColumns);
            // This clone is taken after the older-format copy, so subassembly definitions start
            // with the same parameter columns as subassemblies.
            BaseSubassemblyParameterDataColumns = copyOf(SubassemblyParameterDataColumns);

            // Column order of CvxSubassembly for subassembly definitions.
            BaseSubassemblyDataColumns = columns(
                text("LAYS_Subassembly_Name"), text("LAYS_Description"), text("LAYS_Code_Set_Style"), text("LAYS_Version"),
                text("LAYS_Status"), text("LAYS_Parent_Name"), integer("LAYS_Links"), integer("LAYS_Assembly_Points"),
                integer("LAYS_Shapes"), integer("LAYS_Corridors"), integer("LAYS_Regions"), text("LAYS_Type"),
                text("LAYS_Source_File"), text("LAYS_Project_Version"));

            // Column order of CvxCantCurve, CvxCantTransitionRegion and CvxCantCriticalStation.
            CantCurveDataColumns = columns(
                text("LAYS_Cant_Curve"), number("LAYS_Start_Station", DataColumnValueType.DoubleValueStation),
                number("LAYS_End_Station", DataColumnValueType.DoubleValueStation), number("LAYS_Length", DataColumnValueType.DoubleValue),
                number("LAYS_Applied_Cant", DataColumnValueType.DoubleValueCant), number("LAYS_Equilibrium_Cant", DataColumnValueType.DoubleValueCant),
                number("LAYS_Cant_Deficiency", DataColumnValueType.DoubleValueCant), number("LAYS_Cant_Gradient", DataColumnValueType.DoubleValueCantGradient),
                number("LAYS_Vertical_Speed", DataColumnValueType.DoubleValueSpeed), number("LAYS_Lateral_Acceleration", DataColumnValueType.DoubleValueSpeed),
                number("LAYS_Design_Speed", DataColumnValueType.DoubleValueSpeed), number("LAYS_Start_Easting", DataColumnValueType.DoubleValue),
                number("LAYS_Start_Northing", DataColumnValueType.DoubleValue), number("LAYS_End_Easting", DataColumnValueType.DoubleValue),
                number("LAYS_End_Northing", DataColumnValueType.DoubleValue), integer("LAYS_Violations"),
                number("LAYS_Radius", DataColumnValueType.DoubleValue), text("LAYS_Cant_Ratio", "Cant Ratio"),
                number("LAYS_Equilibrium_Cant_Gradient", DataColumnValueType.DoubleValueCantGradient, "Equilibrium Cant Gradient"),
                number("LAYS_Cant_Deficiency_Gradient", DataColumnValueType.DoubleValueCantGradient, "Cant Deficiency Gradient"),
                number("LAYS_Equilibrium_Cant_Vertical_Speed", DataColumnValueType.DoubleValueSpeed, "Equilibrium Cant Vertical Speed"),
                number("LAYS_Cant_Deficiency_Vertical_Speed", DataColumnValueType.DoubleValueSpeed, "Cant Deficiency Vertical Speed"),
                text("LAYS_Cant_Jerk", "Cant Jerk"));

            // Column order of NetApi.GetCatchmentDetails.
            CatchmentDataColumns = columns(
                text("LAYS_CatchmentName"), text("LAYS_Description"), text("LAYS_CatchmentStyle"), text("LAYS_CatchmentGroup"),
                number("LAYS_Area_2D", DataColumnValueType.DoubleValueArea), number("LAYS_Perimeter", DataColumnValueType.DoubleValue),
                number("LAYS_DischargeEasting", DataColumnValueType.DoubleValue), number("LAYS_DischargeNorthing", DataColumnValueType.DoubleValue),
                number("LAYS_DischargeElevation", DataColumnValueType.DoubleValueElevation), text("LAYS_Reference_PipeNetwork"),
                text("LAYS_Reference_Structure"), text("LAYS_Reference_Surface"), number("LAYS_Runoff_Coefficient", DataColumnValueType.DoubleValue),
                text("LAYS_ConcentrationTimeMethod"), number("LAYS_ConcentrationTime", DataColumnValueType.DoubleValue),
                number("LAYS_MostDistantEasting", DataColumnValueType.DoubleValue), number("LAYS_MostDistantNorthing", DataColumnValueType.DoubleValue),
                number("LAYS_MostDistantElevation", DataColumnValueType.DoubleValueElevation), number("LAYS_MostDistantLength", DataColumnValueType.DoubleValue),
                boolean("LAYS_Exclusionary"), text("LAYS_AutoCADHandle"), integer("LAYS_Property_Sets"));

            // Column order of CvxCatchmentFlowSegment.
            CatchmentFlowSegmentDataColumns = columns(
                integer("LAYS_Segment_Index"), text("LAYS_FlowType"), number("LAYS_Length", DataColumnValueType.DoubleValue),
                number("LAYS_Slope", DataColumnValueType.DoubleValueSlope), number("LAYS_2yr_24hr_Rainfall", DataColumnValueType.DoubleValue),
                text("LAYS_Surface_Type"), number("LAYS_ManningsRoughness", DataColumnValueType.DoubleValue),
                number("LAYS_CrossSectionalArea", DataColumnValueType.DoubleValueArea), number("LAYS_WettedPerimeter", DataColumnValueType.DoubleValue),
                number("LAYS_Velocity", DataColumnValueType.DoubleValueSpeed), number("LAYS_Time", DataColumnValueType.DoubleValue));

            // Column order of CvxCatchmentBdryPoint.
            CatchmentBoundaryDataColumns = columns(
                integer("LAYS_Point_Index"), number("LAYS_Easting", DataColumnValueType.DoubleValue),
                number("LAYS_Northing", DataColumnValueType.DoubleValue), number("LAYS_Elevation", DataColumnValueType.DoubleValueElevation));

            // Column order of CvxPropertySetDefinition.
            PropertySetDefinitionDataColumns = columns(
                text("LAYS_PropertySetDefinition_Name"), text("LAYS_Description"), boolean("LAYS_Visible"), text("LAYS_Applies_To"),
                integer("LAYS_Properties"), integer("LAYS_Supported_References"), integer("LAYS_Unsupported_References"),
                integer("LAYS_Violations"));
            // Column order of CvxPropertySetReference.
            PropertySetReferenceDataColumns = columns(
                text("LAYS_Object_Name"), text("LAYS_Object_Type"), text("LAYS_Parent_Name"), text("LAYS_AutoCADHandle"));
            // Column order of CvxPropertySet and CvxPropertySetProperty.
            PropertySetDataColumns = columns(
                text("LAYS_PropertyName"), text("LAYS_Value"), text("LAYS_Description"), text("LAYS_Value_Type"), text("LAYS_Type"));

            // Settings the older format did not have.
            GenericLabelVertical = Localizer.GetString("C3D_Vertical");
            // These labels have no older-format source, so they are read straight from the
            // resources.
            GenericLabelTotals = Localizer.GetString("C3D_Totals");
            GenericLabelPropertyValueVaries = Localizer.GetString("C3D_PropertyValueVaries");
            GenericLabelErrorNoProject = Localizer.GetString("C3D_ErrorNoProject");
            GenericLabelErrorGettingValue = Localizer.GetString("C3D_ErrorGettingValue");
            GenericLabelAll = Localizer.GetString("C3D_All");
            SuperelevationStationTypeBeginCantCurve = Localizer.GetString("C3D_SuperelevationStationType_Begin_Cant_Curve");
            SuperelevationStationTypeEndCantCurve = Localizer.GetString("C3D_SuperelevationStationType_End_Cant_Curve");
            AlignmentCantPivotType_LeftRail = Localizer.GetString("C3D_Cant_PivotType_Left_Rail");
            AlignmentCantPivotType_RightRail = Localizer.GetString("C3D_Cant_PivotType_Right_Rail");
            AlignmentCantPivotType_Centerline = Localizer.GetString("C3D_Cant_PivotType_Centerline");
            // This reads ElevationDecimalPlaces after the older-format copy has set it, so cant
            // values start with the same precision as elevations.
            CantDecimalPlaces = ElevationDecimalPlaces;
            // Likewise, cant gradients start with the slope precision copied from the older style.
            CantGradientDecimalPlaces = SlopeDecimalPlaces;
            // Speed has no older-format counterpart, so it gets fixed defaults: two decimal places
            // in kilometres per hour.
            SpeedDecimalPlaces = 2;
            SpeedType = CvxSpeedType.KilometerPerHour;
            CantGradientType = CvxSlopeType.SlopeByRiseRun;
            CalculatedStationsFilterType = CvxCalculatedStationsFilterType.AddToCalculatedStations;
            IsStationsListByAlignmentType = false;

            // Called last, after every decimal place, unit and type setting above has its value.
            InitializeStringFormats();
        }

        /// <summary>
        /// A table with one default column per name of the older format's table, each named for
        /// XML after that name.
        /// </summary>
        private static DataColumnCollection sizedLike(string[] legacyColumnNames)
        {
            // A null names array gives an empty collection rather than an exception, because count
            // becomes 0.
            var collection = new DataColumnCollection();
            int count = legacyColumnNames == null ? 0 : legacyColumnNames.Length;
            // Only ObjectName is set; the other properties keep the DataColumn defaults until the
            // older-format copy fills them. For example, a name "Surface Name" gives ObjectName
            // "surface-name".
            collection.AddRange(Enumerable.Range(0, count).Select(i => new DataColumn { ObjectName = elementName(legacyColumnNames[i]) }).ToArray());
            return collection;
        }

        private static DataColumnCollection copyOf(DataColumnCollection source)
        {
            // Each column is cloned, so later changes to the copy do not reach the columns of the
            // source table.
            var collection = new DataColumnCollection();
            collection.AddRange(source.DataColumns.Select(x => x.Clone()).ToArray());
            return collection;
        }

        /// <summary>
        /// Numbers the given columns 0, 1, 2... in the order given, which is the order of the
        /// object's column indexer.
        /// </summary>
        private static DataColumnCollection columns(params Func<int, DataColumn>[] makers)
        {
            var collection = new DataColumnCollection();
            // The index passed to each maker is its position in the argument list. For example,
            // CatchmentBoundaryDataColumns numbers Point_Index 0, Easting 1, Northing 2 and
            // Elevation 3.
            collection.AddRange(makers.Select((make, i) => make(i)).ToArray());
            return collection;
        }

        /// <summary>
        /// The column label from the resources; a label the resources do not hold yet uses the
        /// given text.
        /// </summary>
        private static string label(string labelKey, string fallbackText)
        {
            // A null or empty resource falls back to fallbackText, or to the key itself when no
            // fallback is given. For example, label("LAYS_Cant_Jerk", "Cant Jerk") gives "Cant
            // Jerk" when the resource is missing, and label("LAYS_Links", null) gives
            // "LAYS_Links".
            string text = Localizer.GetString(labelKey);
            return string.IsNullOrEmpty(text) ? (fallbackText ?? labelKey) : text;
        }

        /// <summary>
        /// The XML element name of a column, formed as the calculated station columns' names are:
        /// the words of its label key or label, lower case, joined by hyphens ("LAYS_Surface_Name"
        /// and "Surface Name" both give "surface-name").
        /// </summary>
        private static string elementName(string labelKeyOrLabel)
            => string.Join("-", Regex.Matches(labelKeyOrLabel.Replace("LAYS_", ""), "[A-Z]?[a-z0-9]+|[A-Z]+(?![a-z0-9])")
                .Cast<Match>().Select(m => m.Value.ToLowerInvariant()));

        /// <summary>
        /// Text columns are left-aligned with string values. Like number, text accepts fallback
        /// text for a label that is not yet in the resources.
        /// </summary>
        private static Func<int, DataColumn> text(string labelKey, string fallbackText = null)
            => i => new DataColumn(i, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, label(labelKey, fallbackText), elementName(labelKey));

        /// <summary>
        /// Integer columns are right-aligned, like numbers. They take no fallback, so a missing
        /// resource shows the key itself.
        /// </summary>
        private static Func<int, DataColumn> integer(string labelKey)
            => i => new DataColumn(i, HorizontalAlignment.Right, DataColumnValueType.IntegerValue, true, label(labelKey, null), elementName(labelKey));

        /// <summary>
        /// Boolean columns are left-aligned like text and also take no fallback label.
        /// </summary>
        private static Func<int, DataColumn> boolean(string labelKey)
            => i => new DataColumn(i, HorizontalAlignment.Left, DataColumnValueType.BoolValue, true, label(labelKey, null), elementName(labelKey));

        /// <summary>
        /// The caller picks the value type, such as station, elevation or cant, which selects how
        /// values in that column are formatted. Element names follow the regex in elementName. For
        /// example, "LAYS_AutoCADHandle" splits into "Auto", "CAD" and "Handle" and gives
        /// "auto-cad-handle". "LAYS_Area_2D" gives "area-2-d".
        /// </summary>
        private static Func<int, DataColumn> number(string labelKey, DataColumnValueType valueType, string fallbackText = null)
            => i => new DataColumn(i, HorizontalAlignment.Right, valueType, true, label(labelKey, fallbackText), elementName(labelKey));
    }
}
