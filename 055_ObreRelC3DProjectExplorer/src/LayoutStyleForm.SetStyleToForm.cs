/*
 * Copies the values of a layout style object into the controls of the layout style dialog, so the
 * dialog opens showing that style. It fills numeric boxes, check boxes, radio groups and
 * value-bound combo boxes from `layoutStyle`. It also restores the column-chooser combo boxes from
 * indexes stored in form fields. Last, it fills four code list views, each from an array of the
 * style's current code strings and a matching array of default captions built from
 * `defaultOptions`. Two steps must stay in order: the interval-lock check box is set with its
 * change handler detached, and the column choosers are cleared before the alignment chooser is
 * repopulated and the others are restored.
 */
using System.Data;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer;

/// <summary>
/// Class to create a Layout Style Form.
/// </summary>
/// <regioninclude>false</regioninclude>
internal partial class LayoutStyleForm : Form
{
    /// <summary>
    /// Reads `layoutStyle`, `defaultOptions` and the stored column-chooser index fields, and writes
    /// only to controls and to the lock box's handler subscription. None of the statements here
    /// write back to `layoutStyle` or `defaultOptions`. Both objects must be non-null before this
    /// runs, or the first dereference throws a NullReferenceException and nothing after it is
    /// loaded. Any statement that throws part way through, such as an out-of-range assignment,
    /// leaves the controls after it showing whatever they held before.
    /// </summary>
    private void setLayoutStyleToForm()
    {
        //Run Intervals
        nmPipeRunInterval.Value = (decimal)layoutStyle.PipeNetworkRunInterval;
        // The pressure pipe run interval is held separately from the pipe network interval and
        // loads into its own box with the same cast.
        nmPressurePipeRunInterval.Value = (decimal)layoutStyle.PressurePipeRunInterval;


        // The places counts go straight into `Value` through implicit conversion. For a
        // NumericUpDown, each must still fall inside the control's Minimum..Maximum, or the
        // assignment throws and every later control keeps its old value.
        nmDecimalPlaces.Value = layoutStyle.WorldDecimalPlaces;
        // The control and property names differ here: `nmPercentPlaces` is the box that shows the
        // style's slope decimal places.
        nmPercentPlaces.Value = layoutStyle.SlopeDecimalPlaces;
        nmSpeedDecimalPlaces.Value = layoutStyle.SpeedDecimalPlaces;
        // The station places value is always loaded, even though the station-format branch below
        // may disable this box. When formatted stations are chosen, the value is kept but cannot
        // be edited.
        nmStationPlaces.Value = layoutStyle.StationDecimalPlaces;
        nmBearingPlaces.Value = layoutStyle.BearingDecimalPlaces;
        nmElevationPlaces.Value = layoutStyle.ElevationDecimalPlaces;
        nmCantPlaces.Value = layoutStyle.CantDecimalPlaces;
        nmAreaDecimalPlaces.Value = layoutStyle.AreaDecimalPlaces;
        nmVolumeDecimalPlaces.Value = layoutStyle.VolumeDecimalPlaces;
        nmCantGradientDecimalPlaces.Value = layoutStyle.CantGradientDecimalPlaces;

        // Loads the description truncation length into its box by the same implicit conversion as
        // the places counts.
        nmTruncateDesc.Value = layoutStyle.DescriptionPropertyTruncationLength;

        // These check boxes keep whatever CheckedChanged handlers are attached to them. Setting
        // `Checked` to a different value raises the event, so any such handler runs during this
        // load. Only the interval-lock box below is shielded from that.
        cbShowAlignmentTangentPoints.Checked = layoutStyle.ShowAlignmentTangentPoints;
        cbShowProfileTangentPoints.Checked = layoutStyle.ShowProfileTangentPoints;
        cbShowProfileHighLowPoints.Checked = layoutStyle.ShowProfileHighLowPoints;
        cbUseLineInterval.Checked = layoutStyle.UseAlignmentLineInterval;
        cbUseCurveInterval.Checked = layoutStyle.UseAlignmentCurveInterval;
        cbUseSpiralInterval.Checked = layoutStyle.UseAlignmentSpiralInterval;
        cbUseProfileCurveInterval.Checked = layoutStyle.UseProfileCurveInterval;
        // Detaching `cbUseAlignmentIntervalLock_CheckedChanged` keeps that handler from running
        // while the stored lock state is loaded. CheckedChanged fires only when `Checked` actually
        // changes, so without this the handler would run on some loads and not on others,
        // depending on the box's previous state. Removing a handler that is not attached does
        // nothing, so this line is harmless on the first load.
        cbUseAlignmentIntervalLock.CheckedChanged -= cbUseAlignmentIntervalLock_CheckedChanged;
        // Sets the lock box to the stored state while no handler of this form is listening on it.
        cbUseAlignmentIntervalLock.Checked = layoutStyle.UseAlignmentIntervalLock;
        // Reattaches the handler, so later user clicks on the lock box are handled again. Any
        // early return or exception between the detach and this line would leave the box without
        // its handler.
        cbUseAlignmentIntervalLock.CheckedChanged += cbUseAlignmentIntervalLock_CheckedChanged;
        // Sets the lock box's image from `imageList16` after its `Checked` state is final, so the
        // call sees the loaded state. The two numbers are passed as they stand.
        CvxUtilities.SetCheckBoxLockImage(cbUseAlignmentIntervalLock, imageList16, 12, 11);
        // The tangent interval is placed in its box before the lock-status call below, so that
        // call runs with the loaded tangent value already in the control.
        nmIntervalTangents.Value = (decimal)layoutStyle.AlignmentIntervalTangent;
        // Passes the lock flag read from the style itself rather than from the check box. Because
        // the change handler was detached above, this explicit call is how the loaded lock state
        // reaches the curve and spiral interval controls.
        updateAlignmentCurveAndSpiralIntervalsByLockStatus(layoutStyle.UseAlignmentIntervalLock);
        // The profile curve interval is loaded after the lock-status call and uses the same
        // decimal cast as the other interval boxes.
        nmProfileIntervalCurves.Value = (decimal)layoutStyle.ProfileIntervalCurve;

        // Only two station formats are handled. For any other value, neither branch runs, so both
        // radio buttons and the enabled state of the places box and its label stay as they were
        // before this call.
        if (layoutStyle.AlignmentStationFormat == CvxStationFormatting.FormattedByCivil3D)
        {
            // With stations formatted by the host application, the station decimal places box and
            // its label are disabled. The places value is not used for display in that mode but
            // stays loaded from above.
            rbFormattedStations.Checked = true;
            nmStationPlaces.Enabled = false;
            lbStationPlaces.Enabled = false;
        }
        else if (layoutStyle.AlignmentStationFormat == CvxStationFormatting.RawValues)
        {
            // With raw station values, the decimal places apply, so the box and its label are
            // enabled again. This matters when the dialog is reloaded after the formatted mode had
            // disabled them.
            rbRawStations.Checked = true;
            nmStationPlaces.Enabled = true;
            lbStationPlaces.Enabled = true;
        }

        // Exactly one bearing radio button is checked for every value of the display type.
        switch (layoutStyle.BearingDisplayType)
        {
            // `default` shares this case, so any display type not listed below, including a value
            // outside the enum's named members, shows as degrees-minutes-seconds.
            case CvxBearingDisplayType.DegreesMinutesSeconds:
            default:
                rbDegMinSecs.Checked = true;
                break;

            // Decimal degrees selects its own radio button, and the switch ends there.
            case CvxBearingDisplayType.DecimalDegrees:
                rbDecDegrees.Checked = true;
                break;

            // Grads selects its own radio button.
            case CvxBearingDisplayType.Grads:
                rbGrads.Checked = true;
                break;
        }
        // Each enum is cast to int before assignment, so the boxed value is an int. Matching
        // `SelectedValue` uses the items' value equality, and a boxed enum would not equal a boxed
        // int item value. The combo boxes must already have their data source and value member set
        // for the selection to take effect.
        cbAzimuthType.SelectedValue = (int)layoutStyle.AzimuthFormat;
        cbSlopeType.SelectedValue = (int)layoutStyle.SlopeType;
        cbCantGradient.SelectedValue = (int)layoutStyle.CantGradientType;

        // Loads the stations-mode flag. The same flag is passed to the alignment column-chooser
        // repopulation below, so the box and the chooser agree on the mode even if a handler on
        // this box runs when its state changes.
        cbStationsMode.Checked = layoutStyle.IsStationsListByAlignmentType;

        // The speed type uses the same int cast as the azimuth, slope and cant gradient boxes
        // above.
        cbSpeedType.SelectedValue = (int)layoutStyle.SpeedType;

        // Only `AddToCalculatedStations` selects the add option. Every other filter value,
        // including one outside the named members, falls to the else branch.
        if (layoutStyle.CalculatedStationsFilterType == CvxCalculatedStationsFilterType.AddToCalculatedStations)
        {
            rbAddSampleLineStations.Checked = true;
        }
        else
        {
            // Any filter type other than adding to calculated stations shows sample line stations
            // only.
            rbShowSampleLineStationsOnly.Checked = true;
        }

        ////// Column chooser ////////
        // initialize the comboboxes to say "nothing selected"
        cbAlignmentListContent.SelectedIndex = -1;
        // Clearing every chooser first means that restoring a stored index of zero or more is
        // always a real change from -1. Each SelectedIndexChanged handler attached to these boxes
        // therefore runs for the restored value, even when the stored index equals the one shown
        // before the reset. Setting -1 itself is always in range and only clears the selection.
        cbSurfaceListContent.SelectedIndex = -1;
        cbCorridorListContent.SelectedIndex = -1;
        cbPointGroupListContent.SelectedIndex = -1;
        cbNetworkListContent.SelectedIndex = -1;
        cbPressureListContent.SelectedIndex = -1;
        cbParcelListContent.SelectedIndex = -1;
        cbFeatureLineListContent.SelectedIndex = -1;
        cbCatchmentListContent.SelectedIndex = -1;
        cbSampleLineGroupListContent.SelectedIndex = -1;
        cbPropSetDefListContent.SelectedIndex = -1;
        cbAssemblyListContent.SelectedIndex = -1;
        cbBaseSubassemblyListContent.SelectedIndex = -1;
        cbBlockListContent.SelectedIndex = -1;

        // then get the Alignment items but no selection (because they are invalidated if Stations mode was changed)
        RepopulateAlignmentsColumnChooserComboBox(layoutStyle.IsStationsListByAlignmentType);

        // finally populate the rest
        cbSurfaceListContent.SelectedIndex = cbSurfaceListContentSelectedIndex;
        // The restored indexes come from form fields, not from `layoutStyle`. Each must lie
        // between -1 and the box's item count minus one, or a ComboBox throws
        // ArgumentOutOfRangeException and stops the remaining restores and the code list loading.
        // The alignment chooser is not restored from a field here; after the reset its selection
        // depends only on the repopulation call above.
        cbCorridorListContent.SelectedIndex = cbCorridorListContentSelectedIndex;
        cbPointGroupListContent.SelectedIndex = cbPointGroupListContentSelectedIndex;
        cbNetworkListContent.SelectedIndex = cbNetworkListContentSelectedIndex;
        cbPressureListContent.SelectedIndex = cbPressureListContentSelectedIndex;
        // The feature line and parcel boxes are restored in a different order than they were
        // cleared. Each box is set independently, so the order within this block has no effect on
        // the values.
        cbFeatureLineListContent.SelectedIndex = cbFeatureLineListContentSelectedIndex;
        cbParcelListContent.SelectedIndex = cbParcelListContentSelectedIndex;
        cbCatchmentListContent.SelectedIndex = cbCatchmentListContentSelectedIndex;
        cbSampleLineGroupListContent.SelectedIndex = cbSampleLineGroupListContentSelectedIndex;
        cbPropSetDefListContent.SelectedIndex = cbPropSetDefListContentSelectedIndex;
        cbAssemblyListContent.SelectedIndex = cbAssemblyListContentSelectedIndex;
        cbBaseSubassemblyListContent.SelectedIndex = cbBaseSubassemblyListContentSelectedIndex;
        cbBlockListContent.SelectedIndex = cbBlockListContentSelectedIndex;

        // Holds the style's current alignment code strings in a fixed order. Index i here pairs
        // with index i in `defaultText` below, and both arrays are handed to the same list view,
        // so an entry added, removed or moved in one must be matched at the same position in the
        // other. Entries can be null; a string array accepts that, and this method passes them on
        // unchanged.
        var codesText = new string[]
        {
            //Alignment Point and Entity codes
            layoutStyle.AlignmentSubEntityTypeLine,
            layoutStyle.AlignmentSubEntityTypeArc,
            layoutStyle.AlignmentSubEntityTypeSpiral,
            layoutStyle.AlignmentEntityTypeArc,
                layoutStyle.AlignmentEntityTypeCurveCurveReverseCurve,
                layoutStyle.AlignmentEntityTypeCurveLineCurve,
                layoutStyle.AlignmentEntityTypeCurveReverseCurve,
                layoutStyle.AlignmentEntityTypeCurveSpiral,
                layoutStyle.AlignmentEntityTypeCurveSpiralSpiral,
                layoutStyle.AlignmentEntityTypeLine,
                layoutStyle.AlignmentEntityTypeLineSpiral,
                layoutStyle.AlignmentEntityTypeMultipleSegments,
                layoutStyle.AlignmentEntityTypeSpiral,
                layoutStyle.AlignmentEntityTypeSpiralCurve,
                layoutStyle.AlignmentEntityTypeSpiralCurveSpiral,
                layoutStyle.AlignmentEntityTypeSpiralCurveSpiralCurveSpiral,
                layoutStyle.AlignmentEntityTypeSpiralCurveSpiralSpiralCurveSpiral,
                layoutStyle.AlignmentEntityTypeSpiralLine,
                layoutStyle.AlignmentEntityTypeSpiralLineSpiral,
                layoutStyle.AlignmentEntityTypeSpiralSpiral,
                layoutStyle.AlignmentEntityTypeSpiralSpiralCurve,
                layoutStyle.AlignmentEntityTypeSpiralSpiralCurveSpiralSpiral,
                layoutStyle.AlignmentTangentPointLabelGeneric,
                layoutStyle.AlignmentTangentPointLabelTanTan,
                layoutStyle.AlignmentTangentPointLabelTanCurve,
                layoutStyle.AlignmentTangentPointLabelCurveTan,
                layoutStyle.AlignmentTangentPointLabelCurveCompCurve,
                layoutStyle.AlignmentTangentPointLabelCurveRevCurve,
                layoutStyle.AlignmentTangentPointLabelTanSpiral,
                layoutStyle.AlignmentTangentPointLabelSpiralTan,
                layoutStyle.AlignmentTangentPointLabelCurveSpiral,
                layoutStyle.AlignmentTangentPointLabelSpiralCurve,
                layoutStyle.AlignmentTangentPointLabelSpiralCompSpiral,
                layoutStyle.AlignmentTangentPointLabelSpiralRevSpiral,
                layoutStyle.AlignmentStartPointLabel,
                layoutStyle.AlignmentEndPointLabel,
                layoutStyle.AlignmentInfinityRadiusLabel,
                layoutStyle.AlignmentPIPointLabel,
                layoutStyle.AlignmentCPIPointLabel,
                layoutStyle.AlignmentSPIPointLabel,
                layoutStyle.AlignmentEntityConstraintFixed,
                layoutStyle.AlignmentEntityConstraintFloatOnNext,
                layoutStyle.AlignmentEntityConstraintFloatOnPrev,
                layoutStyle.AlignmentEntityConstraintFree,
                layoutStyle.AlignmentSpiralTypeClothoid,
                layoutStyle.AlignmentSpiralTypeSineHalfWave,
                layoutStyle.AlignmentSpiralTypeJapaneseCubic,
                layoutStyle.AlignmentSpiralTypeBloss,
                layoutStyle.AlignmentSpiralTypeCubicParabola,
                layoutStyle.AlignmentSpiralTypeSinusoidal,
                layoutStyle.AlignmentSpiralTypeBiQuadratic,
                layoutStyle.AlignmentSpiralTypeOffsetClothoid,
                layoutStyle.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent,
                layoutStyle.AlignmentSpiralTypeOffsetJapaneseCubic,
                layoutStyle.AlignmentSpiralTypeOffsetBloss,
                layoutStyle.AlignmentSpiralTypeOffsetCubicParabola,
                layoutStyle.AlignmentSpiralTypeOffsetSinusoidal,
                layoutStyle.AlignmentSpiralTypeOffsetBiQuadratic,
                layoutStyle.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent2,
                layoutStyle.AlignmentSpiralTypeOffsetInvalidSpiralType,
                layoutStyle.AlignmentSpiralCurveTypeInCurve,
                layoutStyle.AlignmentSpiralCurveTypeOutCurve,
                layoutStyle.AlignmentSuperelevationTransitionRegionIn,
                layoutStyle.AlignmentSuperelevationTransitionRegionOut,
                layoutStyle.SuperelevationStationTypeBeginAlignment,
                layoutStyle.SuperelevationStationTypeBeginFullCant,
                layoutStyle.SuperelevationStationTypeBeginFullSuper,
                layoutStyle.SuperelevationStationTypeBeginLevelRail,
                layoutStyle.SuperelevationStationTypeBeginNormalCrown,
                layoutStyle.SuperelevationStationTypeBeginNormalShoulder,
                layoutStyle.SuperelevationStationTypeBeginShoulderRollover,
                layoutStyle.SuperelevationStationTypeEndAlignment,
                layoutStyle.SuperelevationStationTypeEndFullCant,
                layoutStyle.SuperelevationStationTypeEndFullSuper,
                layoutStyle.SuperelevationStationTypeEndLevelRail,
                layoutStyle.SuperelevationStationTypeEndNormalCrown,
                layoutStyle.SuperelevationStationTypeEndNormalShoulder,
                layoutStyle.SuperelevationStationTypeEndShoulderRollover,
                layoutStyle.SuperelevationStationTypeLevelCrown,
                layoutStyle.SuperelevationStationTypeLowShoulderMatch,
                layoutStyle.SuperelevationStationTypeManual,
                layoutStyle.SuperelevationStationTypeReverseCrown,
                layoutStyle.SuperelevationStationTypeShoulderBreakOver,
                layoutStyle.SuperelevationStationTypeBeginCantCurve,
                layoutStyle.SuperelevationStationTypeEndCantCurve,
                layoutStyle.AlignmentCCRCConstraint_TransitionLengthRadius1Radius2Radius3,
                layoutStyle.AlignmentArcConstraint_BestFitArc,
                layoutStyle.AlignmentArcConstraint_CenterPassThroughPoint,
                layoutStyle.AlignmentArcConstraint_CenterRadius,
                layoutStyle.AlignmentArcConstraint_PassThrough,
                layoutStyle.AlignmentArcConstraint_PassThroughDirection,
                layoutStyle.AlignmentArcConstraint_PassThroughHoldEnd,
                layoutStyle.AlignmentArcConstraint_PassThroughRadius,
                layoutStyle.AlignmentArcConstraint_Radius,
                layoutStyle.AlignmentArcConstraint_RadiusAndLength,
                layoutStyle.AlignmentArcConstraint_ThreePoints,
                layoutStyle.AlignmentCTCConstraint_RadiusRadiusLength,
                layoutStyle.AlignmentCRCConstraint_Radius1,
                layoutStyle.AlignmentCRCConstraint_Radius2,
                layoutStyle.AlignmentLineConstraint_BestFit,
                layoutStyle.AlignmentLineConstraint_Length,
                layoutStyle.AlignmentLineConstraint_NoConstraint,
                layoutStyle.AlignmentLineConstraint_ThroughPoint,
                layoutStyle.AlignmentLineConstraint_TwoPoints,
                layoutStyle.AlignmentMultipleSegmentsConstraint_KeyPoints,
                layoutStyle.AlignmentMultipleSegmentsConstraint_RadiiAndLengths,
                layoutStyle.AlignmentMultipleSegmentsConstraint_RatiosAndLengths,
                layoutStyle.AlignmentSpiralConstraint_StartPtAndDirRadiusLength,
                layoutStyle.AlignmentSpiralConstraint_StartPtAndDirStartAndEndRadiusLength,
                layoutStyle.AlignmentSCSConstraint_SpInAValSpOutAVal,
                layoutStyle.AlignmentSCSConstraint_SpInLenSpOutLen,
                layoutStyle.AlignmentSCSConstraint_Spiral1AValRadiusSpiral2AVal,
                layoutStyle.AlignmentSCSConstraint_SpiralAVal,
                layoutStyle.AlignmentSCSConstraint_SpiralAValRadius,
                layoutStyle.AlignmentSCSConstraint_SpiralAValRadiusArcLen,
                layoutStyle.AlignmentSCSConstraint_SpiralAValRadiusPassPt,
                layoutStyle.AlignmentSCSConstraint_SpiralInRadiusSpiralOut,
                layoutStyle.AlignmentSCSConstraint_SpiralLength,
                layoutStyle.AlignmentSCSConstraint_SpiralLenRadius,
                layoutStyle.AlignmentSCSConstraint_SpiralLenRadiusArcLen,
                layoutStyle.AlignmentSCSConstraint_SpiralLenRadiusPassPt,
                layoutStyle.AlignmentSCSConstraint_SpiralNoParameter,
                layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc1Angle,
                layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc1Length,
                layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc1PassPt,
                layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc2Angle,
                layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc2Length,
                layoutStyle.AlignmentSCSCSConstraint_SpAValAndArc2PassPt,
                layoutStyle.AlignmentSCSCSConstraint_SpAValAndEndPoint,
                layoutStyle.AlignmentSCSCSConstraint_SpAValAndStartPoint,
                layoutStyle.AlignmentSCSCSConstraint_SpAValAndTanLenIn,
                layoutStyle.AlignmentSCSCSConstraint_SpAValAndTanLenOut,
                layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc1Angle,
                layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc1Length,
                layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc1PassPt,
                layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc2Angle,
                layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc2Length,
                layoutStyle.AlignmentSCSCSConstraint_SpLenAndArc2PassPt,
                layoutStyle.AlignmentSCSCSConstraint_SpLenAndEndPoint,
                layoutStyle.AlignmentSCSCSConstraint_SpLenAndStartPoint,
                layoutStyle.AlignmentSCSCSConstraint_SpLenAndTanLenIn,
                layoutStyle.AlignmentSCSCSConstraint_SpLenAndTanLenOut,
                layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc1Angle,
                layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc1Length,
                layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc1PassPt,
                layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc2Angle,
                layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc2Length,
                layoutStyle.AlignmentSCSSCSConstraint_SpAValAndArc2PassPt,
                layoutStyle.AlignmentSCSSCSConstraint_SpAValAndEndPoint,
                layoutStyle.AlignmentSCSSCSConstraint_SpAValAndStartPoint,
                layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc1Angle,
                layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc1Length,
                layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc1PassPt,
                layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc2Angle,
                layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc2Length,
                layoutStyle.AlignmentSCSSCSConstraint_SpLenAndArc2PassPt,
                layoutStyle.AlignmentSCSSCSConstraint_SpLenAndEndPoint,
                layoutStyle.AlignmentSCSSCSConstraint_SpLenAndStartPoint,
                layoutStyle.AlignmentSTSConstraint_Spiral1AValSpiral2AVal,
                layoutStyle.AlignmentSTSConstraint_Spiral1LengthSpiral2Length,
                layoutStyle.AlignmentSTSConstraint_SpiralAValTangentLength,
                layoutStyle.AlignmentSTSConstraint_SpiralAValTangentPassPt,
                layoutStyle.AlignmentSTSConstraint_SpiralLengthTangentLength,
                layoutStyle.AlignmentSTSConstraint_SpiralLengthTangentPassPt,
                layoutStyle.AlignmentSTSConstraint_TangentLength,
                layoutStyle.AlignmentSSCSSConstraint_kSp1AValSp2AValPt1Pt2,
                layoutStyle.AlignmentSSCSSConstraint_kSp1AValSp2AValRadiusPt,
                layoutStyle.AlignmentSSCSSConstraint_kSp1LenSp2LenPt1Pt2,
                layoutStyle.AlignmentSSCSSConstraint_kSp1LenSp2LenRadiusPt
        };
        // Builds the default caption for each alignment code as a localized group name, a colon
        // and a space, then the default value from `defaultOptions`, whose property has the same
        // name as the `layoutStyle` property at the same index in `codesText`. For example, if the
        // lookup returns "Spiral type" and the default is "X", the entry reads "Spiral type: X". A
        // null default interpolates as an empty string, leaving just the group name and colon.
        // Each line makes its own `Localizer.GetString` call, even where the key repeats.
        var defaultText = new string[]
        {
                $"{Localizer.GetString("LSUI_Alignment_sub_entity_type")}: {defaultOptions.AlignmentSubEntityTypeLine}",
                $"{Localizer.GetString("LSUI_Alignment_sub_entity_type")}: {defaultOptions.AlignmentSubEntityTypeArc}",
                $"{Localizer.GetString("LSUI_Alignment_sub_entity_type")}: {defaultOptions.AlignmentSubEntityTypeSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeArc}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeCurveCurveReverseCurve}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeCurveLineCurve}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeCurveReverseCurve}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeCurveSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeCurveSpiralSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeLine}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeLineSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeMultipleSegments}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeSpiralCurve}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeSpiralCurveSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeSpiralCurveSpiralCurveSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeSpiralCurveSpiralSpiralCurveSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeSpiralLine}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeSpiralLineSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeSpiralSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeSpiralSpiralCurve}",
                $"{Localizer.GetString("LSUI_Alignment_entity_type")}: {defaultOptions.AlignmentEntityTypeSpiralSpiralCurveSpiralSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelGeneric}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelTanTan}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelTanCurve}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelCurveTan}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelCurveCompCurve}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelCurveRevCurve}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelTanSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelSpiralTan}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelCurveSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelSpiralCurve}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelSpiralCompSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentTangentPointLabelSpiralRevSpiral}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentStartPointLabel}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentEndPointLabel}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentInfinityRadiusLabel}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentPIPointLabel}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentCPIPointLabel}",
                $"{Localizer.GetString("LSUI_Alignment_point_code")}: {defaultOptions.AlignmentSPIPointLabel}",
                $"{Localizer.GetString("LSUI_Alignment_entity_constraint_type")}: {defaultOptions.AlignmentEntityConstraintFixed}",
                $"{Localizer.GetString("LSUI_Alignment_entity_constraint_type")}: {defaultOptions.AlignmentEntityConstraintFloatOnNext}",
                $"{Localizer.GetString("LSUI_Alignment_entity_constraint_type")}: {defaultOptions.AlignmentEntityConstraintFloatOnPrev}",
                $"{Localizer.GetString("LSUI_Alignment_entity_constraint_type")}: {defaultOptions.AlignmentEntityConstraintFree}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeClothoid}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeSineHalfWave}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeJapaneseCubic}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeBloss}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeCubicParabola}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeSinusoidal}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeBiQuadratic}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeOffsetClothoid}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeOffsetJapaneseCubic}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeOffsetBloss}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeOffsetCubicParabola}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeOffsetSinusoidal}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeOffsetBiQuadratic}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeOffsetHalfWaveLenDimnTangent2}",
                $"{Localizer.GetString("LSUI_Spiral_type")}: {defaultOptions.AlignmentSpiralTypeOffsetInvalidSpiralType}",
                $"{Localizer.GetString("LSUI_Spiral_curve_type")}: {defaultOptions.AlignmentSpiralCurveTypeInCurve}",
                $"{Localizer.GetString("LSUI_Spiral_curve_type")}: {defaultOptions.AlignmentSpiralCurveTypeOutCurve}",
                $"{Localizer.GetString("LSUI_Superelevation_Transition_Type")}: {defaultOptions.AlignmentSuperelevationTransitionRegionIn}",
                $"{Localizer.GetString("LSUI_Superelevation_Transition_Type")}: {defaultOptions.AlignmentSuperelevationTransitionRegionOut}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeBeginAlignment}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeBeginFullCant}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeBeginFullSuper}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeBeginLevelRail}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeBeginNormalCrown}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeBeginNormalShoulder}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeBeginShoulderRollover}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeEndAlignment}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeEndFullCant}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeEndFullSuper}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeEndLevelRail}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeEndNormalCrown}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeEndNormalShoulder}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeEndShoulderRollover}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeLevelCrown}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeLowShoulderMatch}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeManual}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeReverseCrown}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeShoulderBreakOver}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeBeginCantCurve}",
                $"{Localizer.GetString("LSUI_Superelevation_Station_Type")}: {defaultOptions.SuperelevationStationTypeEndCantCurve}",
                $"{Localizer.GetString("LSUI_Alignment_CCRC_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentCCRCConstraint_TransitionLengthRadius1Radius2Radius3}",
                $"{Localizer.GetString("LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentArcConstraint_BestFitArc}",
                $"{Localizer.GetString("LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentArcConstraint_CenterPassThroughPoint}",
                $"{Localizer.GetString("LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentArcConstraint_CenterRadius}",
                $"{Localizer.GetString("LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentArcConstraint_PassThrough}",
                $"{Localizer.GetString("LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentArcConstraint_PassThroughDirection}",
                $"{Localizer.GetString("LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentArcConstraint_PassThroughHoldEnd}",
                $"{Localizer.GetString("LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentArcConstraint_PassThroughRadius}",
                $"{Localizer.GetString("LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentArcConstraint_Radius}",
                $"{Localizer.GetString("LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentArcConstraint_RadiusAndLength}",
                $"{Localizer.GetString("LSUI_Alignment_Arc_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentArcConstraint_ThreePoints}",
                $"{Localizer.GetString("LSUI_Alignment_CTC_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentCTCConstraint_RadiusRadiusLength}",
                $"{Localizer.GetString("LSUI_Alignment_CRC_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentCRCConstraint_Radius1}",
                $"{Localizer.GetString("LSUI_Alignment_CRC_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentCRCConstraint_Radius2}",
                $"{Localizer.GetString("LSUI_Alignment_Line_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentLineConstraint_BestFit}",
                $"{Localizer.GetString("LSUI_Alignment_Line_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentLineConstraint_Length}",
                $"{Localizer.GetString("LSUI_Alignment_Line_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentLineConstraint_NoConstraint}",
                $"{Localizer.GetString("LSUI_Alignment_Line_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentLineConstraint_ThroughPoint}",
                $"{Localizer.GetString("LSUI_Alignment_Line_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentLineConstraint_TwoPoints}",
                $"{Localizer.GetString("LSUI_Alignment_Multiple_Segments_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentMultipleSegmentsConstraint_KeyPoints}",
                $"{Localizer.GetString("LSUI_Alignment_Multiple_Segments_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentMultipleSegmentsConstraint_RadiiAndLengths}",
                $"{Localizer.GetString("LSUI_Alignment_Multiple_Segments_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentMultipleSegmentsConstraint_RatiosAndLengths}",
                $"{Localizer.GetString("LSUI_Alignment_Spiral_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSpiralConstraint_StartPtAndDirRadiusLength}",
                $"{Localizer.GetString("LSUI_Alignment_Spiral_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSpiralConstraint_StartPtAndDirStartAndEndRadiusLength}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpInAValSpOutAVal}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpInLenSpOutLen}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_Spiral1AValRadiusSpiral2AVal}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpiralAVal}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpiralAValRadius}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpiralAValRadiusArcLen}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpiralAValRadiusPassPt}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpiralInRadiusSpiralOut}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpiralLength}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpiralLenRadius}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpiralLenRadiusArcLen}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpiralLenRadiusPassPt}",
                $"{Localizer.GetString("LSUI_Alignment_SCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSConstraint_SpiralNoParameter}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpAValAndArc1Angle}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpAValAndArc1Length}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpAValAndArc1PassPt}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpAValAndArc2Angle}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpAValAndArc2Length}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpAValAndArc2PassPt}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpAValAndEndPoint}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpAValAndStartPoint}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpAValAndTanLenIn}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpAValAndTanLenOut}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpLenAndArc1Angle}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpLenAndArc1Length}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpLenAndArc1PassPt}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpLenAndArc2Angle}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpLenAndArc2Length}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpLenAndArc2PassPt}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpLenAndEndPoint}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpLenAndStartPoint}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpLenAndTanLenIn}",
                $"{Localizer.GetString("LSUI_Alignment_SCSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSCSConstraint_SpLenAndTanLenOut}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpAValAndArc1Angle}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpAValAndArc1Length}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpAValAndArc1PassPt}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpAValAndArc2Angle}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpAValAndArc2Length}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpAValAndArc2PassPt}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpAValAndEndPoint}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpAValAndStartPoint}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpLenAndArc1Angle}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpLenAndArc1Length}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpLenAndArc1PassPt}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpLenAndArc2Angle}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpLenAndArc2Length}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpLenAndArc2PassPt}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpLenAndEndPoint}",
                $"{Localizer.GetString("LSUI_Alignment_SCSSCS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSCSSCSConstraint_SpLenAndStartPoint}",
                $"{Localizer.GetString("LSUI_Alignment_STS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSTSConstraint_Spiral1AValSpiral2AVal}",
                $"{Localizer.GetString("LSUI_Alignment_STS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSTSConstraint_Spiral1LengthSpiral2Length}",
                $"{Localizer.GetString("LSUI_Alignment_STS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSTSConstraint_SpiralAValTangentLength}",
                $"{Localizer.GetString("LSUI_Alignment_STS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSTSConstraint_SpiralAValTangentPassPt}",
                $"{Localizer.GetString("LSUI_Alignment_STS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSTSConstraint_SpiralLengthTangentLength}",
                $"{Localizer.GetString("LSUI_Alignment_STS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSTSConstraint_SpiralLengthTangentPassPt}",
                $"{Localizer.GetString("LSUI_Alignment_STS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSTSConstraint_TangentLength}",
                $"{Localizer.GetString("LSUI_Alignment_SSCSS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSSCSSConstraint_kSp1AValSp2AValPt1Pt2}",
                $"{Localizer.GetString("LSUI_Alignment_SSCSS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSSCSSConstraint_kSp1AValSp2AValRadiusPt}",
                $"{Localizer.GetString("LSUI_Alignment_SSCSS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSSCSSConstraint_kSp1LenSp2LenPt1Pt2}",
                $"{Localizer.GetString("LSUI_Alignment_SSCSS_Entity_Parameter_Constraint_Type")}: {defaultOptions.AlignmentSSCSSConstraint_kSp1LenSp2LenRadiusPt}"
        };
        // Sends the paired current and default alignment code arrays into `lvAlignmentCodes` with
        // no border. The two arrays must stay in step, since they are matched by position.
        populateCodesLv(lvAlignmentCodes, codesText, defaultText, BorderStyle.None);

        //Alignment Pivot Type codes
        var codesAPTText = new string[]
        {
                layoutStyle.AlignmentCantPivotType_LeftRail,
                layoutStyle.AlignmentCantPivotType_RightRail,
                layoutStyle.AlignmentCantPivotType_Centerline
        };
        // Gives the three cant pivot codes one caption group. Each caption pairs by position with
        // the left rail, right rail and centerline entries just above.
        var defaultAPTText = new string[]
        {
                $"{Localizer.GetString("LSUI_Rail_Alignment_PivotType")}: {defaultOptions.AlignmentCantPivotType_LeftRail}",
                $"{Localizer.GetString("LSUI_Rail_Alignment_PivotType")}: {defaultOptions.AlignmentCantPivotType_RightRail}",
                $"{Localizer.GetString("LSUI_Rail_Alignment_PivotType")}: {defaultOptions.AlignmentCantPivotType_Centerline}"
        };
        // The cant pivot codes go into `lvCantCodes` with a fixed single border, the only one of
        // the four list views given a border by this method.
        populateCodesLv(lvCantCodes, codesAPTText, defaultAPTText, BorderStyle.FixedSingle);

        //Profile Point and Entity codes
        var codesPText = new string[]
        {
                layoutStyle.ProfileEntityTypeTangent,
                layoutStyle.ProfileEntityTypeCircular,
                layoutStyle.ProfileEntityTypeParabolaSymmetric,
                layoutStyle.ProfileEntityTypeParabolaAsymmetric,
                layoutStyle.ProfileCrestPointLabel,
                layoutStyle.ProfileSagPointLabel,
                layoutStyle.ProfileTangentPointLabelGeneric,
                layoutStyle.ProfileTangentPointLabelTanTan,
                layoutStyle.ProfileTangentPointLabelTanCurve,
                layoutStyle.ProfileTangentPointLabelCurveTan,
                layoutStyle.ProfileTangentPointLabelCurveCompCurve,
                layoutStyle.ProfileTangentPointLabelCurveRevCurve,
                layoutStyle.ProfileStartPointLabel,
                layoutStyle.ProfileEndPointLabel,
                layoutStyle.ProfileInfinityRadiusLabel,
                layoutStyle.ProfileEntityConstraintFixed,
                layoutStyle.ProfileEntityConstraintFloatOnNext,
                layoutStyle.ProfileEntityConstraintFloatOnPrev,
                layoutStyle.ProfileEntityConstraintFree,
                layoutStyle.ProfileCurveTypeCrest,
                layoutStyle.ProfileCurveTypeSag,
                layoutStyle.ProfileEntityVerticalConstraintBestFit,
                layoutStyle.ProfileEntityVerticalConstraintCurveLength,
                layoutStyle.ProfileEntityVerticalConstraintHighLowPoints,
                layoutStyle.ProfileEntityVerticalConstraintKValue,
                layoutStyle.ProfileEntityVerticalConstraintNextSubEntEndAndPassPt,
                layoutStyle.ProfileEntityVerticalConstraintNextSubEntPassPtAndParameter,
                layoutStyle.ProfileEntityVerticalConstraintNextSubEntPassPtWithGrade,
                layoutStyle.ProfileEntityVerticalConstraintNoConstraints,
                layoutStyle.ProfileEntityVerticalConstraintPassThroughPt,
                layoutStyle.ProfileEntityVerticalConstraintPassThroughPt1,
                layoutStyle.ProfileEntityVerticalConstraintPassThroughPt1AndPt2,
                layoutStyle.ProfileEntityVerticalConstraintPassThroughPt2,
                layoutStyle.ProfileEntityVerticalConstraintPreviousSubEntEndAndPassPt,
                layoutStyle.ProfileEntityVerticalConstraintPreviousSubEntPassPtAndParameter,
                layoutStyle.ProfileEntityVerticalConstraintPreviousSubEntPassPtWithGrade,
                layoutStyle.ProfileEntityVerticalConstraintRadius,
                layoutStyle.ProfileEntityVerticalConstraintThreePassPoints,
                layoutStyle.ProfileEntityVerticalConstraintTwoPassPointsAndGrade,
                layoutStyle.ProfileEntityVerticalConstraintTwoPassPointsAndParameter
        };
        // Profile captions follow the same group-name-colon-default pattern. They must keep the
        // same order as `codesPText`, whose entries they match by property name at each index.
        var defaultPText = new string[]
        {
                $"{Localizer.GetString("LSUI_Profile_sub_entity_type")}: {defaultOptions.ProfileEntityTypeTangent}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_type")}: {defaultOptions.ProfileEntityTypeCircular}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_type")}: {defaultOptions.ProfileEntityTypeParabolaSymmetric}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_type")}: {defaultOptions.ProfileEntityTypeParabolaAsymmetric}",
                $"{Localizer.GetString("LSUI_Profile_point_code")}: {defaultOptions.ProfileCrestPointLabel}",
                $"{Localizer.GetString("LSUI_Profile_point_code")}: {defaultOptions.ProfileSagPointLabel}",
                $"{Localizer.GetString("LSUI_Profile_point_code")}: {defaultOptions.ProfileTangentPointLabelGeneric}",
                $"{Localizer.GetString("LSUI_Profile_point_code")}: {defaultOptions.ProfileTangentPointLabelTanTan}",
                $"{Localizer.GetString("LSUI_Profile_point_code")}: {defaultOptions.ProfileTangentPointLabelTanCurve}",
                $"{Localizer.GetString("LSUI_Profile_point_code")}: {defaultOptions.ProfileTangentPointLabelCurveTan}",
                $"{Localizer.GetString("LSUI_Profile_point_code")}: {defaultOptions.ProfileTangentPointLabelCurveCompCurve}",
                $"{Localizer.GetString("LSUI_Profile_point_code")}: {defaultOptions.ProfileTangentPointLabelCurveRevCurve}",
                $"{Localizer.GetString("LSUI_Profile_point_code")}: {defaultOptions.ProfileStartPointLabel}",
                $"{Localizer.GetString("LSUI_Profile_point_code")}: {defaultOptions.ProfileEndPointLabel}",
                $"{Localizer.GetString("LSUI_Profile_point_code")}: {defaultOptions.ProfileInfinityRadiusLabel}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_constraint_type")}: {defaultOptions.ProfileEntityConstraintFixed}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_constraint_type")}: {defaultOptions.ProfileEntityConstraintFloatOnNext}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_constraint_type")}: {defaultOptions.ProfileEntityConstraintFloatOnPrev}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_constraint_type")}: {defaultOptions.ProfileEntityConstraintFree}",
                $"{Localizer.GetString("LSUI_Profile_curve_type")}: {defaultOptions.ProfileCurveTypeCrest}",
                $"{Localizer.GetString("LSUI_Profile_curve_type")}: {defaultOptions.ProfileCurveTypeSag}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintBestFit}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintCurveLength}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintHighLowPoints}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintKValue}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintNextSubEntEndAndPassPt}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintNextSubEntPassPtAndParameter}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintNextSubEntPassPtWithGrade}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintNoConstraints}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintPassThroughPt}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintPassThroughPt1}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintPassThroughPt1AndPt2}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintPassThroughPt2}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintPreviousSubEntEndAndPassPt}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintPreviousSubEntPassPtAndParameter}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintPreviousSubEntPassPtWithGrade}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintRadius}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintThreePassPoints}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintTwoPassPointsAndGrade}",
                $"{Localizer.GetString("LSUI_Profile_sub_entity_vertical_constraint_type")}: {defaultOptions.ProfileEntityVerticalConstraintTwoPassPointsAndParameter}"
        };
        // Fills the profile code list view from the paired profile arrays, without a border, like
        // the alignment and generic lists.
        populateCodesLv(lvProfileCodes, codesPText, defaultPText, BorderStyle.None);

        // Generic codes
        var codesGenericText = new string[]
        {
                layoutStyle.GenericLabelBooleanYes,
                layoutStyle.GenericLabelBooleanNo,
                layoutStyle.GenericLabelNone,
                layoutStyle.GenericLabelNoName,
                layoutStyle.GenericLabelHorizontal,
                layoutStyle.GenericLabelVertical,
                layoutStyle.GenericLabelTotals,
                layoutStyle.GenericLabelErrorGettingValue,
                layoutStyle.GenericLabelErrorNoProject,
                layoutStyle.GenericLabelPropertyValueVaries,
                layoutStyle.GenericLabelAll
        };
        // Generic captions use a different localized group name for almost every entry; only the
        // yes and no labels share one. The order matches `codesGenericText`, starting from yes and
        // no and ending with the all label.
        var defaultGenericText = new string[]
        {
                $"{Localizer.GetString("LSUI_Boolean_Value")}: {defaultOptions.GenericLabelBooleanYes}",
                $"{Localizer.GetString("LSUI_Boolean_Value")}: {defaultOptions.GenericLabelBooleanNo}",
                $"{Localizer.GetString("LSUI_Null_Value")}: {defaultOptions.GenericLabelNone}",
                $"{Localizer.GetString("LSUI_Blank_Object_Name")}: {defaultOptions.GenericLabelNoName}",
                $"{Localizer.GetString("LSUI_Horizontal_Rise_Run_Run_Rise_value")}: {defaultOptions.GenericLabelHorizontal}",
                $"{Localizer.GetString("LSUI_Vertical_Percent_value")}: {defaultOptions.GenericLabelVertical}",
                $"{Localizer.GetString("LSUI_Totals_Value")}: {defaultOptions.GenericLabelTotals}",
                $"{Localizer.GetString("LSUI_Property_Sets_Error")}: {defaultOptions.GenericLabelErrorGettingValue}",
                $"{Localizer.GetString("LSUI_Invalid_Project_Reference")}: {defaultOptions.GenericLabelErrorNoProject}",
                $"{Localizer.GetString("LSUI_Property_Set_Value_Varies")}: {defaultOptions.GenericLabelPropertyValueVaries}",
                $"{Localizer.GetString("LSUI_Property_Set_All")}: {defaultOptions.GenericLabelAll}"
        };
        // Loading the generic codes is the last step, so it runs only if every assignment and call
        // above completed without throwing.
        populateCodesLv(lvGenericCodes, codesGenericText, defaultGenericText, BorderStyle.None);
    }
}
