/*
 * Runs a modal dialog where the user edits the slope and the start and end elevations of a pipe or
 * a pipe run. The constructor stores the incoming invert/centerline/crown triples, the 2D length
 * and the structure counts. Load fills the boxes, chooses the held end and the elevation type, and
 * its call to updateValues subscribes the six linked ValueChanged handlers. Each handler detaches
 * the other handlers, recomputes the dependent boxes from change = end − start and slope% =
 * −(change − count × offset) / length × 100, reattaches them and refreshes the 3D length. On OK
 * the boxes are copied back into the internal fields.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using ObreRel.C3D.ProjectExplorer.EditableParams;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// User dialog for pipe/pipe run slope.
    /// </summary>
    internal partial class EditPipeSlopeForm : Form
    {
        #region Private Member Variables

        /// <summary>
        /// Slope in percent. On OK, btnOk_Click overwrites it with the edited box value. The slope
        /// shown when the form loads is recomputed from the elevations in updateValues, not read
        /// from this field.
        /// </summary>
        internal double mySlopeValue; //use percent not per mil.
        /// <summary>
        /// The elevation triples are packed as X = invert, Y = centerline, Z = crown.
        /// GetElevationsFromUI and updateValues both depend on this order. The triples are replaced
        /// on OK and whenever the elevation type changes.
        /// </summary>
        internal Point3d myStartElevationValues = new Point3d(0, 0, 0);
        internal Point3d myEndElevationValues = new Point3d(0, 0, 0);
        /// <summary>
        /// Vertical distances from invert to centerline and from centerline to crown at each end.
        /// The constructor takes them once from the incoming triples, and they stay fixed while the
        /// dialog is open. Switching between invert, centerline and crown therefore only shifts the
        /// displayed value by these amounts.
        /// </summary>
        internal double pipeCenterToInvertStart;
        internal double pipeCrownToCenterStart;
        internal double pipeCenterToInvertEnd;
        internal double pipeCrownToCenterEnd;
        /// <summary>
        /// Precision for the elevation, run and offset boxes and the status-bar lengths, and
        /// separately for the slope percent box. The constructor arguments replace both before the
        /// form loads.
        /// </summary>
        private int myElevationDecimalPlaces = 3;
        private int myPercentDecimalPlaces = 2;
        /// <summary>
        /// Horizontal length over which the slope is measured. The elevation change is divided by
        /// it when the slope is computed, so a zero length makes that decimal division throw.
        /// </summary>
        private double myLength2dValue;
        // incoming values from editpipeslopeform (previously accessed as public members SL1006)
        internal double myPipeDropValue;
        /// <summary>
        /// Whether the elevation offset is applied only at geometric structures. On OK it is read
        /// back from the checkbox.
        /// </summary>
        internal bool myIgnoreNullStructs;
        /// <summary>
        /// True when a whole pipe run is edited. In that mode the offset and ignore-null controls
        /// are shown, Hold Slope is hidden and the labels use run wording.
        /// </summary>
        private bool usePipeRunEditMode;
        /// <summary>
        /// Says which end the linked handlers move. 0 means the start is held and the end follows.
        /// 1 means the end is held and the start follows. 2 means the slope is held and both ends
        /// move together. Load sets it first, then the hold radio handlers.
        /// </summary>
        private int intEditType;
        /// <summary>
        /// The parameter the dialog was opened for. Load uses it to pick the initial held end and
        /// the box that gets focus.
        /// </summary>
        ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams myParamType =
            ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.StartInvertLevel;
        /// <summary>
        /// Says how the start and end boxes are read: as invert, centerline or crown, that is, as
        /// the X, Y or Z of the triples.
        /// </summary>
        internal PipeElevationEditType myEditElevationType = PipeElevationEditType.Invert;
        /// <summary>
        /// Start and end structure names, shown in the first two status labels.
        /// </summary>
        private string strStartStructure = string.Empty;
        private string strEndStructure = string.Empty;

        /// <summary>
        /// pipeDropCount is the number of times the elevation offset is applied. It is the
        /// geometric count alone, or the geometric plus the null count, depending on the
        /// ignore-null setting. Example: 3 geometric and 2 null structures give 3 when nulls are
        /// ignored, otherwise 5.
        /// </summary>
        int geometricStructureCount;
        int nullStructureCount;
        int pipeDropCount;

        #endregion

        #region Constructors

        /// <summary>
        /// Class constructor.
        /// </summary>
        internal EditPipeSlopeForm(
            double myIncomingSlope,
            double myIncomingLength2d,
            Point3d myIncomingStartElevations,
            Point3d myIncomingEndElevations,
            int myIncomingDecimalPlaces,
            int myIncomingPercentPlaces,
            PipeElevationEditType myIncomingElevationType,
            ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams myIncomingParamType,
            bool showValuesForPipeRun,
            double pipeDropAtStructures,
            bool ignoreNullStructures,
            string _strStartStructure,
            string _strEndStructure,
            int structCntGeom,
            int structCntNull)
        {
            //get parameter type
            this.myParamType = myIncomingParamType;
            // set the global incoming slope
            if (myIncomingSlope > 1e+06)
            {
                // Clamp the incoming slope to the range −1e24 to 1e6 percent before it is stored.
                myIncomingSlope = 1e+06;
            }
            else if (myIncomingSlope < -1e+24)//SL 1006.128
            {
                myIncomingSlope = -1e+24;
            }
            this.mySlopeValue = myIncomingSlope;
            this.myLength2dValue = myIncomingLength2d;
            this.myStartElevationValues = myIncomingStartElevations;
            this.myEndElevationValues = myIncomingEndElevations;
            // Derive the fixed offsets from the incoming triples. Example: a start triple of
            // (100.0, 100.3, 100.6) gives centerline minus invert = 0.3 and crown minus centerline
            // = 0.3.
            pipeCenterToInvertStart = myStartElevationValues.Y - myStartElevationValues.X;
            pipeCenterToInvertEnd = myEndElevationValues.Y - myEndElevationValues.X;
            pipeCrownToCenterStart = myStartElevationValues.Z - myStartElevationValues.Y;
            pipeCrownToCenterEnd = myEndElevationValues.Z - myEndElevationValues.Y;

            geometricStructureCount = structCntGeom;
            nullStructureCount = structCntNull;

            myIgnoreNullStructs = ignoreNullStructures;

            // Uses the same rule as cbPipeDropAtNullStructures_CheckedChanged. The count therefore
            // agrees with the checkbox state that Load later sets from myIgnoreNullStructs.
            if (myIgnoreNullStructs)
            {
                pipeDropCount = geometricStructureCount;
            }
            else
            {
                pipeDropCount = geometricStructureCount + nullStructureCount;
            }

            this.myEditElevationType = myIncomingElevationType;
            this.myPipeDropValue = pipeDropAtStructures;
            this.usePipeRunEditMode = showValuesForPipeRun;
            myElevationDecimalPlaces = myIncomingDecimalPlaces;
            myPercentDecimalPlaces = myIncomingPercentPlaces;
            this.strStartStructure = _strStartStructure;
            this.strEndStructure = _strEndStructure;
            // The controls are created last. The fields above are written into them only in the
            // Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// The button's DialogResult is OK, so the dialog closes after this handler runs. The
        /// handler copies the checkbox, offset and slope boxes into the fields. It then rebuilds
        /// both elevation triples from the start and end boxes, read under the current elevation
        /// type.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // save the incoming parameters...
            myIgnoreNullStructs = cbIgnoreNullStructures.Checked;
            myPipeDropValue = (double)nmPipeDrop.Value;
            mySlopeValue = (double)nmSlopePercent.Value;
            this.GetElevationsFromUI();
        }

        /// <summary>
        /// The order of steps here matters. Precision and ranges are set before any value. The pipe
        /// drop is set before updateValues reloads the elevations. The hold radio is checked after
        /// the boxes are filled. The handlers for the checkbox and the elevation-type radios are
        /// attached last, so the initial assignments do not trigger conversions.
        /// </summary>
        private void EditPipeSlopeForm_Load(object sender, EventArgs e)
        {
            // The texts set here depend only on run mode. updateValues later sets the start and
            // end group titles to match the elevation type.
            localizeUI();

            toolStripStatusLabel1.Text = strStartStructure;
            toolStripStatusLabel2.Text = strEndStructure;
            // The 2D length is formatted with the elevation precision and the invariant culture.
            // For example, 50.12345 at 3 places shows 50.123. The fourth label gets the 3D length
            // from apply3dLengthToUI.
            toolStripStatusLabel3.Text = myLength2dValue.ToString("F" + myElevationDecimalPlaces.ToString(), 
                System.Globalization.CultureInfo.InvariantCulture);

            nmStartElevation.DecimalPlaces = myElevationDecimalPlaces;
            nmEndElevation.DecimalPlaces = myElevationDecimalPlaces;
            nmElevationChange.DecimalPlaces = myElevationDecimalPlaces;
            nmSlopePercent.DecimalPlaces = myPercentDecimalPlaces;
            // Rise is shown as a whole number, while run uses the elevation precision.
            nmSlopeRise.DecimalPlaces = 0;
            nmSlopeRun.DecimalPlaces = myElevationDecimalPlaces;
            nmPipeDrop.DecimalPlaces = myElevationDecimalPlaces;

            // The shared helper sets the ranges before any value is assigned below. A
            // NumericUpDown throws when it is given a Value outside its Minimum and Maximum.
            CvxNumericUpDownTools.SetNumericUpDownRangeForSlopes(nmSlopePercent);
            CvxNumericUpDownTools.SetNumericUpDownRangeForRuns(nmSlopeRun);
            CvxNumericUpDownTools.SetNumericUpDownRangeForElevations(nmPipeDrop);
            CvxNumericUpDownTools.SetNumericUpDownRangeForElevations(nmElevationChange);
            CvxNumericUpDownTools.SetNumericUpDownRangeForElevations(nmStartElevation);
            CvxNumericUpDownTools.SetNumericUpDownRangeForElevations(nmEndElevation);

            // Mark the elevation type. The rbCrown, rbCenterline and rbInvert handlers are
            // attached only at the end of Load, so checking a radio here does not run a
            // conversion.
            switch (this.myEditElevationType)
            {
                case PipeElevationEditType.Crown:
                    rbCrown.Checked = true;
                    break;
                case PipeElevationEditType.Centerline:
                    rbCenterline.Checked = true;
                    break;
                case PipeElevationEditType.Invert:
                    rbInvert.Checked = true;
                    break;

            }

            // The checkbox handler is not attached yet. pipeDropCount already matches this state
            // from the constructor.
            cbIgnoreNullStructures.Checked = myIgnoreNullStructs;

            // The designer wires nmPipeDrop's ValueChanged, so a changed value runs
            // setElevationOffsetAtStructures here while intEditType is still 0. The updateValues
            // call that follows resets any elevation boxes it changed.
            this.nmPipeDrop.Value = (decimal)myPipeDropValue;

            // Loads the start and end boxes from the triples and derives the change, the slope,
            // rise/run and the 3D length. Its final attach step is also what subscribes the linked
            // ValueChanged handlers, since the designer does not wire them.
            updateValues();

            // Map the edited parameter to the free end. Start levels and Slope give 1: the end is
            // held and the start is editable. End levels give 0: the start is held and the end is
            // editable. Shape and any other value leave the field at its default of 0.
            switch (myParamType)
            {
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.StartInvertLevel:
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.StartCenterlineLevel:
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.StartCrownLevel:
                    intEditType = 1;
                    break;
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.EndInvertLevel:
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.EndCenterlineLevel:
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.EndCrownLevel:
                    intEditType = 0;
                    break;
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.Slope:
                    intEditType = 1;
                    break;
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.Shape:
                    break;
                default:
                    break;
            }

            // Checking the matching hold radio runs its CheckedChanged handler, which the designer
            // wires. That handler sets intEditType again and enables or disables the boxes for
            // that mode.
            switch ((PipeSlopeEditType)intEditType)
            {
                case PipeSlopeEditType.HoldStartElevation:
                    rbHoldStart.Checked = true;
                    break;

                case PipeSlopeEditType.HoldEndElevation:
                    rbHoldEnd.Checked = true;
                    break;

                case PipeSlopeEditType.HoldSlope:
                    rbHoldSlope.Checked = true;
                    break;
            }

            // Focus the box for the edited parameter and select its whole text, so typing replaces
            // the value. This runs after the hold radio handler, which also moved focus, so this
            // choice takes effect.
            switch (myParamType)
            {
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.StartInvertLevel:
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.StartCenterlineLevel:
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.StartCrownLevel:
                    nmStartElevation.Focus();
                    nmStartElevation.Select();
                    nmStartElevation.Select(0, nmStartElevation.Text.Length);
                    break;
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.EndInvertLevel:
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.EndCenterlineLevel:
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.EndCrownLevel:
                    nmEndElevation.Focus();
                    nmEndElevation.Select();
                    nmEndElevation.Select(0, nmEndElevation.Text.Length);
                    break;
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.Slope:
                    nmSlopePercent.Focus();
                    nmSlopePercent.Select();
                    nmSlopePercent.Select(0, nmSlopePercent.Text.Length);
                    break;
                case ObreRel.C3D.ProjectExplorer.EditableParams.PipeParams.Shape:
                    break;
                default:
                    break;
            }

            //conditionals for pipe run specific parameters
            lbPipeDrop.Visible = usePipeRunEditMode;
            nmPipeDrop.Visible = usePipeRunEditMode;
            cbIgnoreNullStructures.Visible = usePipeRunEditMode;

            // Hold Slope is offered only when a single pipe is edited, not a run.
            rbHoldSlope.Visible = !usePipeRunEditMode;


            // Attached last, so the Checked assignments above do not trigger a pipe-drop
            // recalculation or an elevation-type conversion during load.
            cbIgnoreNullStructures.CheckedChanged += cbPipeDropAtNullStructures_CheckedChanged;
            rbCenterline.CheckedChanged += rbCenterline_CheckedChanged;
            rbInvert.CheckedChanged += rbInvert_CheckedChanged;
            rbCrown.CheckedChanged += rbCrown_CheckedChanged;
        }

        /// <summary>
        /// Collect elevations from dialog user interface.
        /// </summary>
        private void GetElevationsFromUI()
        {
            // Reads the two boxes as the current elevation type and rebuilds all three levels at
            // each end from the fixed offsets. It must run before myEditElevationType changes,
            // because that type decides how the boxes are read.
            switch (myEditElevationType)
            {
                case PipeElevationEditType.Invert:
                    // Invert entered. Example: a start box of 100.0 with offsets 0.3 and 0.3 gives
                    // (100.0, 100.3, 100.6).
                    myStartElevationValues = new Point3d(
                        (double)nmStartElevation.Value,
                        (double)nmStartElevation.Value + pipeCenterToInvertStart,
                        (double)nmStartElevation.Value + pipeCenterToInvertStart + pipeCrownToCenterStart);
                    myEndElevationValues = new Point3d(
                        (double)nmEndElevation.Value,
                        (double)nmEndElevation.Value + pipeCenterToInvertEnd,
                        (double)nmEndElevation.Value + pipeCenterToInvertEnd + pipeCrownToCenterEnd);
                    break;

                // Centerline entered. The invert lies one offset below it and the crown one offset
                // above it.
                case PipeElevationEditType.Centerline:
                    myStartElevationValues = new Point3d(
                        (double)nmStartElevation.Value - pipeCenterToInvertStart,
                        (double)nmStartElevation.Value,
                        (double)nmStartElevation.Value + pipeCrownToCenterStart);
                    myEndElevationValues = new Point3d(
                        (double)nmEndElevation.Value - pipeCenterToInvertEnd,
                        (double)nmEndElevation.Value,
                        (double)nmEndElevation.Value + pipeCrownToCenterEnd);
                    break;

                // Crown entered. Both offsets are subtracted, so a start box of 100.6 with the
                // same offsets again gives (100.0, 100.3, 100.6).
                case PipeElevationEditType.Crown:
                    myStartElevationValues = new Point3d(
                        (double)nmStartElevation.Value - pipeCrownToCenterStart - pipeCenterToInvertStart,
                        (double)nmStartElevation.Value - pipeCrownToCenterStart,
                        (double)nmStartElevation.Value);
                    myEndElevationValues = new Point3d(
                        (double)nmEndElevation.Value - pipeCrownToCenterEnd - pipeCenterToInvertEnd,
                        (double)nmEndElevation.Value - pipeCrownToCenterEnd,
                        (double)nmEndElevation.Value);
                    break;
            }
        }

        /// <summary>
        /// Apply 3D pipe length to pipe form user interface.
        /// </summary>
        private void apply3dLengthToUI()
        {
            // SL1006.93 - Simplified calculation of pipe drop length.
            double length3d = Math.Sqrt(Math.Pow(Math.Abs((double)(this.nmElevationChange.Value
                - ((decimal)pipeDropCount * this.nmPipeDrop.Value))), 2)
                + Math.Pow(myLength2dValue, 2));

            // The vertical leg of the 3D length is the elevation change minus the total offset at
            // structures. Example: a change of −0.7 with 3 structures at 0.1 gives |−1.0| = 1.0.
            // With a 2D length of 50 that is sqrt(2501), which shows as 50.010 at 3 places.
            toolStripStatusLabel4.Text = length3d.ToString("F" + myElevationDecimalPlaces.ToString(),
                System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Localize all user interface text.
        /// </summary>
        private void localizeUI()
        {
            // Status Bar Elements
            toolStripStatusLabel1.ToolTipText = Localizer.GetString("ESUI_Start_Structure");
            toolStripStatusLabel2.ToolTipText = Localizer.GetString("ESUI_End_Structure");
            // Run mode and single-pipe mode use different resource keys for the title, the length
            // tooltips, the change and slope labels and the hold radios. The elevation-type radios
            // use the same keys in both modes.
            if (usePipeRunEditMode)
            {
                this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_EditPipeRun"));
                toolStripStatusLabel4.ToolTipText = Localizer.GetString("ESUI_Pipe_Run_Length_3D");
                toolStripStatusLabel3.ToolTipText = Localizer.GetString("ESUI_Pipe_Run_Length_2D");
                gbElevationType.Text = Localizer.GetString("ESUI_Set_and_Hold_Pipe_Elevations_By");
                lbElevationChange.Text = Localizer.GetString("ESUI_Pipe_Run_Elevation_Change");
                lbSlopePercent.Text = Localizer.GetString("ESUI_Pipe_Run_Slope_Percent");
                lbSlopeRiseAndRun.Text = Localizer.GetString("ESUI_Pipe_Run_Slope_Rise_Run");
                rbHoldStart.Text = Localizer.GetString("ESUI_Hold_Pipe_Run_Start_Elevation");
                rbHoldEnd.Text = Localizer.GetString("ESUI_Hold_Pipe_Run_End_Elevation");
                rbHoldSlope.Text = Localizer.GetString("ESUI_Hold_Pipe_Run_Slope");
                rbCrown.Text = Localizer.GetString("ESUI_Crown");
                rbCenterline.Text = Localizer.GetString("ESUI_Centerline");
                rbInvert.Text = Localizer.GetString("ESUI_Invert");
            }
            else
            {
                this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_EditPipeSlope"));
                toolStripStatusLabel4.ToolTipText = Localizer.GetString("ESUI_Pipe_Length_3D");
                toolStripStatusLabel3.ToolTipText = Localizer.GetString("ESUI_Pipe_Length_2D");
                gbElevationType.Text = Localizer.GetString("ESUI_Set_Pipe_Elevations_By");
                lbElevationChange.Text = Localizer.GetString("ESUI_Pipe_Elevation_Change");
                lbSlopePercent.Text = Localizer.GetString("ESUI_Pipe_Slope_Percent");
                lbSlopeRiseAndRun.Text = Localizer.GetString("ESUI_Pipe_Slope_Rise_Run");
                rbHoldStart.Text = Localizer.GetString("ESUI_Hold_Pipe_Start_Elevation");
                rbHoldEnd.Text = Localizer.GetString("ESUI_Hold_Pipe_End_Elevation");
                rbHoldSlope.Text = Localizer.GetString("ESUI_Hold_Pipe_Slope");
                rbCrown.Text = Localizer.GetString("ESUI_Crown");
                rbCenterline.Text = Localizer.GetString("ESUI_Centerline");
                rbInvert.Text = Localizer.GetString("ESUI_Invert");
            }
            // Group, offset, checkbox and button texts are the same in both modes.
            gbControlBy.Text = Localizer.GetString("ESUI_Control_Parameters");
            gbSlope.Text = Localizer.GetString("ESUI_Slope_Elevation_Change");
            lbPipeDrop.Text = Localizer.GetString("ESUI_Pipe_Elevation_Offset_at_Structures");
            cbIgnoreNullStructures.Text = Localizer.GetString("ESUI_Ignore_Null_Structures");

            // Buttons
            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }

        /// <summary>
        /// Changes to rise and/or run
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nmSlopeRise_ValueChanged(object sender, EventArgs e)
        {
            // Detach the other linked handlers so that the values written below do not trigger
            // them and loop back. This handler stays attached, which causes no recursion because
            // it never writes nmSlopeRise.
            nmElevationChange.ValueChanged -= nmElevationChange_ValueChanged;
            nmEndElevation.ValueChanged -= nmEndElevation_ValueChanged;
            nmStartElevation.ValueChanged -= nmStartElevation_ValueChanged;
            nmSlopePercent.ValueChanged -= nmSlopePercent_ValueChanged;
            nmSlopeRun.ValueChanged -= nmSlopeRun_ValueChanged;

            // Rise is negated before the conversion. This matches setnmElevationChangeBySlope,
            // where a positive percent gives a falling run. In hold-slope mode (2) nothing is
            // written, because the rise and run boxes are disabled there.
            switch (this.intEditType)
            {
                case 0://end elevation checked
                    nmSlopePercent.Value = CvxUtilities.SetNmSlopePercentValue(
                        -nmSlopeRise.Value, nmSlopeRun.Value);
                    nmElevationChange.Value = setnmElevationChangeBySlope();
                    // The start is held, so the end follows as start + change.
                    nmEndElevation.Value = setnmEndElevation();
                    break;
                case 1://start elevation checked
                    nmSlopePercent.Value = CvxUtilities.SetNmSlopePercentValue(
                        -nmSlopeRise.Value, nmSlopeRun.Value);
                    nmElevationChange.Value = setnmElevationChangeBySlope();
                    // The end is held, so the start follows as end − change.
                    nmStartElevation.Value = setnmStartElevation();
                    break;
            }

            nmElevationChange.ValueChanged += nmElevationChange_ValueChanged;
            nmEndElevation.ValueChanged += nmEndElevation_ValueChanged;
            nmStartElevation.ValueChanged += nmStartElevation_ValueChanged;
            nmSlopePercent.ValueChanged += nmSlopePercent_ValueChanged;
            nmSlopeRun.ValueChanged += nmSlopeRun_ValueChanged;

            // Refresh the 3D length from the new change.
            apply3dLengthToUI();
        }

        /// <summary>
        /// Changes to rise and/or run
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nmSlopeRun_ValueChanged(object sender, EventArgs e)
        {
            // Works the same as nmSlopeRise_ValueChanged, except that the rise handler is detached
            // instead of this one.
            nmElevationChange.ValueChanged -= nmElevationChange_ValueChanged;
            nmEndElevation.ValueChanged -= nmEndElevation_ValueChanged;
            nmStartElevation.ValueChanged -= nmStartElevation_ValueChanged;
            nmSlopePercent.ValueChanged -= nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged -= nmSlopeRise_ValueChanged;

            // Percent comes first, then the change, then the free end, because each step reads the
            // box the previous step wrote.
            switch (this.intEditType)
            {
                case 0://end elevation checked
                    nmSlopePercent.Value = CvxUtilities.SetNmSlopePercentValue(
                        -nmSlopeRise.Value, nmSlopeRun.Value);
                    nmElevationChange.Value = setnmElevationChangeBySlope();
                    nmEndElevation.Value = setnmEndElevation();
                    break;
                case 1://start elevation checked
                    nmSlopePercent.Value = CvxUtilities.SetNmSlopePercentValue(
                        -nmSlopeRise.Value, nmSlopeRun.Value);
                    nmElevationChange.Value = setnmElevationChangeBySlope();

                    nmStartElevation.Value = setnmStartElevation();
                    break;
            }

            nmElevationChange.ValueChanged += nmElevationChange_ValueChanged;
            nmEndElevation.ValueChanged += nmEndElevation_ValueChanged;
            nmStartElevation.ValueChanged += nmStartElevation_ValueChanged;
            nmSlopePercent.ValueChanged += nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged += nmSlopeRise_ValueChanged;

            apply3dLengthToUI();
        }

        /// <summary>
        /// SL1006.92 - Apply a change to slope percent directly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nmSlopePercent_ValueChanged(object sender, EventArgs e)
        {
            // The slope percent drives the other boxes: the change is computed from the slope plus
            // the offsets, then the free end moves, then rise and run are set back from the
            // percent. Example: a length of 50, a slope of 2% and 3 structures at 0.1 give a
            // change of −0.7, so a held start of 100.0 puts the end at 99.3.
            nmElevationChange.ValueChanged -= nmElevationChange_ValueChanged;
            nmEndElevation.ValueChanged -= nmEndElevation_ValueChanged;
            nmStartElevation.ValueChanged -= nmStartElevation_ValueChanged;
            nmSlopeRise.ValueChanged -= nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged -= nmSlopeRun_ValueChanged;

            // Calculate elevation change from slope percent.
            // Set rise and run from slope percent.
            switch (this.intEditType)
            {
                case 0://end elevation checked
                    // The change must be written before the free end, because setnmEndElevation
                    // reads it.
                    nmElevationChange.Value = setnmElevationChangeBySlope();
                    nmEndElevation.Value = setnmEndElevation();
                    // Set rise and run from slope percent.
                    CvxUtilities.SetnmSlopeRiseRunByPercent(nmSlopePercent,
                        nmSlopeRise, nmSlopeRun, true);
                    break;
                case 1://start elevation checked
                    nmElevationChange.Value = setnmElevationChangeBySlope();
                    nmStartElevation.Value = setnmStartElevation();
                    // Set rise and run from slope percent.
                    CvxUtilities.SetnmSlopeRiseRunByPercent(nmSlopePercent,
                        nmSlopeRise, nmSlopeRun, true);
                    break;
            }

            nmElevationChange.ValueChanged += nmElevationChange_ValueChanged;
            nmEndElevation.ValueChanged += nmEndElevation_ValueChanged;
            nmStartElevation.ValueChanged += nmStartElevation_ValueChanged;
            nmSlopeRise.ValueChanged += nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged += nmSlopeRun_ValueChanged;

            apply3dLengthToUI();
        }

        /// <summary>
        /// SL1006.92 - Set the slope based on a change in the elevation difference.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nmElevationChange_ValueChanged(object sender, EventArgs e)
        {
            // Temporarily remove much of the event handling from existing controls to prevent recursion.
            nmEndElevation.ValueChanged -= nmEndElevation_ValueChanged;
            nmStartElevation.ValueChanged -= nmStartElevation_ValueChanged;
            nmSlopePercent.ValueChanged -= nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged -= nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged -= nmSlopeRun_ValueChanged;

            // Update the calculated offset from structures.
            decimal elevationChange = nmElevationChange.Value -
                ((decimal)pipeDropCount * nmPipeDrop.Value);

            // The slope comes from the change minus the offsets, then the free end moves by the
            // full change. Example: a change of −0.7 with 3 structures at 0.1 leaves −1.0 for the
            // grade itself, which over a length of 50 is a slope of 2%.
            switch (this.intEditType)
            {
                case 0://end elevation checked
                    nmSlopePercent.Value = setnmSlopePercentByElevationChange(elevationChange);
                    nmEndElevation.Value = setnmEndElevation();
                    // Set rise and run from slope percent.
                    CvxUtilities.SetnmSlopeRiseRunByPercent(nmSlopePercent,
                        nmSlopeRise, nmSlopeRun, true);
                    break;
                case 1://start elevation checked
                    nmSlopePercent.Value = setnmSlopePercentByElevationChange(elevationChange);
                    nmStartElevation.Value = setnmStartElevation();
                    // Set rise and run from slope percent.
                    CvxUtilities.SetnmSlopeRiseRunByPercent(nmSlopePercent,
                        nmSlopeRise, nmSlopeRun, true);
                    break;
            }

            nmEndElevation.ValueChanged += nmEndElevation_ValueChanged;
            nmStartElevation.ValueChanged += nmStartElevation_ValueChanged;
            nmSlopePercent.ValueChanged += nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged += nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged += nmSlopeRun_ValueChanged;

            apply3dLengthToUI();
        }

        /// <summary>
        /// SL1006.92 - Changes to starting elevation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nmStartElevation_ValueChanged(object sender, EventArgs e)
        {
            // This handler stays attached while it runs. That causes no recursion, because it
            // never writes nmStartElevation.
            nmElevationChange.ValueChanged -= nmElevationChange_ValueChanged;
            nmEndElevation.ValueChanged -= nmEndElevation_ValueChanged;
            nmSlopePercent.ValueChanged -= nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged -= nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged -= nmSlopeRun_ValueChanged;

            switch (this.intEditType)
            {
                // In hold-start mode the start box is disabled, so nothing is derived from it.
                case 0://end elevation checked
                    break;
                // The end is held and the start has moved. The change becomes end − start, then
                // the slope is recomputed from the change less the offsets.
                case 1://start elevation checked
                    // Calculate the elevation change from the two elevation values.
                    nmElevationChange.Value = setnmElevationChangeByElevationRange();

                    // Update the calculated offset from structures.
                    decimal elevationChange = nmElevationChange.Value -
                        ((decimal)pipeDropCount * nmPipeDrop.Value);

                    nmSlopePercent.Value = setnmSlopePercentByElevationChange(elevationChange);

                    // Set rise and run from slope percent.
                    CvxUtilities.SetnmSlopeRiseRunByPercent(nmSlopePercent,
                        nmSlopeRise, nmSlopeRun, true);
                    break;
                // The slope and the change stay the same, and the end moves by the same amount as
                // the start. Example: the start moves from 100.0 to 101.0 with a change of −0.7,
                // so the end becomes 100.3.
                case 2://hold slope checked
                    nmEndElevation.Value = setnmEndElevation();
                    break;
            }

            nmElevationChange.ValueChanged += nmElevationChange_ValueChanged;
            nmEndElevation.ValueChanged += nmEndElevation_ValueChanged;
            nmSlopePercent.ValueChanged += nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged += nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged += nmSlopeRun_ValueChanged;

            apply3dLengthToUI();
        }

        /// <summary>
        /// SL1006.92 - Changes to ending elevation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nmEndElevation_ValueChanged(object sender, EventArgs e)
        {
            nmElevationChange.ValueChanged -= nmElevationChange_ValueChanged;
            nmStartElevation.ValueChanged -= nmStartElevation_ValueChanged;
            nmSlopePercent.ValueChanged -= nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged -= nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged -= nmSlopeRun_ValueChanged;

            switch (this.intEditType)
            {
                // The start is held and the end has moved. The change becomes end − start, then
                // the slope is computed from the change less the offsets, then rise/run from the
                // slope.
                case 0://end elevation checked

                    // Calculate the elevation change from the two elevation values.
                    nmElevationChange.Value = setnmElevationChangeByElevationRange();

                    // Update the calculated offset from structures.
                    decimal elevationChange = 
                        (nmElevationChange.Value - ((decimal)pipeDropCount * nmPipeDrop.Value));

                    nmSlopePercent.Value = setnmSlopePercentByElevationChange(elevationChange);

                    // Set rise and run from slope percent.
                    CvxUtilities.SetnmSlopeRiseRunByPercent(nmSlopePercent,
                        nmSlopeRise, nmSlopeRun, true);
                    break;
                case 1://start elevation checked
                    break;
                // The slope is held, so the start follows the end by the unchanged change.
                case 2://hold slope checked
                    nmStartElevation.Value = setnmStartElevation();
                    break;
            }

            nmElevationChange.ValueChanged += nmElevationChange_ValueChanged;
            nmStartElevation.ValueChanged += nmStartElevation_ValueChanged;
            nmSlopePercent.ValueChanged += nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged += nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged += nmSlopeRun_ValueChanged;

            apply3dLengthToUI();
        }

        /// <summary>
        /// SL1006.92 - Change pipe center line elevation difference due to pipe size change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nmPipeDrop_ValueChanged(object sender, EventArgs e)
        {
            // A change to the offset keeps the slope and moves the free end.
            setElevationOffsetAtStructures();
        }

        /// <summary>
        /// Recalculate Elevation Change and the appropriate elevation based on 
        /// changes to the Elevation Offset at Structures, or based on a selection of
        /// whether or not to ignore structures (nulls) as it relates to the total
        /// number of elevation offsets for this run.
        /// </summary>
        private void setElevationOffsetAtStructures()
        {
            nmElevationChange.ValueChanged -= nmElevationChange_ValueChanged;
            nmStartElevation.ValueChanged -= nmStartElevation_ValueChanged;
            nmEndElevation.ValueChanged -= nmEndElevation_ValueChanged;
            nmSlopePercent.ValueChanged -= nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged -= nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged -= nmSlopeRun_ValueChanged;

            // The slope is held fixed. The change is recomputed as the slope part plus the new
            // total offset, and the free end moves. Example: a length of 50, a slope of 2% and 3
            // structures: raising the offset from 0.1 to 0.2 turns a change of −0.7 into −0.4, so
            // a held start of 100.0 moves the end from 99.3 to 99.6.
            switch (this.intEditType)
            {
                case 0://end elevation checked
                    nmElevationChange.Value = setnmElevationChangeBySlope();
                    nmEndElevation.Value = setnmEndElevation();
                    break;
                case 1://start elevation checked
                    nmElevationChange.Value = setnmElevationChangeBySlope();
                    nmStartElevation.Value = setnmStartElevation();
                    break;
                // In hold-slope mode no box is written here; only the 3D length below is
                // refreshed.
                case 2://hold slope checked
                    break;
            }

            nmElevationChange.ValueChanged += nmElevationChange_ValueChanged;
            nmStartElevation.ValueChanged += nmStartElevation_ValueChanged;
            nmEndElevation.ValueChanged += nmEndElevation_ValueChanged;
            nmSlopePercent.ValueChanged += nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged += nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged += nmSlopeRun_ValueChanged;

            apply3dLengthToUI();
        }

        /// <summary>
        /// SL1006.92 - Set slope percent from the change in elevation (includes offsets at structures).
        /// </summary>
        /// <param name="elevationChange"></param>
        /// <returns></returns>
        private decimal setnmSlopePercentByElevationChange(decimal elevationChange)
        {
            // Percent = −(change / length) × 100. The decimal literal is 1000 with scale 1, which
            // is 100.0. Example: a change of −1.0 over a length of 50 gives 2.0. A zero length
            // makes the decimal division throw.
            decimal slopeFromElevationDifference = 
                (-elevationChange /(decimal)myLength2dValue) * 
                new decimal(1000, 0, 0, false, 1); // convert to percent.

            // Clamp the result to the range −1e26 to 1e8.
            if (slopeFromElevationDifference > 100000000m)
            {
                return 100000000m;
            }
            else if (slopeFromElevationDifference < -100000000000000000000000000m)//SL 1006.128
            {
                return -100000000000000000000000000m;
            }
            else
            {
                return slopeFromElevationDifference;
            }
        }

        /// <summary>
        /// SL1006.92 - Set start elevation from end elevation - change in elevation.
        /// </summary>
        /// <returns></returns>
        private decimal setnmStartElevation()
        {
            // Start = End - Change in Elevation
            return nmEndElevation.Value - nmElevationChange.Value;
        }

        /// <summary>
        /// SL1006.92 - Set end elevation from start elevation + change in elevation.
        /// </summary>
        /// <returns></returns>
        private decimal setnmEndElevation()
        {
            // End = Start + Change in Elevation
            return nmStartElevation.Value + nmElevationChange.Value;
        }

        /// <summary>
        /// SL1006.92 - Calculate elevation change from a particular slope percent
        /// with consideration for the deduction due to structures.
        /// </summary>
        /// <returns></returns>
        private decimal setnmElevationChangeBySlope()
        {
            // The inverse of setnmSlopePercentByElevationChange. The grade part is −length ×
            // percent / 100, and the total offset pipeDropCount × offset is added to it. Example:
            // 50 × −2 / 100 = −1.0, plus 3 × 0.1, gives −0.7.
            return (((decimal)myLength2dValue * (-1 * nmSlopePercent.Value / new decimal(1000, 0, 0, false, 1)))
                // SL1006.102 - apply total pipe drop at structures.
                + ((decimal)pipeDropCount * this.nmPipeDrop.Value));
        }

        /// <summary>
        /// SL1006.92 - Calculate elevation change by start and end elevations.
        /// </summary>
        /// <returns></returns>
        private decimal setnmElevationChangeByElevationRange()
        {
            // The change is end minus start, so a pipe that falls from start to end has a negative
            // change.
            return nmEndElevation.Value - nmStartElevation.Value;
        }

        /// <summary>
        /// Synchronize all user interface parameters.
        /// </summary>
        private void updateValues()
        {
            // SL1006.93 - Temporarily remove this event handling from existing controls
            // to prevent recursion.
            nmElevationChange.ValueChanged -= nmElevationChange_ValueChanged;
            nmEndElevation.ValueChanged -= nmEndElevation_ValueChanged;
            nmStartElevation.ValueChanged -= nmStartElevation_ValueChanged;
            nmSlopePercent.ValueChanged -= nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged -= nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged -= nmSlopeRun_ValueChanged;

            // Load the boxes from the triple component that matches the elevation type. Then
            // derive the change, the slope and rise/run in that order, so each step reads the
            // value that was just written.
            switch (this.myEditElevationType)
            {
                case PipeElevationEditType.Invert:
                    nmStartElevation.Value = (Decimal)this.myStartElevationValues.X;
                    nmEndElevation.Value = (Decimal)this.myEndElevationValues.X;
                    break;
                case PipeElevationEditType.Centerline:
                    nmStartElevation.Value = (Decimal)this.myStartElevationValues.Y;
                    nmEndElevation.Value = (Decimal)this.myEndElevationValues.Y;
                    break;
                case PipeElevationEditType.Crown:
                    nmStartElevation.Value = (Decimal)this.myStartElevationValues.Z;
                    nmEndElevation.Value = (Decimal)this.myEndElevationValues.Z;
                    break;
            }

            // Calculate the current elevation change from the two elevation values.
            nmElevationChange.Value = setnmElevationChangeByElevationRange();

            // Update the calculated offset from structures.
            decimal elevationChange = nmElevationChange.Value -
                ((decimal)pipeDropCount * nmPipeDrop.Value);

            // Uses the same offset-free slope as nmElevationChange_ValueChanged.
            nmSlopePercent.Value = setnmSlopePercentByElevationChange(elevationChange);

            // Set rise and run from slope percent.
            CvxUtilities.SetnmSlopeRiseRunByPercent(nmSlopePercent,
                nmSlopeRise, nmSlopeRun, true);

            // During Load, this attach step is what first subscribes these handlers. Each detach
            // above is paired with an attach here, so repeated calls leave exactly one
            // subscription per handler.
            nmElevationChange.ValueChanged += nmElevationChange_ValueChanged;
            nmEndElevation.ValueChanged += nmEndElevation_ValueChanged;
            nmStartElevation.ValueChanged += nmStartElevation_ValueChanged;
            nmSlopePercent.ValueChanged += nmSlopePercent_ValueChanged;
            nmSlopeRise.ValueChanged += nmSlopeRise_ValueChanged;
            nmSlopeRun.ValueChanged += nmSlopeRun_ValueChanged;

            this.apply3dLengthToUI();

            string UIStartCenter;
            string UIEndCenter;

            // The start and end label texts depend on run mode. The group titles depend on the
            // elevation type, and Invert is also the fallback for them.
            if (usePipeRunEditMode)
            {
                UIStartCenter = Localizer.GetString("ESUI_Start_Elevation_of_Pipe_Run");
                UIEndCenter = Localizer.GetString("ESUI_End_Elevation_of_Pipe_Run");
            }
            else
            {
                UIStartCenter = Localizer.GetString("ESUI_Start_Elevation_of_Pipe");
                UIEndCenter = Localizer.GetString("ESUI_End_Elevation_of_Pipe");
            }

            switch (this.myEditElevationType)
            {
                case PipeElevationEditType.Crown:
                    gbStart.Text = Localizer.GetString("ESUI_Start_Elevation_Crown");
                    gbEnd.Text = Localizer.GetString("ESUI_End_Elevation_Crown");
                    lbStartElevation.Text = UIStartCenter;
                    lbEndElevation.Text = UIEndCenter;
                    break;
                case PipeElevationEditType.Centerline:
                    gbStart.Text = Localizer.GetString("ESUI_Start_Elevation_Centerline");
                    gbEnd.Text = Localizer.GetString("ESUI_End_Elevation_Centerline");
                    lbStartElevation.Text = UIStartCenter;
                    lbEndElevation.Text = UIEndCenter;
                    break;
                case PipeElevationEditType.Invert:
                default:
                    gbStart.Text = Localizer.GetString("ESUI_Start_Elevation_Invert");
                    gbEnd.Text = Localizer.GetString("ESUI_End_Elevation_Invert");
                    lbStartElevation.Text = UIStartCenter;
                    lbEndElevation.Text = UIEndCenter;
                    break;
            }           
        }

        private void rbHoldStart_CheckedChanged(object sender, EventArgs e)
        {
            // Holding the start makes the end the free box, so intEditType is 0.
            intEditType = 0;//end elevation
            // Only the held end's box is disabled; the change, slope and rise/run stay editable.
            this.lbStartElevation.Enabled = this.nmStartElevation.Enabled = false;
            this.lbEndElevation.Enabled = this.nmEndElevation.Enabled = true;
            this.lbElevationChange.Enabled = this.nmElevationChange.Enabled = true;
            this.lbSlopePercent.Enabled = this.nmSlopePercent.Enabled = true;
            this.lbSlopeRiseAndRun.Enabled = this.nmSlopeRise.Enabled = this.nmSlopeRun.Enabled = true;
            // Focus the end box and select its whole text, so typing replaces it.
            this.nmEndElevation.Focus();
            this.nmEndElevation.Select();
            this.nmEndElevation.Select(0, this.nmEndElevation.Text.Length);
        }

        private void rbHoldEnd_CheckedChanged(object sender, EventArgs e)
        {
            // Holding the end makes the start the free box, so intEditType is 1.
            intEditType = 1;//start elevation
            this.lbStartElevation.Enabled = this.nmStartElevation.Enabled = true;
            this.lbEndElevation.Enabled = this.nmEndElevation.Enabled = false;
            this.lbElevationChange.Enabled = this.nmElevationChange.Enabled = true;
            this.lbSlopePercent.Enabled = this.nmSlopePercent.Enabled = true;
            this.lbSlopeRiseAndRun.Enabled = this.nmSlopeRise.Enabled = this.nmSlopeRun.Enabled = true;
            this.nmStartElevation.Focus();
            this.nmStartElevation.Select();
            this.nmStartElevation.Select(0, this.nmStartElevation.Text.Length);
        }

        private void rbHoldSlope_CheckedChanged(object sender, EventArgs e)
        {
            // Both ends stay editable and move together. The change, slope and rise/run boxes are
            // locked.
            intEditType = 2;//hold slope
            this.lbStartElevation.Enabled = this.nmStartElevation.Enabled = true;
            this.lbEndElevation.Enabled = this.nmEndElevation.Enabled = true;
            this.lbElevationChange.Enabled = this.nmElevationChange.Enabled = false;
            this.lbSlopePercent.Enabled = this.nmSlopePercent.Enabled = false;
            this.lbSlopeRiseAndRun.Enabled = this.nmSlopeRise.Enabled = this.nmSlopeRun.Enabled = false;
            this.nmStartElevation.Focus();
            this.nmStartElevation.Select();
            this.nmStartElevation.Select(0, this.nmStartElevation.Text.Length);
        }

        /// <summary>
        /// Converts the boxes to crown. GetElevationsFromUI first reads them under the old type
        /// into the triples, before myEditElevationType changes. Then updateValues shows the crown
        /// component. Example: an invert of 100.0 with offsets 0.3 and 0.3 becomes a crown of
        /// 100.6.
        /// </summary>
        private void rbCrown_CheckedChanged(object sender, EventArgs e)
        {
            // convert from current settings to crown
            GetElevationsFromUI();
            myEditElevationType = PipeElevationEditType.Crown; 
            updateValues();
        }

        /// <summary>
        /// Same conversion, toward centerline; the invert 100.0 from the example would show as
        /// 100.3.
        /// </summary>
        private void rbCenterline_CheckedChanged(object sender, EventArgs e)
        {
            // convert from current settings to centerline
            GetElevationsFromUI();
            myEditElevationType = PipeElevationEditType.Centerline;
            updateValues();
        }

        /// <summary>
        /// Same conversion, toward invert; the triple's X value is shown.
        /// </summary>
        private void rbInvert_CheckedChanged(object sender, EventArgs e)
        {
            // convert from current settings to invert
            GetElevationsFromUI();
            myEditElevationType = PipeElevationEditType.Invert;
            updateValues();
        }

        /// <summary>
        /// SL1006.102 - Change pipe elevation drop at structures if the
        /// user has elected to ignore null structures or not.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPipeDropAtNullStructures_CheckedChanged(object sender, EventArgs e)
        {
            // Recount the places where the offset applies, then recompute with the slope held.
            // Example: 3 geometric and 2 null structures at 0.1 give a total offset of 0.5, or 0.3
            // when nulls are ignored.
            if (cbIgnoreNullStructures.Checked)
            {
                // User selected to ignore null structures.
                pipeDropCount = geometricStructureCount;
            }
            else
            {
                // User selected to NOT ignore null structures.
                pipeDropCount = geometricStructureCount + nullStructureCount;
            }

            this.setElevationOffsetAtStructures();
        }

        /// <summary>
        /// The four generic handlers forward the key, click and focus events of every numeric box
        /// on the form to the shared CvxNumericUpDownTools handlers.
        /// </summary>
        private void nmGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_KeyDown(sender, e);
        }

        private void nmGeneric_KeyUp(object sender, KeyEventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_KeyUp(sender, e);
        }

        private void nmGeneric_Click(object sender, EventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_Click(sender, e);
        }

        private void nmGeneric_Enter(object sender, EventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_Enter(sender, e);
        }

        #endregion
    }
}
