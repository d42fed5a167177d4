/*
 * Copies every editable setting of the layout style form back into the form's layoutStyle object,
 * so that the object holds what the user entered. The single method draws on several kinds of
 * control. Text codes come from list views by fixed item position. Precisions and intervals come
 * from numeric up-down controls and flags from check boxes. Enumerated choices come from radio
 * buttons and combo boxes. Each object category's content combo box and column-order list view are
 * handed to a per-category apply method. Decimal places and truncation length are written before
 * InitializeStringFormats runs, and a few fields are written only under a control condition, so
 * they can keep earlier values.
 */
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class LayoutStyleForm : Form
    {
   

        /// <summary>
        /// Writes into the existing layoutStyle object in place and returns nothing; the object
        /// must already exist, since every statement dereferences it. Because fields are
        /// overwritten rather than a fresh object built, any field guarded by a condition below
        /// keeps whatever value it held before the call. Statements run strictly in order, so an
        /// exception at any point, such as an index past the end of a list view, leaves every later
        /// field with its old value while earlier ones are already changed.
        /// </summary>
        private void getLayoutStyleFromForm()
        {
            // generic codes
            layoutStyle.GenericLabelBooleanYes = lvGenericCodes.Items[0].Text;
            // Item position is the only link between a list view row and the field it sets: row 0
            // of lvGenericCodes is the yes label, row 1 the no label, row 2 the none label, and so
            // on. Inserting, removing or reordering a row in the list shifts every later field by
            // one without any error, so the order in which the list is filled and these indices
            // must always change together.
            layoutStyle.GenericLabelBooleanNo = lvGenericCodes.Items[1].Text;
            layoutStyle.GenericLabelNone = lvGenericCodes.Items[2].Text;
            layoutStyle.GenericLabelNoName = lvGenericCodes.Items[3].Text;
            layoutStyle.GenericLabelHorizontal = lvGenericCodes.Items[4].Text;
            layoutStyle.GenericLabelVertical = lvGenericCodes.Items[5].Text;
            layoutStyle.GenericLabelTotals = lvGenericCodes.Items[6].Text;
            layoutStyle.GenericLabelErrorGettingValue = lvGenericCodes.Items[7].Text;
            layoutStyle.GenericLabelErrorNoProject = lvGenericCodes.Items[8].Text;
            layoutStyle.GenericLabelPropertyValueVaries = lvGenericCodes.Items[9].Text;
            // Index 10 is the last generic code read, so lvGenericCodes needs at least 11 items;
            // Items[10] on a shorter list throws ArgumentOutOfRangeException, and rows past index
            // 10 are ignored.
            layoutStyle.GenericLabelAll = lvGenericCodes.Items[10].Text;                    

            // numeric formats
            layoutStyle.WorldDecimalPlaces = (int)nmDecimalPlaces.Value;
            // NumericUpDown.Value is a decimal, and the explicit conversion to int drops any
            // fraction toward zero, so a control allowing fractional steps and showing 2.9 would
            // store 2. With whole-number steps the value passes through unchanged, bounded only by
            // each control's own Minimum and Maximum.
            layoutStyle.SlopeDecimalPlaces = (int)nmPercentPlaces.Value;
            layoutStyle.SpeedDecimalPlaces = (int)nmSpeedDecimalPlaces.Value;
            layoutStyle.StationDecimalPlaces = (int)nmStationPlaces.Value;
            layoutStyle.BearingDecimalPlaces = (int)nmBearingPlaces.Value;
            layoutStyle.ElevationDecimalPlaces = (int)nmElevationPlaces.Value;
            layoutStyle.CantDecimalPlaces = (int)nmCantPlaces.Value;
            layoutStyle.AreaDecimalPlaces = (int)nmAreaDecimalPlaces.Value;
            layoutStyle.VolumeDecimalPlaces = (int)nmVolumeDecimalPlaces.Value;
            layoutStyle.CantGradientDecimalPlaces = (int)nmCantGradientDecimalPlaces.Value;
            // This is the last value written before the call to InitializeStringFormats, so that
            // call runs with every precision and truncation value from this pass already stored on
            // layoutStyle. A precision assignment moved below the call would not be in place when
            // it runs, and would only be picked up on a later pass through this method.
            layoutStyle.DescriptionPropertyTruncationLength = (int)nmTruncateDesc.Value;
            // others custom formats
            layoutStyle.InitializeStringFormats();

            // The flag is stored first because the test that follows reads it back from
            // layoutStyle rather than from the check box; at that moment the two hold the same
            // value.
            layoutStyle.UseAlignmentIntervalLock = cbUseAlignmentIntervalLock.Checked;
            if (!layoutStyle.UseAlignmentIntervalLock)
            {
                // Reached only when the lock is off. When it is on, neither interval control is
                // read, so AlignmentIntervalCurve and AlignmentIntervalSpiral keep their earlier
                // values even if the user edited those boxes. For example, with the lock checked,
                // nmIntervalCurves showing 10 and a stored curve interval of 25, the stored value
                // stays 25.
                layoutStyle.AlignmentIntervalCurve = (double)nmIntervalCurves.Value;
                layoutStyle.AlignmentIntervalSpiral = (double)nmIntervalSpirals.Value;
            }            

            // The tangent interval is written whether or not the lock is on; only the curve and
            // spiral intervals depend on it. The decimal-to-double conversion keeps about 15
            // significant digits, far more than a numeric up-down normally displays.
            layoutStyle.AlignmentIntervalTangent = (double)nmIntervalTangents.Value;            
            // The profile curve interval is likewise written on every call and is not affected by
            // the alignment interval lock.
            layoutStyle.ProfileIntervalCurve = (double)nmProfileIntervalCurves.Value;

            // These flags are copied one for one from check boxes. Each Use...Interval flag is
            // stored independently of the interval values above, so an interval can be stored
            // while its use flag is off, and the other way round.
            layoutStyle.ShowAlignmentTangentPoints = cbShowAlignmentTangentPoints.Checked;
            layoutStyle.UseAlignmentLineInterval = cbUseLineInterval.Checked;
            layoutStyle.UseAlignmentCurveInterval = cbUseCurveInterval.Checked;
            layoutStyle.UseProfileCurveInterval = cbUseProfileCurveInterval.Checked;
            layoutStyle.UseAlignmentSpiralInterval = cbUseSpiralInterval.Checked;
            layoutStyle.ShowProfileTangentPoints = cbShowProfileTangentPoints.Checked;
            layoutStyle.ShowProfileHighLowPoints = cbShowProfileHighLowPoints.Checked;
            // Only two station formats are handled here, with no final else: if neither
            // rbFormattedStations nor rbRawStations is checked, AlignmentStationFormat is left as
            // it was instead of being set to a default.
            if (rbFormattedStations.Checked) 
            {
                layoutStyle.AlignmentStationFormat = CvxStationFormatting.FormattedByCivil3D;
            }
            else if (rbRawStations.Checked)
            {
                layoutStyle.AlignmentStationFormat = CvxStationFormatting.RawValues;
            }

            // Unlike the station format, the bearing choice ends in a plain else.
            // DegreesMinutesSeconds is therefore stored whenever neither the decimal-degrees nor
            // the grads button is checked, whether another button in the group is checked or none
            // is.
            if (rbDecDegrees.Checked)
            {
                layoutStyle.BearingDisplayType = CvxBearingDisplayType.DecimalDegrees;
            }
            else if (rbGrads.Checked)
            {
                layoutStyle.BearingDisplayType = CvxBearingDisplayType.Grads;
            }
            else
            {
                // Because this branch takes every remaining radio state, it is the value stored if
                // the group was never initialised to a checked button.
                layoutStyle.BearingDisplayType = CvxBearingDisplayType.DegreesMinutesSeconds;
            }

            // SelectedValue is an object, and each cast here unboxes it to the target enum. That
            // works when the combo box yields a boxed value of that enum or of its underlying
            // integral type. A null SelectedValue, as when nothing is selected, throws
            // NullReferenceException. A value of any other type, such as a string, throws
            // InvalidCastException. In both cases all fields after this point stay unwritten.
            layoutStyle.AzimuthFormat = (CvxAzimuthType)cbAzimuthType.SelectedValue;
            layoutStyle.SlopeType = (CvxSlopeType)cbSlopeType.SelectedValue;
            // The cant gradient reuses CvxSlopeType, so cbCantGradient has to supply values that
            // unbox to that enum, just as cbSlopeType does.
            layoutStyle.CantGradientType = (CvxSlopeType)cbCantGradient.SelectedValue;
            // The stations listing mode is a plain boolean taken straight from the check box; it
            // has no effect on the combo reads around it.
            layoutStyle.IsStationsListByAlignmentType = cbStationsMode.Checked;
            layoutStyle.SpeedType = (CvxSpeedType)cbSpeedType.SelectedValue;
            // The calculated stations filter has exactly two outcomes. AddToCalculatedStations is
            // chosen only when rbAddSampleLineStations is checked. Any other radio state,
            // including none checked, selects OverrideCalculatedStations.
            if (rbAddSampleLineStations.Checked)
            {
                layoutStyle.CalculatedStationsFilterType = CvxCalculatedStationsFilterType.AddToCalculatedStations;
            }
            else
            {
                layoutStyle.CalculatedStationsFilterType = CvxCalculatedStationsFilterType.OverrideCalculatedStations;
            }

            // alignment lists and codes
            applyAlignmentRelatedListViewSelections(cbAlignmentListContent, lvAlignmentColumnOrder);
            // alignment item codes
            layoutStyle.AlignmentSubEntityTypeLine = lvAlignmentCodes.Items[0].Text;
            // The apply call above gets the alignment content combo box and column-order list view
            // before the codes are read. lvAlignmentCodes is then read by position from index 0
            // through 168, so it needs at least 169 rows. Sub-entity types sit at 0 to 2 and
            // entity types at 3 to 21, followed by point labels, constraints, spiral types,
            // superelevation entries and per-geometry constraint names, in exactly this order.
            layoutStyle.AlignmentSubEntityTypeArc = lvAlignmentCodes.Items[1].Text;
            layoutStyle.AlignmentSubEntityTypeSpiral = lvAlignmentCodes.Items[2].Text;
            layoutStyle.AlignmentEntityTypeArc = lvAlignmentCodes.Items[3].Text;
            layoutStyle.AlignmentEntityTypeCurveCurveReverseCurve = lvAlignmentCodes.Items[4].Text;
            layoutStyle.AlignmentEntityTypeCurveLineCurve = lvAlignmentCodes.Items[5].Text;
            layoutStyle.AlignmentEntityTypeCurveReverseCurve = lvAlignmentCodes.Items[6].Text;
            layoutStyle.AlignmentEntityTypeCurveSpiral = lvAlignmentCodes.Items[7].Text;
            layoutStyle.AlignmentEntityTypeCurveSpiralSpiral = lvAlignmentCodes.Items[8].Text;
            layoutStyle.AlignmentEntityTypeLine = lvAlignmentCodes.Items[9].Text;
            layoutStyle.AlignmentEntityTypeLineSpiral = lvAlignmentCodes.Items[10].Text;
            layoutStyle.AlignmentEntityTypeMultipleSegments = lvAlignmentCodes.Items[11].Text;
            layoutStyle.AlignmentEntityTypeSpiral = lvAlignmentCodes.Items[12].Text;
            layoutStyle.AlignmentEntityTypeSpiralCurve = lvAlignmentCodes.Items[13].Text;
            layoutStyle.AlignmentEntityTypeSpiralCurveSpiral = lvAlignmentCodes.Items[14].Text;
            layoutStyle.AlignmentEntityTypeSpiralCurveSpiralCurveSpiral = lvAlignmentCodes.Items[15].Text;
            layoutStyle.AlignmentEntityTypeSpiralCurveSpiralSpiralCurveSpiral = lvAlignmentCodes.Items[16].Text;
            layoutStyle.AlignmentEntityTypeSpiralLine = lvAlignmentCodes.Items[17].Text;
            layoutStyle.AlignmentEntityTypeSpiralLineSpiral = lvAlignmentCodes.Items[18].Text;
            layoutStyle.AlignmentEntityTypeSpiralSpiral = lvAlignmentCodes.Items[19].Text;
            layoutStyle.AlignmentEntityTypeSpiralSpiralCurve = lvAlignmentCodes.Items[20].Text;
            layoutStyle.AlignmentEntityTypeSpiralSpiralCurveSpiralSpiral = lvAlignmentCodes.Items[21].Text;
            // Tangent point labels occupy indices 22 to 33, the generic label first and then one
            // per transition kind. Start, end, infinity-radius, PI, CPI and SPI labels follow at
            // 34 to 39.
            layoutStyle.AlignmentTangentPointLabelGeneric = lvAlignmentCodes.Items[22].Text;
            layoutStyle.AlignmentTangentPointLabelTanTan = lvAlignmentCodes.Items[23].Text;
            layoutStyle.AlignmentTangentPointLabelTanCurve = lvAlignmentCodes.Items[24].Text;
            layoutStyle.AlignmentTangentPointLabelCurveTan = lvAlignmentCodes.Items[25].Text;
            layoutStyle.AlignmentTangentPointLabelCurveCompCurve = lvAlignmentCodes.Items[26].Text;
            layoutStyle.AlignmentTangentPointLabelCurveRevCurve = lvAlignmentCodes.Items[27].Text;
            layoutStyle.AlignmentTangentPointLabelTanSpiral = lvAlignmentCodes.Items[28].Text;
            layoutStyle.AlignmentTangentPointLabelSpiralTan = lvAlignmentCodes.Items[29].Text;
            layoutStyle.AlignmentTangentPointLabelCurveSpiral = lvAlignmentCodes.Items[30].Text;
            layoutStyle.AlignmentTangentPointLabelSpiralCurve = lvAlignmentCodes.Items[31].Text;
            layoutStyle.AlignmentTangentPointLabelSpiralCompSpiral = lvAlignmentCodes.Items[32].Text;
            layoutStyle.AlignmentTangentPointLabelSpiralRevSpiral = lvAlignmentCodes.Items[33].Text;
            layoutStyle.AlignmentStartPointLabel = lvAlignmentCodes.Items[34].Text;
            layoutStyle.AlignmentEndPointLabel = lvAlignmentCodes.Items[35].Text;
            layoutStyle.AlignmentInfinityRadiusLabel = lvAlignmentCodes.Items[36].Text;
            layoutStyle.AlignmentPIPointLabel = lvAlignmentCodes.Items[37].Text;
            layoutStyle.AlignmentCPIPointLabel = lvAlignmentCodes.Items[38].Text;
            layoutStyle.AlignmentSPIPointLabel = lvAlignmentCodes.Items[39].Text;
            // Indices 40 to 43 hold the four entity constraint labels. The profile list repeats
            // the same four at its indices 15 to 18, but the two lists are read separately, so a
            // change in one never reaches the other.
            layoutStyle.AlignmentEntityConstraintFixed = lvAlignmentCodes.Items[40].Text;
            layoutStyle.AlignmentEntityConstraintFloatOnNext = lvAlignmentCodes.Items[41].Text;
            layoutStyle.AlignmentEntityConstraintFloatOnPrev = lvAlignmentCodes.Items[42].Text;
            layoutStyle.AlignmentEntityConstraintFree = lvAlignmentCodes.Items[43].Text;
            // Spiral type names run from 44 to 59: eight plain types, then the offset variants,
            // ending with the invalid-type label at 59. In and out curve labels follow at 60 and
            // 61.
            layoutStyle.AlignmentSpiralTypeClothoid = lvAlignmentCodes.Items[44].Text;
            layoutStyle.AlignmentSpiralTypeSineHalfWave = lvAlignmentCodes.Items[45].Text;
            layoutStyle.AlignmentSpiralTypeJapaneseCubic = lvAlignmentCodes.Items[46].Text;
            layoutStyle.AlignmentSpiralTypeBloss = lvAlignmentCodes.Items[47].Text;
            layoutStyle.AlignmentSpiralTypeCubicParabola = lvAlignmentCodes.Items[48].Text;
            layoutStyle.AlignmentSpiralTypeSinusoidal = lvAlignmentCodes.Items[49].Text;
            layoutStyle.AlignmentSpiralTypeBiQuadratic = lvAlignmentCodes.Items[50].Text;
            layoutStyle.AlignmentSpiralTypeOffsetClothoid = lvAlignmentCodes.Items[51].Text;
            layoutStyle.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent = lvAlignmentCodes.Items[52].Text;
            layoutStyle.AlignmentSpiralTypeOffsetJapaneseCubic = lvAlignmentCodes.Items[53].Text;
            layoutStyle.AlignmentSpiralTypeOffsetBloss = lvAlignmentCodes.Items[54].Text;
            layoutStyle.AlignmentSpiralTypeOffsetCubicParabola = lvAlignmentCodes.Items[55].Text;
            layoutStyle.AlignmentSpiralTypeOffsetSinusoidal = lvAlignmentCodes.Items[56].Text;
            layoutStyle.AlignmentSpiralTypeOffsetBiQuadratic = lvAlignmentCodes.Items[57].Text;
            layoutStyle.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent2 = lvAlignmentCodes.Items[58].Text;
            layoutStyle.AlignmentSpiralTypeOffsetInvalidSpiralType = lvAlignmentCodes.Items[59].Text;
            layoutStyle.AlignmentSpiralCurveTypeInCurve = lvAlignmentCodes.Items[60].Text;
            layoutStyle.AlignmentSpiralCurveTypeOutCurve = lvAlignmentCodes.Items[61].Text;
            // Superelevation transition regions sit at 62 and 63. Station types run from 64 to 84.
            // The begin and end cant curve entries come last, at 83 and 84, after the shoulder
            // break-over entry rather than beside the other begin and end types, so the list must
            // place them there too.
            layoutStyle.AlignmentSuperelevationTransitionRegionIn = lvAlignmentCodes.Items[62].Text;
            layoutStyle.AlignmentSuperelevationTransitionRegionOut = lvAlignmentCodes.Items[63].Text;
            layoutStyle.SuperelevationStationTypeBeginAlignment = lvAlignmentCodes.Items[64].Text;
            layoutStyle.SuperelevationStationTypeBeginFullCant = lvAlignmentCodes.Items[65].Text;
            layoutStyle.SuperelevationStationTypeBeginFullSuper = lvAlignmentCodes.Items[66].Text;
            layoutStyle.SuperelevationStationTypeBeginLevelRail = lvAlignmentCodes.Items[67].Text;
            layoutStyle.SuperelevationStationTypeBeginNormalCrown = lvAlignmentCodes.Items[68].Text;
            layoutStyle.SuperelevationStationTypeBeginNormalShoulder = lvAlignmentCodes.Items[69].Text;
            layoutStyle.SuperelevationStationTypeBeginShoulderRollover = lvAlignmentCodes.Items[70].Text;
            layoutStyle.SuperelevationStationTypeEndAlignment = lvAlignmentCodes.Items[71].Text;
            layoutStyle.SuperelevationStationTypeEndFullCant = lvAlignmentCodes.Items[72].Text;
            layoutStyle.SuperelevationStationTypeEndFullSuper = lvAlignmentCodes.Items[73].Text;
            layoutStyle.SuperelevationStationTypeEndLevelRail = lvAlignmentCodes.Items[74].Text;
            layoutStyle.SuperelevationStationTypeEndNormalCrown = lvAlignmentCodes.Items[75].Text;
            layoutStyle.SuperelevationStationTypeEndNormalShoulder = lvAlignmentCodes.Items[76].Text;
            layoutStyle.SuperelevationStationTypeEndShoulderRollover = lvAlignmentCodes.Items[77].Text;
            layoutStyle.SuperelevationStationTypeLevelCrown = lvAlignmentCodes.Items[78].Text;
            layoutStyle.SuperelevationStationTypeLowShoulderMatch = lvAlignmentCodes.Items[79].Text;
            layoutStyle.SuperelevationStationTypeManual = lvAlignmentCodes.Items[80].Text;
            layoutStyle.SuperelevationStationTypeReverseCrown = lvAlignmentCodes.Items[81].Text;
            layoutStyle.SuperelevationStationTypeShoulderBreakOver = lvAlignmentCodes.Items[82].Text;
            layoutStyle.SuperelevationStationTypeBeginCantCurve = lvAlignmentCodes.Items[83].Text;
            layoutStyle.SuperelevationStationTypeEndCantCurve = lvAlignmentCodes.Items[84].Text;
            // From index 85 to the end, rows are constraint names grouped by geometry, and the
            // size of each group is fixed by these indices. For example, the SCS group spans 109
            // to 121, thirteen rows. Adding a constraint to one group shifts every group after it.
            layoutStyle.AlignmentCCRCConstraint_TransitionLengthRadius1Radius2Radius3 = lvAlignmentCodes.Items[85].Text;
            layoutStyle.AlignmentArcConstraint_BestFitArc = lvAlignmentCodes.Items[86].Text;
            layoutStyle.AlignmentArcConstraint_CenterPassThroughPoint = lvAlignmentCodes.Items[87].Text;
            layoutStyle.AlignmentArcConstraint_CenterRadius = lvAlignmentCodes.Items[88].Text;
            layoutStyle.AlignmentArcConstraint_PassThrough = lvAlignmentCodes.Items[89].Text;
            layoutStyle.AlignmentArcConstraint_PassThroughDirection = lvAlignmentCodes.Items[90].Text;
            layoutStyle.AlignmentArcConstraint_PassThroughHoldEnd = lvAlignmentCodes.Items[91].Text;
            layoutStyle.AlignmentArcConstraint_PassThroughRadius = lvAlignmentCodes.Items[92].Text;
            layoutStyle.AlignmentArcConstraint_Radius = lvAlignmentCodes.Items[93].Text;
            layoutStyle.AlignmentArcConstraint_RadiusAndLength = lvAlignmentCodes.Items[94].Text;
            layoutStyle.AlignmentArcConstraint_ThreePoints = lvAlignmentCodes.Items[95].Text;
            layoutStyle.AlignmentCTCConstraint_RadiusRadiusLength = lvAlignmentCodes.Items[96].Text;
            layoutStyle.AlignmentCRCConstraint_Radius1 = lvAlignmentCodes.Items[97].Text;
            layoutStyle.AlignmentCRCConstraint_Radius2 = lvAlignmentCodes.Items[98].Text;
            layoutStyle.AlignmentLineConstraint_BestFit = lvAlignmentCodes.Items[99].Text;
            layoutStyle.AlignmentLineConstraint_Length = lvAlignmentCodes.Items[100].Text;
            layoutStyle.AlignmentLineConstraint_NoConstraint = lvAlignmentCodes.Items[101].Text;
            layoutStyle.AlignmentLineConstraint_ThroughPoint = lvAlignmentCodes.Items[102].Text;
            layoutStyle.AlignmentLineConstraint_TwoPoints = lvAlignmentCodes.Items[103].Text;
            layoutStyle.AlignmentMultipleSegmentsConstraint_KeyPoints = lvAlignmentCodes.Items[104].Text;
            layoutStyle.AlignmentMultipleSegmentsConstraint_RadiiAndLengths = lvAlignmentCodes.Items[105].Text;
            layoutStyle.AlignmentMultipleSegmentsConstraint_RatiosAndLengths = lvAlignmentCodes.Items[106].Text;
            layoutStyle.AlignmentSpiralConstraint_StartPtAndDirRadiusLength = lvAlignmentCodes.Items[107].Text;
            layoutStyle.AlignmentSpiralConstraint_StartPtAndDirStartAndEndRadiusLength = lvAlignmentCodes.Items[108].Text;
            layoutStyle.AlignmentSCSConstraint_SpInAValSpOutAVal = lvAlignmentCodes.Items[109].Text;
            layoutStyle.AlignmentSCSConstraint_SpInLenSpOutLen = lvAlignmentCodes.Items[110].Text;
            layoutStyle.AlignmentSCSConstraint_Spiral1AValRadiusSpiral2AVal = lvAlignmentCodes.Items[111].Text;
            layoutStyle.AlignmentSCSConstraint_SpiralAVal = lvAlignmentCodes.Items[112].Text;
            layoutStyle.AlignmentSCSConstraint_SpiralAValRadius = lvAlignmentCodes.Items[113].Text;
            layoutStyle.AlignmentSCSConstraint_SpiralAValRadiusArcLen = lvAlignmentCodes.Items[114].Text;
            layoutStyle.AlignmentSCSConstraint_SpiralAValRadiusPassPt = lvAlignmentCodes.Items[115].Text;
            layoutStyle.AlignmentSCSConstraint_SpiralInRadiusSpiralOut = lvAlignmentCodes.Items[116].Text;
            layoutStyle.AlignmentSCSConstraint_SpiralLength = lvAlignmentCodes.Items[117].Text;
            layoutStyle.AlignmentSCSConstraint_SpiralLenRadius = lvAlignmentCodes.Items[118].Text;
            layoutStyle.AlignmentSCSConstraint_SpiralLenRadiusArcLen = lvAlignmentCodes.Items[119].Text;
            layoutStyle.AlignmentSCSConstraint_SpiralLenRadiusPassPt = lvAlignmentCodes.Items[120].Text;
            layoutStyle.AlignmentSCSConstraint_SpiralNoParameter = lvAlignmentCodes.Items[121].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc1Angle = lvAlignmentCodes.Items[122].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc1Length = lvAlignmentCodes.Items[123].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc1PassPt = lvAlignmentCodes.Items[124].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc2Angle = lvAlignmentCodes.Items[125].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc2Length = lvAlignmentCodes.Items[126].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc2PassPt = lvAlignmentCodes.Items[127].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpAValAndEndPoint = lvAlignmentCodes.Items[128].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpAValAndStartPoint = lvAlignmentCodes.Items[129].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpAValAndTanLenIn = lvAlignmentCodes.Items[130].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpAValAndTanLenOut = lvAlignmentCodes.Items[131].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc1Angle = lvAlignmentCodes.Items[132].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc1Length = lvAlignmentCodes.Items[133].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc1PassPt = lvAlignmentCodes.Items[134].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc2Angle = lvAlignmentCodes.Items[135].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc2Length = lvAlignmentCodes.Items[136].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc2PassPt = lvAlignmentCodes.Items[137].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpLenAndEndPoint = lvAlignmentCodes.Items[138].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpLenAndStartPoint = lvAlignmentCodes.Items[139].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpLenAndTanLenIn = lvAlignmentCodes.Items[140].Text;
            layoutStyle.AlignmentSCSCSConstraint_SpLenAndTanLenOut = lvAlignmentCodes.Items[141].Text;
            // The SCSSCS group, 142 to 157, has sixteen entries. It lacks the tangent-length-in
            // and tangent-length-out entries that the SCSCS group just above has, so the two
            // groups are not row-for-row copies of each other.
            layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc1Angle = lvAlignmentCodes.Items[142].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc1Length = lvAlignmentCodes.Items[143].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc1PassPt = lvAlignmentCodes.Items[144].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc2Angle = lvAlignmentCodes.Items[145].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc2Length = lvAlignmentCodes.Items[146].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc2PassPt = lvAlignmentCodes.Items[147].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpAValAndEndPoint = lvAlignmentCodes.Items[148].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpAValAndStartPoint = lvAlignmentCodes.Items[149].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc1Angle = lvAlignmentCodes.Items[150].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc1Length = lvAlignmentCodes.Items[151].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc1PassPt = lvAlignmentCodes.Items[152].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc2Angle = lvAlignmentCodes.Items[153].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc2Length = lvAlignmentCodes.Items[154].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc2PassPt = lvAlignmentCodes.Items[155].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpLenAndEndPoint = lvAlignmentCodes.Items[156].Text;
            layoutStyle.AlignmentSCSSCSConstraint_SpLenAndStartPoint = lvAlignmentCodes.Items[157].Text;
            layoutStyle.AlignmentSTSConstraint_Spiral1AValSpiral2AVal = lvAlignmentCodes.Items[158].Text;
            layoutStyle.AlignmentSTSConstraint_Spiral1LengthSpiral2Length = lvAlignmentCodes.Items[159].Text;
            layoutStyle.AlignmentSTSConstraint_SpiralAValTangentLength = lvAlignmentCodes.Items[160].Text;
            layoutStyle.AlignmentSTSConstraint_SpiralAValTangentPassPt = lvAlignmentCodes.Items[161].Text;
            layoutStyle.AlignmentSTSConstraint_SpiralLengthTangentLength = lvAlignmentCodes.Items[162].Text;
            layoutStyle.AlignmentSTSConstraint_SpiralLengthTangentPassPt = lvAlignmentCodes.Items[163].Text;
            layoutStyle.AlignmentSTSConstraint_TangentLength = lvAlignmentCodes.Items[164].Text;
            layoutStyle.AlignmentSSCSSConstraint_kSp1AValSp2AValPt1Pt2 = lvAlignmentCodes.Items[165].Text;
            layoutStyle.AlignmentSSCSSConstraint_kSp1AValSp2AValRadiusPt = lvAlignmentCodes.Items[166].Text;
            layoutStyle.AlignmentSSCSSConstraint_kSp1LenSp2LenPt1Pt2 = lvAlignmentCodes.Items[167].Text;
            // Index 168 is the last alignment code read; any extra rows in lvAlignmentCodes beyond
            // it are ignored.
            layoutStyle.AlignmentSSCSSConstraint_kSp1LenSp2LenRadiusPt = lvAlignmentCodes.Items[168].Text;

            // cant pivot type codes            
            layoutStyle.AlignmentCantPivotType_LeftRail = lvCantCodes.Items[0].Text;
            // The cant pivot list is read at indices 0 to 2 only: left rail, right rail, then
            // centerline. It therefore needs at least three rows in that order.
            layoutStyle.AlignmentCantPivotType_RightRail = lvCantCodes.Items[1].Text;
            layoutStyle.AlignmentCantPivotType_Centerline = lvCantCodes.Items[2].Text;

            // profile item codes
            layoutStyle.ProfileEntityTypeTangent = lvProfileCodes.Items[0].Text;
            // lvProfileCodes is read from index 0 through 39, so it needs at least 40 rows in this
            // order. Entity types come first at 0 to 3, then crest and sag point labels at 4 and
            // 5, and the tangent point labels at 6 to 11.
            layoutStyle.ProfileEntityTypeCircular = lvProfileCodes.Items[1].Text;
            layoutStyle.ProfileEntityTypeParabolaSymmetric = lvProfileCodes.Items[2].Text;
            layoutStyle.ProfileEntityTypeParabolaAsymmetric = lvProfileCodes.Items[3].Text;
            layoutStyle.ProfileCrestPointLabel = lvProfileCodes.Items[4].Text;
            layoutStyle.ProfileSagPointLabel = lvProfileCodes.Items[5].Text;
            layoutStyle.ProfileTangentPointLabelGeneric = lvProfileCodes.Items[6].Text;
            layoutStyle.ProfileTangentPointLabelTanTan = lvProfileCodes.Items[7].Text;
            layoutStyle.ProfileTangentPointLabelTanCurve = lvProfileCodes.Items[8].Text;
            layoutStyle.ProfileTangentPointLabelCurveTan = lvProfileCodes.Items[9].Text;
            layoutStyle.ProfileTangentPointLabelCurveCompCurve = lvProfileCodes.Items[10].Text;
            layoutStyle.ProfileTangentPointLabelCurveRevCurve = lvProfileCodes.Items[11].Text;
            layoutStyle.ProfileStartPointLabel = lvProfileCodes.Items[12].Text;
            layoutStyle.ProfileEndPointLabel = lvProfileCodes.Items[13].Text;
            layoutStyle.ProfileInfinityRadiusLabel = lvProfileCodes.Items[14].Text;
            layoutStyle.ProfileEntityConstraintFixed = lvProfileCodes.Items[15].Text;
            layoutStyle.ProfileEntityConstraintFloatOnNext = lvProfileCodes.Items[16].Text;
            layoutStyle.ProfileEntityConstraintFloatOnPrev = lvProfileCodes.Items[17].Text;
            layoutStyle.ProfileEntityConstraintFree = lvProfileCodes.Items[18].Text;
            // The crest and sag curve type names at 19 and 20 are separate fields from the crest
            // and sag point labels at 4 and 5. Each pair can carry different text.
            layoutStyle.ProfileCurveTypeCrest = lvProfileCodes.Items[19].Text;
            layoutStyle.ProfileCurveTypeSag = lvProfileCodes.Items[20].Text;
            layoutStyle.ProfileEntityVerticalConstraintBestFit = lvProfileCodes.Items[21].Text;
            layoutStyle.ProfileEntityVerticalConstraintCurveLength = lvProfileCodes.Items[22].Text;
            layoutStyle.ProfileEntityVerticalConstraintHighLowPoints = lvProfileCodes.Items[23].Text;
            layoutStyle.ProfileEntityVerticalConstraintKValue = lvProfileCodes.Items[24].Text;
            layoutStyle.ProfileEntityVerticalConstraintNextSubEntEndAndPassPt = lvProfileCodes.Items[25].Text;
            layoutStyle.ProfileEntityVerticalConstraintNextSubEntPassPtAndParameter = lvProfileCodes.Items[26].Text;
            layoutStyle.ProfileEntityVerticalConstraintNextSubEntPassPtWithGrade = lvProfileCodes.Items[27].Text;
            layoutStyle.ProfileEntityVerticalConstraintNoConstraints = lvProfileCodes.Items[28].Text;
            layoutStyle.ProfileEntityVerticalConstraintPassThroughPt = lvProfileCodes.Items[29].Text;
            layoutStyle.ProfileEntityVerticalConstraintPassThroughPt1 = lvProfileCodes.Items[30].Text;
            layoutStyle.ProfileEntityVerticalConstraintPassThroughPt1AndPt2 = lvProfileCodes.Items[31].Text;
            layoutStyle.ProfileEntityVerticalConstraintPassThroughPt2 = lvProfileCodes.Items[32].Text;
            layoutStyle.ProfileEntityVerticalConstraintPreviousSubEntEndAndPassPt = lvProfileCodes.Items[33].Text;
            layoutStyle.ProfileEntityVerticalConstraintPreviousSubEntPassPtAndParameter = lvProfileCodes.Items[34].Text;
            layoutStyle.ProfileEntityVerticalConstraintPreviousSubEntPassPtWithGrade = lvProfileCodes.Items[35].Text;
            layoutStyle.ProfileEntityVerticalConstraintRadius = lvProfileCodes.Items[36].Text;
            layoutStyle.ProfileEntityVerticalConstraintThreePassPoints = lvProfileCodes.Items[37].Text;
            layoutStyle.ProfileEntityVerticalConstraintTwoPassPointsAndGrade = lvProfileCodes.Items[38].Text;
            // Index 39 is the last profile code; vertical constraint names fill 21 through 39.
            layoutStyle.ProfileEntityVerticalConstraintTwoPassPointsAndParameter = lvProfileCodes.Items[39].Text;

            // lists
            applyCorridorRelatedListViewSelections(cbCorridorListContent, lvCorridorColumnOrder);
            // Each apply call receives one category's content combo box and the list view holding
            // its column order. The calls do not depend on each other's results. They run after
            // all code fields, so an exception earlier in the method stops these list settings
            // from being applied.
            applySurfaceRelatedListViewSelections(cbSurfaceListContent, lvSurfaceColumnOrder);
            applyFeatureLineRelatedListViewSelections(cbFeatureLineListContent, lvFeatureLinesColumnOrder);
            // parcel lists
            applyParcelRelatedListViewSelections(cbParcelListContent, lvParcelsColumnOrder);
            // catchment lists
            applyCatchmentRelatedListViewSelections(cbCatchmentListContent, lvCatchmentsColumnOrder);

            // pipe network lists and codes                        
            applyNetworkRelatedListViewSelections(cbNetworkListContent, lvNetworkColumnOrder);
            // The gravity pipe network run interval is written after its list settings. It comes
            // from its own control and is not tied to the interval lock or the alignment
            // intervals.
            layoutStyle.PipeNetworkRunInterval = (double)nmPipeRunInterval.Value;

            // pressure lists and codes                        
            applyPressureRelatedListViewSelections(cbPressureListContent, lvPressureColumnOrder);            
            // The pressure pipe run interval is kept separately from the gravity network value,
            // each read from its own numeric control through the same decimal-to-double
            // conversion.
            layoutStyle.PressurePipeRunInterval = (double)nmPressurePipeRunInterval.Value;

            // point group lists
            applyPointGroupRelatedListViewSelections(cbPointGroupListContent, lvPointGroupColumnOrder);
            // sample line group lists
            applySampleLineGroupRelatedListViewSelections(cbSampleLineGroupListContent, lvSampleLineGroupColumnOrder);

            // prop set def lists
            applyPropSetDefRelatedListViewSelections(cbPropSetDefListContent, lvPropSetDefColumnOrder);


            // blocks
            applyBlockRelatedListViewSelections(cbBlockListContent, lvBlockTableColumnChooser);
            // assemblies
            applyAssemblyRelatedListViewSelections(cbAssemblyListContent, lvAssemblyColumnOrder);
            // baseSubassemblies
            applyBaseSubassemblyRelatedListViewSelections(cbBaseSubassemblyListContent, lvBaseSubassemblyColumnOrder);

        }
    }
}
