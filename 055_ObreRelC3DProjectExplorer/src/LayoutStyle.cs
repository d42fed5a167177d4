using System;

namespace ObreRel.C3D.ProjectExplorer
{
    [Serializable()]
    public sealed partial class LayoutStyle : IEquatable<LayoutStyle>
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the string format used for world coordinates (northing, easting) in points, polylines, and COGO Points.
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for world coordinates (northing, easting).</returns>
        public string StrWorldDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for slopes as a percentage.
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for slopes as a percentage (%).</returns>
        public string StrSlopePercentDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for the slope of 1 foot of rise over number of feet of run, typically found in profiles and corridors feature lines (ex., 1.5:1)
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for the slope of 1 foot of rise over number of feet of run (ex., 1.5:1).</returns>
        public string StrSlopeRunDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for stations along alignments and profiles, the Offset property in various PressureParts, and distances along the length of the PressureNetwork.
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for stations and distances.</returns>
        public string StrStationDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for bearing of alignment and profile.
        /// </summary>
        /// <returns>String - Bearing numeric format.</returns>
        public string StrBearingDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for displaying elevations.
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for elevations.</returns>
        public string StrElevationDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for displaying Cant values
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for Cant values.</returns>
        public string StrCantDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for areas (areas, volumes, etc.).
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for areas.</returns>
        public string StrAreaDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for volumes (cut, fill, and net for surfaces).
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for volumes.</returns>
        public string StrVolumeDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string label used for boolean true values in ProjectExplorer.
        /// </summary>
        /// <returns>String - Label for boolean true values.</returns>
        public string GenericLabelBooleanYes { get; set; }

        /// <summary>
        /// Gets or sets the string label used for boolean false values in ProjectExplorer.
        /// </summary>
        /// <returns>String - Label for boolean false values.</returns>
        public string GenericLabelBooleanNo { get; set; }

        /// <summary>
        /// Gets or sets the string label used when the item is unecessary or not applicable.
        /// </summary>
        /// <returns>String - Label for not applicable items.</returns>
        public string GenericLabelNone { get; set; }

        /// <summary>
        /// Gets or sets the string label used when the filename has not been saved.
        /// </summary>
        /// <returns>String - Label for currently unsaved file names.</returns>
        public string GenericLabelNoName { get; set; }

        /// <summary>
        /// Gets or sets the string label used for horizontal components of a geometric object.
        /// </summary>
        /// <returns>String - Label for horizontal geometric elements.</returns>
        public string GenericLabelHorizontal { get; set; }

        /// <summary>
        /// Gets or sets the string label used for vertical components of a geometric object.
        /// </summary>
        /// <returns>String - Label for vertical geometric elements.</returns>
        public string GenericLabelVertical { get; set; }

        /// <summary>
        /// Gets or sets the string label used for summary rows that add a column of sub-values. Typically, for volumes, areas, and surface cell columns.
        /// </summary>
        /// <returns>String - Label for summary rows with column sub-totals.</returns>
        public string GenericLabelTotals { get; set; }

        /// <summary>
        /// Gets or sets the string label used for multi-value objects whose column values vary between the multiple singular objects in the container, ex. points in a group with varying elevations.
        /// </summary>
        /// <returns>String - Labels for properties with singular values that vary between multiple singular objects.</returns>
        public string GenericLabelPropertyValueVaries { get; set; }

        /// <summary>
        /// Gets or sets the string label used when the civil3D drawing file is not open and no objects are available to display data.
        /// </summary>
        /// <returns>String - Label when there is no open civil3d drawing file from which to read data objects.</returns>
        public string GenericLabelErrorNoProject { get; set; }

        /// <summary>
        /// Gets or sets the string label used when a data column value cannot be read.
        /// </summary>
        /// <returns>String - Label when a data column value cannot be read.</returns>
        public string GenericLabelErrorGettingValue { get; set; }

        /// <summary>
        /// Gets or sets the string label used for all points, alignment entities, profile entities, etc.
        /// </summary>
        /// <returns>String - Label for "all" elements in a geometric object.</returns>
        public string GenericLabelAll { get; set; }

        /// <summary>
        /// Get or sets the value for the interval used in AlignmentPoint DataColumns to evaluate the station, northing, and easting values of the Alignment at stations between important locations along the Alignment. This interval only applies to line type entities in an Alignment.
        /// </summary>
        /// <returns>Double - Interval value in meters.</returns>
        public double AlignmentIntervalTangent { get; set; }

        /// <summary>
        /// Get or sets the value for the interval used in AlignmentPoint DataColumns to evaluate the station, northing, and easting values of the Alignment at stations between important locations along the Alignment. This interval only applies to curve type entities in an Alignment.
        /// </summary>
        /// <returns>Double - Interval value in meters.</returns>
        public double AlignmentIntervalCurve { get; set; }

        /// <summary>
        /// Get or sets the value for the interval used in AlignmentPoint DataColumns to evaluate the station, northing, and easting values of the Alignment at stations between important locations along the Alignment. This interval only applies to spiral type entities in an Alignment.
        /// </summary>
        /// <returns>Double - Interval value in meters.</returns>
        public double AlignmentIntervalSpiral { get; set; }

        /// <summary>
        /// Get or sets the value for the interval used in ProfilePoint DataColumns to evaluate the station and elevation values between key locations along a Profile. This interval applies to curve type entities in a Profile.
        /// </summary>
        /// <returns>Double - Interval value in meters.</returns>
        public double ProfileIntervalCurve { get; set; }

        /// <summary>
        /// Get or sets the value for the elevation used by DataColumns when an elevation value is undefined or cannot be determined.
        /// </summary>
        /// <returns>Double - Default elevation value in meters.</returns>
        public double DefaultElevation { get; set; }

        /// <summary>
        /// Get or sets the value for the decimal places to use for string formatting of World (X, Y) coordinate values.
        /// </summary>
        /// <returns>Integer - Decimal Places.</returns>
        public int WorldDecimalPlaces { get; set; }

        /// <summary>
        /// Get or sets the value for the decimal places to use for string formatting of Station and aliased Offset values.
        /// </summary>
        /// <returns>Integer - Decimal Places.</returns>
        public int StationDecimalPlaces { get; set; }

        /// <summary>
        /// Get or sets the value for the decimal places to use for string formatting of Bearing values.
        /// </summary>
        /// <returns>Integer - Decimal Places.</returns>
        public int BearingDecimalPlaces { get; set; }

        /// <summary>
        /// Get or sets the value for the decimal places to use for string formatting of elevation values.
        /// </summary>
        /// <returns>Integer - Decimal Places.</returns>
        public int ElevationDecimalPlaces { get; set; }

        /// <summary>
        /// Get or sets the value for the decimal places to use for string formatting of Cant values.
        /// </summary>
        /// <returns>Integer - Decimal Places.</returns>
        public int CantDecimalPlaces { get; set; }

        /// <summary>
        /// Get or sets the length to which description values are truncated.
        /// </summary>
        /// <returns>Integer - Truncation length.</returns>
        public int DescriptionPropertyTruncationLength { get; set; }

        /// <summary>
        /// Get or sets the value for the decimal places to use for string formatting of area values.
        /// </summary>
        /// <returns>Integer - Decimal Places.</returns>
        public int AreaDecimalPlaces { get; set; }

        /// <summary>
        /// Get or sets the value for the decimal places to use for string formatting of volume values.
        /// </summary>
        /// <returns>Integer - Decimal Places.</returns>
        public int VolumeDecimalPlaces { get; set; }

        /// <summary>
        /// Get or sets the value for the decimal places to use for string formatting of the slope of 1 foot of rise over number of feet of run, typically found in profiles and corridors feature lines (ex., 1.5:1)
        /// </summary>
        /// <returns>Integer - Decimal Places.</returns>
        public int SlopeDecimalPlaces { get; set; }

        /// <summary>
        /// Get or sets the value for the decimal places to use for string formatting of speed values.
        /// </summary>
        /// <returns>Integer - Decimal Places.</returns>
        public int SpeedDecimalPlaces { get; set; }

        /// <summary>
        /// Gets or sets the AlignmentStationFormat enumeration value that will be used for formatting Stations when enumerating Alignments and AlignmentEntities.
        /// </summary>
        /// <returns>AlignmentStationFormat - Value to use for Station formatting in alignment enumeration.</returns>
        public CvxStationFormatting AlignmentStationFormat { get; set; }

        /// <summary>
        /// Gets or sets the BearingDisplayType enumeration value that will be used for displaying Bearing in alignment and profile enumeration.
        /// </summary>
        /// <returns>BearingDisplayType - Value to use for Bearing display in alignment or profile enumeration.</returns>
        public CvxBearingDisplayType BearingDisplayType { get; set; }

        /// <summary>
        /// Gets or sets the AzimuthType that determines how azimuths are represented when displaying world coordinate values.
        /// </summary>
        /// <returns>AzimuthType - Value for world point and world surface coordinate azimuth representation.</returns>
        public CvxAzimuthType AzimuthFormat { get; set; }

        /// <summary>
        /// Gets or sets the slope type to be used throughout the LayoutStyle.
        /// </summary>
        /// <returns>CvxSlopeType - Slope Type to be used in the LayoutStyle.</returns>
        public CvxSlopeType SlopeType { get; set; }

        /// <summary>
        /// Gets or sets the speed type to be used throughout the LayoutStyle.
        /// </summary>
        /// <returns>SpeedType - Speed Type to be used in the LayoutStyle.</returns>
        public CvxSpeedType SpeedType { get; set; }

        /// <summary>
        /// Gets or sets the latitude and longitude format to be used throughout the LayoutStyle.
        /// </summary>
        /// <returns>CvxLatLongFormat - Sexagesimal or decimal degrees.</returns>
        public CvxLatLongFormat LatLongFormat { get; set; }

        /// <summary>
        /// Gets or sets the type of filter used when selecting a subset of calculated, primary, or super stations.
        /// </summary>
        /// <returns>The value to be used by the calculated station filter.</returns>
        public CvxCalculatedStationsFilterType CalculatedStationsFilterType { get; set; }

        /// <summary>
        /// Gets or sets the slope type to be used for cant-gradient units..
        /// </summary>
        /// <returns>CvxSlopeType - Slope Type to be used for cant-gradient units.</returns>
        public CvxSlopeType CantGradientType { get; set; }

        /// <summary>
        /// Gets or sets the value used to indicate whether the StationsList formatting option is set to Alignment type (Line, Arc, Spiral) or SuperAlignment/Corridor Point type.
        /// </summary>
        public bool IsStationsListByAlignmentType { get; set; }

        /// <summary>
        /// Gets or sets the string format used for cant-gradient units.
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for for cant-gradient units.</returns>
        public string StrCantGradientDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for cant-gradient units as a percentage.
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for cant-gradient units as a percentage (%).</returns>
        public string StrCantGradientPercentDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for cant-gradient units as per-mille.
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for cant-gradient units as per-mille (‰).</returns>
        public string StrCantGradientPerMilleDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for slopes as per-mille.
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for slopes as per-mille (‰).</returns>
        public string StrSlopePerMilleDisplayFormat { get; set; }

        /// <summary>
        /// Display format for speed values. It is assigned in InitializeStringFormats from
        /// SpeedDecimalPlaces, using the same plain three-section layout as the other numeric
        /// formats.
        /// </summary>
        public string StrSpeedDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the string format used for ratio values, such as country share.
        /// </summary>
        /// <returns>String - Display format (numeric format) to use for ratio values as percentage.</returns>
        public string StrRatioDisplayFormat { get; set; }

        /// <summary>
        /// Gets or sets the number of decimal places used when displaYing cant gradient.
        /// </summary>
        /// <returns>The number of decimal places to display for cant gradient.</returns>
        public int CantGradientDecimalPlaces { get; set; }

        /// <summary>
        /// Gets or sets whether to output points for alignment tangent as a geometry output in a dynamic block.
        /// </summary>
        /// <returns>Boolean - True to output alignment tangent points as geometry else false.</returns>
        public bool ShowAlignmentTangentPoints { get; set; }

        /// <summary>
        /// Gets or sets whether to output points for profile tangents as a geometry output in a dynamic block.
        /// </summary>
        /// <returns>Boolean - True to output profile tangent points as geometry else false.</returns>
        public bool ShowProfileTangentPoints { get; set; }

        /// <summary>
        /// Gets or sets whether to output points for high and low profile tangent points as a geometry output in a dynamic block.
        /// </summary>
        /// <returns>Boolean - True to output high and low profile tangent points as geometry else false.</returns>
        public bool ShowProfileHighLowPoints { get; set; }

        /// <summary>
        /// Gets or sets whether to return point location evaluations at locations along an alignment based on the main alignment line interval (true) or whether to ignore the main interval and return properties at curve and spiral intervals only.
        /// </summary>
        /// <returns>Boolean - True to calculate values along an alignment based on the main alignment line interval (default) or false to ignore the main interval and return properties at curve and spiral intervals only.</returns>
        public bool UseAlignmentLineInterval { get; set; }

        /// <summary>
        /// Gets or sets whether to return point location evaluations at locations along an alignment based on the main alignment curve interval (true) or whether to ignore the main interval and return properties at line and spiral intervals only
        /// </summary>
        /// <returns>Boolean - True to calculate values along an alignment based on the main alignment curve interval (default) or false to ignore the main interval and return properties at line and spiral intervals only.</returns>
        public bool UseAlignmentCurveInterval { get; set; }

        /// <summary>
        /// Gets or sets whether to return point location evaluations at locations along an alignment based on the main alignment spiral interval (true) or whether to ignore the main interval and return properties at line and curve intervals only.
        /// </summary>
        /// <returns>Boolean - True to calculate values along an alignment based on the main alignment spiral interval (default) or false to ignore the main interval and return properties at line and curve intervals only.</returns>
        public bool UseAlignmentSpiralInterval { get; set; }

        /// <summary>
        /// Gets or sets whether to return point location evaluations at locations along an alignment based on the main profile curve interval.
        /// </summary>
        /// <returns>Boolean - True to calculate values along an alignment based on the main profile curve interval (#.#) or false to ignore the main interval and return null values.</returns>
        public bool UseProfileCurveInterval { get; set; }

        /// <summary>
        /// Gets or sets whether to calculate computed instance method variable values using interval values that are all decimal multiples of the alignment line, curve, and spiral interval length.
        /// </summary>
        /// <returns>True to calculate all computed alignment variable values using interval values that are all decimal multiples of the alignment line, curve, and spiral interval length, else false to calculate using the specified distance/elevation.</returns>
        public bool UseAlignmentIntervalLock { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling generic alignment tangent points.
        /// </summary>
        /// <returns>String - Alignment alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelGeneric { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a tangent-tangent alignment type.
        /// </summary>
        /// <returns>String - Tangent-Tangent alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelTanTan { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a tangent-curve alignment type.
        /// </summary>
        /// <returns>String - Tangent-Curve alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelTanCurve { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a curve-tangent alignment type.
        /// </summary>
        /// <returns>String - Curve-Tangent alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelCurveTan { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a compound curve alignment type.
        /// </summary>
        /// <returns>String - Compound Curve alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelCurveCompCurve { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a reverse curve alignment type.
        /// </summary>
        /// <returns>String - Reverse Curve alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelCurveRevCurve { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a tangent-spiral alignment type.
        /// </summary>
        /// <returns>String - Tangent-Spiral alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelTanSpiral { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a spiral-tangent alignment type.
        /// </summary>
        /// <returns>String - Spiral-Tangent alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelSpiralTan { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a curve-spiral alignment type.
        /// </summary>
        /// <returns>String - Curve-Spiral alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelCurveSpiral { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a spiral-curve alignment type.
        /// </summary>
        /// <returns>String - Spiral-Curve alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelSpiralCurve { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a compound spiral alignment type.
        /// </summary>
        /// <returns>String - Compound Spiral alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelSpiralCompSpiral { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a reverse spiral alignment type.
        /// </summary>
        /// <returns>String - Reverse Spiral alignment tangent test value.</returns>
        public string AlignmentTangentPointLabelSpiralRevSpiral { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the start point of an alignment.
        /// </summary>
        /// <returns>String - Alignment start point alignment tangent test value.</returns>
        public string AlignmentStartPointLabel { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the end point of an alignment.
        /// </summary>
        /// <returns>String - Alignment end point alignment tangent test value.</returns>
        public string AlignmentEndPointLabel { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the simple PI points of an alignment.
        /// </summary>
        /// <returns>String - Simple PI alignment tangent test value.</returns>
        public string AlignmentPIPointLabel { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the compound curve PI points of an alignment.
        /// </summary>
        /// <returns>String - Compound Curve PI alignment tangent test value.</returns>
        public string AlignmentCPIPointLabel { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the spiral PI points of an alignment.
        /// </summary>
        /// <returns>String - Spiral PI alignment tangent test value.</returns>
        public string AlignmentSPIPointLabel { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling generic profile tangent points.
        /// </summary>
        /// <returns>String - Profile tangent point test value.</returns>
        public string ProfileTangentPointLabelGeneric { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a tangent-tangent profile type.
        /// </summary>
        /// <returns>String - Tangent-Tangent profile tangent test value.</returns>
        public string ProfileTangentPointLabelTanTan { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a tangent-curve profile type.
        /// </summary>
        /// <returns>String - Tangent-Curve profile tangent test value.</returns>
        public string ProfileTangentPointLabelTanCurve { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a curve-tangent profile type.
        /// </summary>
        /// <returns>String - Curve-Tangent profile tangent test value.</returns>
        public string ProfileTangentPointLabelCurveTan { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a compound curve profile type.
        /// </summary>
        /// <returns>String - Compound Curve profile tangent test value.</returns>
        public string ProfileTangentPointLabelCurveCompCurve { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the tangent points of a reverse curve profile type.
        /// </summary>
        /// <returns>String - Reverse Curve profile tangent test value.</returns>
        public string ProfileTangentPointLabelCurveRevCurve { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the start point of a profile.
        /// </summary>
        /// <returns>String - Profile start point tangent test value.</returns>
        public string ProfileStartPointLabel { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the end point of a profile.
        /// </summary>
        /// <returns>String - Profile end point tangent test value.</returns>
        public string ProfileEndPointLabel { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the crest point of a profile.
        /// </summary>
        /// <returns>String - Profile crest point tangent test value.</returns>
        public string ProfileCrestPointLabel { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling the sag point of a profile.
        /// </summary>
        /// <returns>String - Profile sag point tangent test value.</returns>
        public string ProfileSagPointLabel { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling infinite alignment radii.
        /// </summary>
        /// <returns>String - Alignment infinite radius test value.</returns>
        public string AlignmentInfinityRadiusLabel { get; set; }

        /// <summary>
        /// Gets or sets a string value that is used for labelling infinite profile curve entity radii.
        /// </summary>
        /// <returns>String - Profile infinite radius test value.</returns>
        public string ProfileInfinityRadiusLabel { get; set; }

        /// <summary>
        /// Display text for alignment entity types. This and the following string properties are
        /// labels only, and they take no part in building the numeric formats.
        /// </summary>
        public string AlignmentEntityTypeArc { get; set; }

        public string AlignmentEntityTypeCurveCurveReverseCurve { get; set; }

        public string AlignmentEntityTypeCurveLineCurve { get; set; }

        public string AlignmentEntityTypeCurveReverseCurve { get; set; }

        public string AlignmentEntityTypeCurveSpiral { get; set; }

        public string AlignmentEntityTypeCurveSpiralSpiral { get; set; }

        public string AlignmentEntityTypeLine { get; set; }

        public string AlignmentEntityTypeLineSpiral { get; set; }

        public string AlignmentEntityTypeMultipleSegments { get; set; }

        public string AlignmentEntityTypeSpiral { get; set; }

        public string AlignmentEntityTypeSpiralCurve { get; set; }

        public string AlignmentEntityTypeSpiralCurveSpiral { get; set; }

        public string AlignmentEntityTypeSpiralCurveSpiralCurveSpiral { get; set; }

        public string AlignmentEntityTypeSpiralCurveSpiralSpiralCurveSpiral { get; set; }

        public string AlignmentEntityTypeSpiralLine { get; set; }

        public string AlignmentEntityTypeSpiralLineSpiral { get; set; }

        public string AlignmentEntityTypeSpiralSpiral { get; set; }

        public string AlignmentEntityTypeSpiralSpiralCurve { get; set; }

        public string AlignmentEntityTypeSpiralSpiralCurveSpiralSpiral { get; set; }

        public string AlignmentSubEntityTypeArc { get; set; }

        public string AlignmentSubEntityTypeLine { get; set; }

        public string AlignmentSubEntityTypeSpiral { get; set; }

        public string AlignmentSpiralCurveTypeInCurve { get; set; }

        public string AlignmentSpiralCurveTypeOutCurve { get; set; }

        public string AlignmentSuperelevationTransitionRegionIn { get; set; }

        public string AlignmentSuperelevationTransitionRegionOut { get; set; }

        public string SuperelevationStationTypeBeginAlignment { get; set; }

        public string SuperelevationStationTypeBeginFullCant { get; set; }

        public string SuperelevationStationTypeBeginFullSuper { get; set; }

        public string SuperelevationStationTypeBeginLevelRail { get; set; }

        public string SuperelevationStationTypeBeginNormalCrown { get; set; }

        public string SuperelevationStationTypeBeginNormalShoulder { get; set; }

        public string SuperelevationStationTypeBeginShoulderRollover { get; set; }

        public string SuperelevationStationTypeEndAlignment { get; set; }

        public string SuperelevationStationTypeEndFullCant { get; set; }

        public string SuperelevationStationTypeEndFullSuper { get; set; }

        public string SuperelevationStationTypeEndLevelRail { get; set; }

        public string SuperelevationStationTypeEndNormalCrown { get; set; }

        public string SuperelevationStationTypeEndNormalShoulder { get; set; }

        public string SuperelevationStationTypeEndShoulderRollover { get; set; }

        public string SuperelevationStationTypeLevelCrown { get; set; }

        public string SuperelevationStationTypeLowShoulderMatch { get; set; }

        public string SuperelevationStationTypeManual { get; set; }

        public string SuperelevationStationTypeReverseCrown { get; set; }

        public string SuperelevationStationTypeShoulderBreakOver { get; set; }

        public string SuperelevationStationTypeBeginCantCurve { get; set; }

        public string SuperelevationStationTypeEndCantCurve { get; set; }

        public string AlignmentCCRCConstraint_TransitionLengthRadius1Radius2Radius3 { get; set; }

        public string AlignmentArcConstraint_BestFitArc { get; set; }

        public string AlignmentArcConstraint_CenterPassThroughPoint { get; set; }

        public string AlignmentArcConstraint_CenterRadius { get; set; }

        public string AlignmentArcConstraint_PassThrough { get; set; }

        public string AlignmentArcConstraint_PassThroughDirection { get; set; }

        public string AlignmentArcConstraint_PassThroughHoldEnd { get; set; }

        public string AlignmentArcConstraint_PassThroughRadius { get; set; }

        public string AlignmentArcConstraint_Radius { get; set; }

        public string AlignmentArcConstraint_RadiusAndLength { get; set; }

        public string AlignmentArcConstraint_ThreePoints { get; set; }

        public string AlignmentCTCConstraint_RadiusRadiusLength { get; set; }

        public string AlignmentCRCConstraint_Radius1 { get; set; }

        public string AlignmentCRCConstraint_Radius2 { get; set; }

        public string AlignmentLineConstraint_BestFit { get; set; }

        public string AlignmentLineConstraint_Length { get; set; }

        public string AlignmentLineConstraint_NoConstraint { get; set; }

        public string AlignmentLineConstraint_ThroughPoint { get; set; }

        public string AlignmentLineConstraint_TwoPoints { get; set; }

        public string AlignmentMultipleSegmentsConstraint_KeyPoints { get; set; }

        public string AlignmentMultipleSegmentsConstraint_RadiiAndLengths { get; set; }

        public string AlignmentMultipleSegmentsConstraint_RatiosAndLengths { get; set; }

        public string AlignmentSpiralConstraint_StartPtAndDirRadiusLength { get; set; }

        public string AlignmentSpiralConstraint_StartPtAndDirStartAndEndRadiusLength { get; set; }

        public string AlignmentSCSConstraint_SpInAValSpOutAVal { get; set; }

        public string AlignmentSCSConstraint_SpInLenSpOutLen { get; set; }

        public string AlignmentSCSConstraint_Spiral1AValRadiusSpiral2AVal { get; set; }

        public string AlignmentSCSConstraint_SpiralAVal { get; set; }

        public string AlignmentSCSConstraint_SpiralAValRadius { get; set; }

        public string AlignmentSCSConstraint_SpiralAValRadiusArcLen { get; set; }

        public string AlignmentSCSConstraint_SpiralAValRadiusPassPt { get; set; }

        public string AlignmentSCSConstraint_SpiralInRadiusSpiralOut { get; set; }

        public string AlignmentSCSConstraint_SpiralLength { get; set; }

        public string AlignmentSCSConstraint_SpiralLenRadius { get; set; }

        public string AlignmentSCSConstraint_SpiralLenRadiusArcLen { get; set; }

        public string AlignmentSCSConstraint_SpiralLenRadiusPassPt { get; set; }

        public string AlignmentSCSConstraint_SpiralNoParameter { get; set; }

        public string AlignmentSCSCSConstraint_SpAValAndArc1Angle { get; set; }

        public string AlignmentSCSCSConstraint_SpAValAndArc1Length { get; set; }

        public string AlignmentSCSCSConstraint_SpAValAndArc1PassPt { get; set; }

        public string AlignmentSCSCSConstraint_SpAValAndArc2Angle { get; set; }

        public string AlignmentSCSCSConstraint_SpAValAndArc2Length { get; set; }

        public string AlignmentSCSCSConstraint_SpAValAndArc2PassPt { get; set; }

        public string AlignmentSCSCSConstraint_SpAValAndEndPoint { get; set; }

        public string AlignmentSCSCSConstraint_SpAValAndStartPoint { get; set; }

        public string AlignmentSCSCSConstraint_SpAValAndTanLenIn { get; set; }

        public string AlignmentSCSCSConstraint_SpAValAndTanLenOut { get; set; }

        public string AlignmentSCSCSConstraint_SpLenAndArc1Angle { get; set; }

        public string AlignmentSCSCSConstraint_SpLenAndArc1Length { get; set; }

        public string AlignmentSCSCSConstraint_SpLenAndArc1PassPt { get; set; }

        public string AlignmentSCSCSConstraint_SpLenAndArc2Angle { get; set; }

        public string AlignmentSCSCSConstraint_SpLenAndArc2Length { get; set; }

        public string AlignmentSCSCSConstraint_SpLenAndArc2PassPt { get; set; }

        public string AlignmentSCSCSConstraint_SpLenAndEndPoint { get; set; }

        public string AlignmentSCSCSConstraint_SpLenAndStartPoint { get; set; }

        public string AlignmentSCSCSConstraint_SpLenAndTanLenIn { get; set; }

        public string AlignmentSCSCSConstraint_SpLenAndTanLenOut { get; set; }

        public string AlignmentSCSSCSConstraint_SpAValAndArc1Angle { get; set; }

        public string AlignmentSCSSCSConstraint_SpAValAndArc1Length { get; set; }

        public string AlignmentSCSSCSConstraint_SpAValAndArc1PassPt { get; set; }

        public string AlignmentSCSSCSConstraint_SpAValAndArc2Angle { get; set; }

        public string AlignmentSCSSCSConstraint_SpAValAndArc2Length { get; set; }

        public string AlignmentSCSSCSConstraint_SpAValAndArc2PassPt { get; set; }

        public string AlignmentSCSSCSConstraint_SpAValAndEndPoint { get; set; }

        public string AlignmentSCSSCSConstraint_SpAValAndStartPoint { get; set; }

        public string AlignmentSCSSCSConstraint_SpLenAndArc1Angle { get; set; }

        public string AlignmentSCSSCSConstraint_SpLenAndArc1Length { get; set; }

        public string AlignmentSCSSCSConstraint_SpLenAndArc1PassPt { get; set; }

        public string AlignmentSCSSCSConstraint_SpLenAndArc2Angle { get; set; }

        public string AlignmentSCSSCSConstraint_SpLenAndArc2Length { get; set; }

        public string AlignmentSCSSCSConstraint_SpLenAndArc2PassPt { get; set; }

        public string AlignmentSCSSCSConstraint_SpLenAndEndPoint { get; set; }

        public string AlignmentSCSSCSConstraint_SpLenAndStartPoint { get; set; }

        public string AlignmentSTSConstraint_Spiral1AValSpiral2AVal { get; set; }

        public string AlignmentSTSConstraint_Spiral1LengthSpiral2Length { get; set; }

        public string AlignmentSTSConstraint_SpiralAValTangentLength { get; set; }

        public string AlignmentSTSConstraint_SpiralAValTangentPassPt { get; set; }

        public string AlignmentSTSConstraint_SpiralLengthTangentLength { get; set; }

        public string AlignmentSTSConstraint_SpiralLengthTangentPassPt { get; set; }

        public string AlignmentSTSConstraint_TangentLength { get; set; }

        public string AlignmentSSCSSConstraint_kSp1AValSp2AValPt1Pt2 { get; set; }

        public string AlignmentSSCSSConstraint_kSp1AValSp2AValRadiusPt { get; set; }

        public string AlignmentSSCSSConstraint_kSp1LenSp2LenPt1Pt2 { get; set; }

        public string AlignmentSSCSSConstraint_kSp1LenSp2LenRadiusPt { get; set; }

        public string AlignmentCantPivotType_LeftRail { get; set; }

        public string AlignmentCantPivotType_RightRail { get; set; }

        public string AlignmentCantPivotType_Centerline { get; set; }

        public string AlignmentSpiralTypeClothoid { get; set; }

        public string AlignmentSpiralTypeSineHalfWave { get; set; }

        public string AlignmentSpiralTypeJapaneseCubic { get; set; }

        public string AlignmentSpiralTypeBloss { get; set; }

        public string AlignmentSpiralTypeCubicParabola { get; set; }

        public string AlignmentSpiralTypeSinusoidal { get; set; }

        public string AlignmentSpiralTypeBiQuadratic { get; set; }

        public string AlignmentSpiralTypeOffsetClothoid { get; set; }

        public string AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent { get; set; }

        public string AlignmentSpiralTypeOffsetJapaneseCubic { get; set; }

        public string AlignmentSpiralTypeOffsetBloss { get; set; }

        public string AlignmentSpiralTypeOffsetCubicParabola { get; set; }

        public string AlignmentSpiralTypeOffsetSinusoidal { get; set; }

        public string AlignmentSpiralTypeOffsetBiQuadratic { get; set; }

        public string AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent2 { get; set; }

        public string AlignmentSpiralTypeOffsetInvalidSpiralType { get; set; }

        public string AlignmentEntityConstraintFixed { get; set; }

        public string AlignmentEntityConstraintFloatOnNext { get; set; }

        public string AlignmentEntityConstraintFloatOnPrev { get; set; }

        public string AlignmentEntityConstraintFree { get; set; }

        /// <summary>
        /// Display text for profile entity types, constraints and curve types. These are labels
        /// only, like the alignment labels above.
        /// </summary>
        public string ProfileEntityTypeCircular { get; set; }

        public string ProfileEntityTypeParabolaAsymmetric { get; set; }

        public string ProfileEntityTypeParabolaSymmetric { get; set; }

        public string ProfileEntityTypeTangent { get; set; }

        public string ProfileEntityConstraintFixed { get; set; }

        public string ProfileEntityConstraintFloatOnNext { get; set; }

        public string ProfileEntityConstraintFloatOnPrev { get; set; }

        public string ProfileEntityConstraintFree { get; set; }

        public string ProfileCurveTypeCrest { get; set; }

        public string ProfileCurveTypeSag { get; set; }

        public string ProfileEntityVerticalConstraintBestFit { get; set; }

        public string ProfileEntityVerticalConstraintCurveLength { get; set; }

        public string ProfileEntityVerticalConstraintHighLowPoints { get; set; }

        public string ProfileEntityVerticalConstraintKValue { get; set; }

        public string ProfileEntityVerticalConstraintNextSubEntEndAndPassPt { get; set; }

        public string ProfileEntityVerticalConstraintNextSubEntPassPtAndParameter { get; set; }

        public string ProfileEntityVerticalConstraintNextSubEntPassPtWithGrade { get; set; }

        public string ProfileEntityVerticalConstraintNoConstraints { get; set; }

        public string ProfileEntityVerticalConstraintPassThroughPt { get; set; }

        public string ProfileEntityVerticalConstraintPassThroughPt1 { get; set; }

        public string ProfileEntityVerticalConstraintPassThroughPt1AndPt2 { get; set; }

        public string ProfileEntityVerticalConstraintPassThroughPt2 { get; set; }

        public string ProfileEntityVerticalConstraintPreviousSubEntEndAndPassPt { get; set; }

        public string ProfileEntityVerticalConstraintPreviousSubEntPassPtAndParameter { get; set; }

        public string ProfileEntityVerticalConstraintPreviousSubEntPassPtWithGrade { get; set; }

        public string ProfileEntityVerticalConstraintRadius { get; set; }

        public string ProfileEntityVerticalConstraintThreePassPoints { get; set; }

        public string ProfileEntityVerticalConstraintTwoPassPointsAndGrade { get; set; }

        public string ProfileEntityVerticalConstraintTwoPassPointsAndParameter { get; set; }

        /// <summary>
        /// Each DataColumnCollection holds the column set shown for one kind of object. The
        /// property name gives the kind, and each collection is replaced as a whole through its
        /// setter.
        /// </summary>
        public DataColumnCollection AlignmentDataColumns { get; set; }

        public DataColumnCollection AlignmentStationDataColumns { get; set; }

        public DataColumnCollection AlignmentStationDataColumnsCenterline { get; set; }

        public DataColumnCollection AlignmentStationDataColumnsOffset { get; set; }

        public DataColumnCollection AlignmentStationDataColumnsCurbReturn { get; set; }

        public DataColumnCollection AlignmentStationDataColumnsUtility { get; set; }

        public DataColumnCollection AlignmentStationDataColumnsRail { get; set; }

        public DataColumnCollection AlignmentEntityDataColumns { get; set; }

        public DataColumnCollection AlignmentPiDataColumns { get; set; }

        public DataColumnCollection ProfileEntityDataColumns { get; set; }

        public DataColumnCollection ProfilePviDataColumns { get; set; }

        public DataColumnCollection SuperelevationStationDataColumns { get; set; }

        public DataColumnCollection CantCurveDataColumns { get; set; }

        public DataColumnCollection AssemblyDataColumns { get; set; }

        public DataColumnCollection SubassemblyDataColumns { get; set; }

        public DataColumnCollection SubassemblyParameterDataColumns { get; set; }

        public DataColumnCollection AssemblyCorridorReferenceDataColumns { get; set; }

        public DataColumnCollection BaseSubassemblyDataColumns { get; set; }

        public DataColumnCollection BaseSubassemblyParameterDataColumns { get; set; }

        public DataColumnCollection BaseSubassemblyCorridorReferenceDataColumns { get; set; }

        public DataColumnCollection CorridorDataColumns { get; set; }

        public DataColumnCollection CorridorRegionDataColumns { get; set; }

        public DataColumnCollection CorridorLineDataColumns { get; set; }

        public DataColumnCollection CorridorPointDataColumns { get; set; }

        public DataColumnCollection SurfaceDataColumns { get; set; }

        public DataColumnCollection SurfaceTriangleDataColumns { get; set; }

        public DataColumnCollection SurfaceCellDataColumns { get; set; }

        public DataColumnCollection PointGroupDataColumns { get; set; }

        public DataColumnCollection CogoPointDataColumns { get; set; }

        public DataColumnCollection SiteFeatureLineDataColumns { get; set; }

        public DataColumnCollection SiteFeatureLinePointDataColumns { get; set; }

        public DataColumnCollection ParcelDataColumns { get; set; }

        public DataColumnCollection ParcelSegmentDataColumns { get; set; }

        public DataColumnCollection CatchmentDataColumns { get; set; }

        public DataColumnCollection CatchmentFlowSegmentDataColumns { get; set; }

        public DataColumnCollection CatchmentBoundaryDataColumns { get; set; }

        public DataColumnCollection PipeNetworkDataColumns { get; set; }

        public DataColumnCollection StructureDataColumns { get; set; }

        public DataColumnCollection GravityPipeDataColumns { get; set; }

        public DataColumnCollection GravityPipeRunDataColumns { get; set; }

        /// <summary>
        /// Interval used with the gravity pipe run data columns. It is stored separately from
        /// PressurePipeRunInterval, so the two network kinds can be spaced differently.
        /// </summary>
        public double PipeNetworkRunInterval { get; set; }

        public DataColumnCollection PressureNetworkDataColumns { get; set; }

        public DataColumnCollection PressurePipeDataColumns { get; set; }

        public DataColumnCollection PressureFittingDataColumns { get; set; }

        public DataColumnCollection PressureAppurtenanceDataColumns { get; set; }

        public DataColumnCollection PressurePipeRunDataColumns { get; set; }

        /// <summary>
        /// Interval used with the pressure pipe run data columns. It is set independently of
        /// PipeNetworkRunInterval.
        /// </summary>
        public double PressurePipeRunInterval { get; set; }

        public DataColumnCollection SampleLineGroupDataColumns { get; set; }

        public DataColumnCollection SampleLineDataColumns { get; set; }

        public DataColumnCollection SampleLinePointDataColumns { get; set; }

        public DataColumnCollection PropertySetDefinitionDataColumns { get; set; }

        public DataColumnCollection PropertySetReferenceDataColumns { get; set; }

        public DataColumnCollection PropertySetDataColumns { get; set; }

        public DataColumnCollection BlockTableDataColumns { get; set; }

        public DataColumnCollection BlockReferenceDataColumns { get; set; }

        public DataColumnCollection BlockAttributeDataColumns { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Instances are created only within this assembly, and every new instance starts from the
        /// defaults set in initialize.
        /// </summary>
        internal LayoutStyle() {
            initialize();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Method that will initialize the LayoutStyle class instance values to pre-defined defaults.
        /// </summary>
        internal void ResetLayoutStyle() {
            // Resetting reruns the same initialize call the constructor uses, so a reset instance
            // and a newly built one begin from the same defaults.
            initialize();
        }

        /// <summary>
        /// Rebuilds every Str...DisplayFormat property from the current decimal-place properties.
        /// The formats are stored, not computed on read. After any DecimalPlaces property changes,
        /// this method must run again, or the old format strings stay in use.
        /// </summary>
        internal void InitializeStringFormats() {
            // Define formating method for world coordinate display values.
            string strWorld = new string('0', this.WorldDecimalPlaces);
            // Each decimal-place count becomes a run of '0' placeholders, one per place: 3 gives
            // "000". A negative count makes the string constructor throw
            // ArgumentOutOfRangeException, so every decimal-place property must be zero or more
            // before this method runs.
            string strSlope = new string('0', this.SlopeDecimalPlaces);
            string strStation = new string('0', this.StationDecimalPlaces);
            string strBearing = new string('0', this.BearingDecimalPlaces);
            string strElevation = new string('0', this.ElevationDecimalPlaces);
            string strCant = new string('0', this.CantDecimalPlaces);
            string strArea = new string('0', this.AreaDecimalPlaces);
            string strVolume = new string('0', this.VolumeDecimalPlaces);
            string strCantGradient = new string('0', this.CantGradientDecimalPlaces);
            string strSpeed = new string('0', this.SpeedDecimalPlaces);
            // Builds a three-section custom numeric format: positive;negative;zero. With
            // WorldDecimalPlaces = 3 it becomes "#0.000;-#0.000;0.000", so 1234.5 shows as
            // "1234.500" and -1234.5 as "-1234.500". The negative section must spell out its own
            // '-', because .NET adds no sign once a negative section is given. The zero section
            // also catches nonzero values that round to zero. For example, -0.0001 at three places
            // shows as "0.000" rather than "-0.000". These formats have no group separator, so
            // 1234567.891 shows as "1234567.891".
            string formatDefault = "#0." + "{0}" + ";-#0." + "{0}" + ";0." + "{0}";
            // World, rise:run slope, station, bearing, elevation, cant, area, volume, cant
            // gradient and speed all share the same plain layout. Only the number of decimal
            // places differs between them.
            this.StrWorldDisplayFormat = string.Format(formatDefault, strWorld);
            this.StrSlopeRunDisplayFormat = string.Format(formatDefault, strSlope);
            this.StrStationDisplayFormat = string.Format(formatDefault, strStation);
            this.StrBearingDisplayFormat = string.Format(formatDefault, strBearing);
            this.StrElevationDisplayFormat = string.Format(formatDefault, strElevation);
            this.StrCantDisplayFormat = string.Format(formatDefault, strCant);
            this.StrAreaDisplayFormat = string.Format(formatDefault, strArea);
            this.StrVolumeDisplayFormat = string.Format(formatDefault, strVolume);
            this.StrCantGradientDisplayFormat = string.Format(formatDefault, strCantGradient);
            // Speed uses the plain layout with SpeedDecimalPlaces. No unit symbol is added, and
            // SpeedType has no effect on the format string.
            this.StrSpeedDisplayFormat = string.Format(formatDefault, strSpeed);

            // Define formating method for slopes as a percentage
            string formatSlopePercent = "#,#0." + "{0}" + " {1}" + ";-#,#0." + "{0}" + " {1}" + ";0." + "{0}" + " {1}";
            // Percent and per-mille slopes reuse SlopeDecimalPlaces, the same count used for the
            // rise:run format. Changing that count changes all three slope displays together.
            this.StrSlopePercentDisplayFormat = string.Format(formatSlopePercent, strSlope, '%');
            // Cant-gradient percent and per-mille formats both follow CantGradientDecimalPlaces,
            // independent of the slope decimal places.
            this.StrCantGradientPercentDisplayFormat = string.Format(formatSlopePercent, strCantGradient, '%');
            this.StrSlopePerMilleDisplayFormat = string.Format(formatSlopePercent, strSlope, '‰');
            this.StrCantGradientPerMilleDisplayFormat = string.Format(formatSlopePercent, strCantGradient, '‰');

            // Define formating method for ratio units as a percentage.
            string formatRatioPercent = "#,#0" + " {0}" + ";-#,#0" + " {0}" + ";0" + " {0}";
            this.StrRatioDisplayFormat = string.Format(formatRatioPercent, '%');
        }
        #endregion
    }
}
