/*
 * Shows a dialog for choosing an alignment's station range, a PI type filter and a sample line
 * group filter for calculated stations. The constructor stores the incoming settings and resolves
 * the alignment: a profile id is replaced by the id of the alignment it belongs to. Load reads
 * that alignment's start and end stations and name, fills the status strip, and sets up the
 * numeric, combo and drop-down controls. Every change to either station re-runs
 * validateStationValues, which sets the status message and turns the OK button on or off. Clicking
 * OK copies the control values back into the internal fields, which hold the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;

using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using CivilApplication = Autodesk.Civil.ApplicationServices.CivilApplication;
using CivilDocument = Autodesk.Civil.ApplicationServices.CivilDocument;


namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class FilterAlignmentOrProfileForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only when the constructor is given an Alignment or a Profile id; for any other
        /// object class it stays Null and Load skips every alignment-dependent step.
        /// </summary>
        internal ObjectId alignmentId = ObjectId.Null;
        internal ObjectId sampleLineGroupIdFilter = ObjectId.Null;

        /// <summary>
        /// These internal fields carry the starting settings in and, after btnOk_Click, the chosen
        /// settings out.
        /// </summary>
        internal bool isStationRangeLimited;
        internal double startStation;
        internal double endStation;
        internal CvxAlignmentPiFilter piFilter;
        /// <summary>
        /// Decides which group box is usable: the PI group only for design PIs, the station filter
        /// group only for station samples.
        /// </summary>
        CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles subObjectType;

        /// <summary>
        /// Positions in imageList_16; they must match the order in which Load adds the two bitmaps.
        /// </summary>
        const int nullObjectImageIndex = 0;
        const int sampleLineGroupImageIndex = 1;
        /// <summary>
        /// Fallback bounds used when no alignment can be read. Being so wide, they keep
        /// validateStationValues from reporting a start or end station as outside the alignment.
        /// </summary>
        double alignmentStartStation = -7.922816251426434e+28;
        double alignmentEndStation = 7.922816251426434e+28;
        /// <summary>
        /// Overwritten by the constructor. It controls rounding in validation, the numeric
        /// controls' decimals and the status strip format.
        /// </summary>
        int decimalPlaces = 2;

        internal FilterAlignmentOrProfileForm(ObjectId _alignmentOrProfileId,
                                              bool _isStationRangeLimited,
                                              double _startStation,
                                              double _endStation,
                                              int _decimalPlaces,
                                              CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles _subObjectType,
                                              CvxAlignmentPiFilter _piTypeFilter,
                                              ObjectId _sampleLineGroupId)
        {
            isStationRangeLimited = _isStationRangeLimited;
            startStation = _startStation;
            endStation = _endStation;
            decimalPlaces = _decimalPlaces;
            subObjectType = _subObjectType;
            piFilter = _piTypeFilter;
            sampleLineGroupIdFilter = _sampleLineGroupId;

            // The object class is compared without opening the object. Only the profile case needs
            // a transaction.
            if (_alignmentOrProfileId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
            {
                alignmentId = _alignmentOrProfileId;
            }
            else if (_alignmentOrProfileId.ObjectClass == RXObject.GetClass(typeof(Profile)))
            {
                // Read-only use: the transaction is disposed without Commit, which aborts it, and
                // nothing is changed.
                using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    using (Profile theProfile = ts.GetObject(_alignmentOrProfileId, OpenMode.ForRead) as Profile)
                    {
                        if (theProfile != null)
                        {
                            alignmentId = theProfile.AlignmentId;
                        }
                    }
                }
            }

            // Runs after the fields are set, but the controls are only filled from those fields
            // later, in Load.
            InitializeComponent();
        }

        private void filterAlignmentOrProfileForm_Load(object sender, EventArgs e)
        {
            // Runs first so the localized texts are in place before the status label and drop-down
            // text are changed below.
            localizeUI();

            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (NetApi.IsValidObjectId(alignmentId))
                {
                    string strAlignmentName = string.Empty;
                    // If the alignment cannot be opened, the ref values keep their wide defaults
                    // and the name stays empty.
                    getAlignmentStartAndEndStationByObjectId(ts, alignmentId, ref alignmentStartStation, ref alignmentEndStation, ref strAlignmentName);
                    // Both stations at zero mean no range was given, so the full alignment is
                    // used. For example, 0 and 0 on an alignment running from 100 to 850 become
                    // 100 and 850. For that reason a genuine 0 to 0 range cannot be passed in.
                    if (startStation == 0 && endStation == 0)
                    {
                        startStation = alignmentStartStation;
                        endStation = alignmentEndStation;
                    }

                    // The strip is cleared first, then the name, start and end labels are added,
                    // each followed by a separator.
                    ssAlignmentDetails.Items.Clear();

                    var _alignmentName = new ToolStripStatusLabel(string.Format(Localizer.GetString("FAUI_Alignment_0"), strAlignmentName))
                    {
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                        BorderSides = ToolStripStatusLabelBorderSides.None,
                        BorderStyle = Border3DStyle.Flat,
                        DisplayStyle = ToolStripItemDisplayStyle.Text
                    };
                    ssAlignmentDetails.Items.Add(_alignmentName);
                    ssAlignmentDetails.Items.Add(new ToolStripSeparator());

                    // Fixed-point with invariant culture. For example, with decimalPlaces 2, a
                    // station of 1234.5 shows as "1234.50" whatever the user's locale.
                    var _alignmentStartStation = new ToolStripStatusLabel(string.Format(Localizer.GetString("FAUI_Start_Station_0"), alignmentStartStation.ToString("F" + decimalPlaces.ToString(), CultureInfo.InvariantCulture)))
                    {
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                        BorderSides = ToolStripStatusLabelBorderSides.None,
                        BorderStyle = Border3DStyle.Flat,
                        DisplayStyle = ToolStripItemDisplayStyle.Text
                    };
                    ssAlignmentDetails.Items.Add(_alignmentStartStation);
                    ssAlignmentDetails.Items.Add(new ToolStripSeparator());

                    var _alignmentEndStation = new ToolStripStatusLabel(string.Format(Localizer.GetString("FAUI_End_Station_0"), alignmentEndStation.ToString("F" + decimalPlaces.ToString(), CultureInfo.InvariantCulture)))
                    {
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                        BorderSides = ToolStripStatusLabelBorderSides.None,
                        BorderStyle = Border3DStyle.Flat,
                        DisplayStyle = ToolStripItemDisplayStyle.Text
                    };
                    ssAlignmentDetails.Items.Add(_alignmentEndStation);
                    ssAlignmentDetails.Items.Add(new ToolStripSeparator());
                }

                // Apply the settings………
                // Apply the decimal places and min/max to the Start and End Station controls
                nmStartStation.Minimum = nmEndStation.Minimum = new decimal(-1, -1, -1, true, 0);
                // Minimum and Maximum must be widened before Value is assigned. NumericUpDown
                // throws ArgumentOutOfRangeException for values outside its range, which defaults
                // to 0 to 100.
                nmStartStation.Maximum = nmEndStation.Maximum = new decimal(-1, -1, -1, false, 0);
                // Replaces the single decimal set in the designer.
                nmStartStation.DecimalPlaces = nmEndStation.DecimalPlaces = decimalPlaces;

                // Populate the controls with their default values………
                // Set the CheckBox
                cbUseStationLimit.Checked = isStationRangeLimited;
                // Each assignment raises ValueChanged when the value differs. After the first one,
                // validation briefly compares the new start with the old end value.
                nmStartStation.Value = (decimal)startStation;
                nmEndStation.Value = (decimal)endStation;

                // Enable/Disable the Start and End Station controls based on the CheckBox
                areStationControlsEnabled();

                // Called explicitly because ValueChanged does not fire when the assigned values
                // equal the current ones, and the label and OK state must still be set.
                validateStationValues((double)nmStartStation.Value, (double)nmEndStation.Value);

                // Only the design-PI sub-object type can use the PI filter.
                groupBox2.Enabled = subObjectType == CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs;
                Dictionary<int, string> piFilterDict = new Dictionary<int, string>();
                // Each enum key is mapped to its localized text and bound to the combo box, so
                // SelectedValue below can select by the enum's integer value.
                foreach (var enu in NetApi.GetEnumAsDictionary(CvxAlignmentPiFilter.ShowAll))
                {
                    piFilterDict.Add(enu.Key, CvxLocalize.AlignmentPiFilterEnumToText((CvxAlignmentPiFilter)enu.Key));
                }
                CvxUtilities.ApplyIntegerDictionaryToCombobox(cbAlignmentPiFilter, piFilterDict);
                cbAlignmentPiFilter.SelectedValue = (int)piFilter;

                // ImageList
                NativeMethods.SetImageListBackColor(imageList_16.Handle, -1);

                using (Graphics graphics = CreateGraphics())
                {
                    // Returns a file-name prefix and the icon size for the current display
                    // scaling. The bitmaps are then loaded as embedded resources, relative to this
                    // type, under that prefix.
                    string scaling = CvxUtilities.GetWindowsScalingFactor(graphics, out Size size16);
                    imageList_16.Images.Clear();
                    imageList_16.ImageSize = size16;

                    // ImageIndex 0 -> no sample line group
                    imageList_16.Images.Add(new Bitmap(GetType(), $"{scaling}part_builder_catalog_generic_16.png"));
                    // ImageIndex 1 -> sample line group
                    imageList_16.Images.Add(new Bitmap(GetType(), $"{scaling}sample_line_group_16.png"));
                }

                // Initialize controls………
                gbStationFilter.Enabled = subObjectType == CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentStationSamples;
                // Puts the button into its "none" state. Tag must always hold an ObjectId because
                // btnOk_Click and ddStationFilter_DropDownOpening cast it directly.
                ddStationFilter.DropDown.ImageList = imageList_16;
                ddStationFilter.DropDownItems.Clear();
                ddStationFilter.Tag = ObjectId.Null;
                ddStationFilter.Text = CvxStringConversions.strNone;
                ddStationFilter.Image = imageList_16.Images[nullObjectImageIndex];

                if (NetApi.IsValidObjectId(alignmentId))
                {
                    using (Alignment theAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
                    {
                        if (theAlignment != null)
                        {
                            // Hands the incoming sample line group id to the shared helper, which
                            // uses it together with the alignment to set up the button.
                            CvxUtilities.SetCalculatedStationsFilterButtonBySLG(ts, ddStationFilter, theAlignment, sampleLineGroupIdFilter, sampleLineGroupImageIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaves all three ref values unchanged when the id is invalid or is not an Alignment, so
        /// callers should pass sensible defaults.
        /// </summary>
        private static void getAlignmentStartAndEndStationByObjectId(Transaction ts,
                                                                     ObjectId alignmentId,
                                                                     ref double _alignmentStartStation,
                                                                     ref double _alignmentEndStation,
                                                                     ref string _strAlignmentName)
        {
            if (NetApi.IsValidObjectId(alignmentId))
            {
                using (Alignment theAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
                {
                    if (theAlignment != null)
                    {
                        _alignmentStartStation = theAlignment.StartingStation;
                        _alignmentEndStation = theAlignment.EndingStation;
                        _strAlignmentName = theAlignment.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder texts. The range status label is emptied so that
        /// only validateStationValues writes to it.
        /// </summary>
        private void localizeUI()
        {
            this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_AlignmentFilter"));

            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
            groupBox1.Text = Localizer.GetString("FAUI_Choose_Station_Range");
            gbStationFilter.Text = Localizer.GetString("FAUI_Choose_Station_Filter");
            groupBox2.Text = Localizer.GetString("FAUI_Choose_PI_Type");
            lbCalculatedStationFilter.Text = Localizer.GetString("FAUI_Station_filter_Label");
            lbStationFilter.Text = Localizer.GetString("EXUI_Filter_by");
            ddStationFilter.Text = CvxStringConversions.strNone;
            ddStationFilter.ToolTipText = Localizer.GetString("EXUI_FilterBy_SampleLineGroup");
            cbUseStationLimit.Text = Localizer.GetString("FAUI_Limit_output_by_station");
            lbStartStation.Text = Localizer.GetString("FAUI_Start_Station");
            lbEndStation.Text = Localizer.GetString("FAUI_End_Station");
            lbStationRangeStatus.Text = string.Empty;
            lbAlignmentPiFilter.Text = Localizer.GetString("FAUI_FilterAlignmentPIsByType");
        }

        /// <summary>
        /// Runs before the form closes, because the designer gives btnOk DialogResult.OK. Cancel
        /// leaves the fields as they were, except that Load may already have replaced zero stations
        /// with the alignment's limits.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            startStation = (double)nmStartStation.Value;
            endStation = (double)nmEndStation.Value;
            isStationRangeLimited = cbUseStationLimit.Checked;
            // Read by list position here, while Load selected the item by value.
            piFilter = (CvxAlignmentPiFilter)cbAlignmentPiFilter.SelectedIndex;
            sampleLineGroupIdFilter = (ObjectId)ddStationFilter.Tag;
        }

        /// <summary>
        /// Given a Start Station and an End Station, determine if they are both valid numbers and the Start Station is less than the End Station………
        /// </summary>
        /// <param name="_startStation"></param>
        /// <param name="_endStation"></param>
        private void validateStationValues(double _startStation, double _endStation)
        {
            // The checks run in order and stop at the first match. Values are compared after
            // rounding to decimalPlaces, so with 2 places, 100.004 and 100.001 both become 100.00
            // and are rejected as not increasing. Only this case disables OK; stations outside the
            // alignment are allowed but shown in blue.
            if (Math.Round(_startStation, decimalPlaces) >= Math.Round(_endStation, decimalPlaces))
            {
                // The selected start station is greater/equal to the end station
                // disable the OK button
                btnOk.Enabled = false;

                // Print the message on the dialog as to why OK is not available
                lbStationRangeStatus.ForeColor = Color.Red;
                lbStationRangeStatus.Text = Localizer.GetString("FAUI_End_station_value_must_be_greater");
                return;
            }

            // Start before the alignment while the end is inside it. For example, with an
            // alignment from 100 to 850, a range of 50 to 800 lands here.
            if (Math.Round(_startStation, decimalPlaces) < Math.Round(alignmentStartStation, decimalPlaces) &&
                Math.Round(_endStation, decimalPlaces) <= Math.Round(alignmentEndStation, decimalPlaces))
            {
                // The Start Station is before the start of the alignment
                // enable the OK button
                btnOk.Enabled = true;

                // Print the message that the start station is outside the alignment range
                lbStationRangeStatus.ForeColor = Color.Blue;
                lbStationRangeStatus.Text = Localizer.GetString("FAUI_Start_station_outside_range");
                return;
            }

            // Requires the start to be inside the alignment, so a range of 50 to 900 on a 100 to
            // 850 alignment falls through to the next check.
            if (Math.Round(_startStation, decimalPlaces) >= Math.Round(alignmentStartStation, decimalPlaces) &&
                Math.Round(_endStation, decimalPlaces) > Math.Round(alignmentEndStation, decimalPlaces))
            {
                // The End Station is past the end of the alignment
                // enable the OK button
                btnOk.Enabled = true;

                // Print the message that the end station is outside the alignment range
                lbStationRangeStatus.ForeColor = Color.Blue;
                lbStationRangeStatus.Text = Localizer.GetString("FAUI_end_station_outside_range");
                return;
            }

            // Reached only when both limits are outside, such as 50 to 900 in the example above.
            if (Math.Round(_startStation, decimalPlaces) < Math.Round(alignmentStartStation, decimalPlaces) &&
                Math.Round(_endStation, decimalPlaces) > Math.Round(alignmentEndStation, decimalPlaces))
            {
                // Both stations are outside the alignment
                // enable the OK button
                btnOk.Enabled = true;

                // Print the message that both stations are outside the alignment range
                lbStationRangeStatus.ForeColor = Color.Blue;
                lbStationRangeStatus.Text = Localizer.GetString("FAUI_Start_and_end_station_outside_range");
                return;
            }

            // Both start and end station end selected values are valid………
            // enable the OK button
            btnOk.Enabled = true;

            // Print the message…
            lbStationRangeStatus.ForeColor = Color.Green;
            lbStationRangeStatus.Text = Localizer.GetString("FAUI_Station_range_is_valid");
        }


        /// <summary>
        /// When the CheckBox value changes enable/disable the surrounding controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbUseStationLimit_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables or disables the controls. Validation still runs on station changes
            // whether or not the box is checked.
            areStationControlsEnabled();
        }

        /// <summary>
        /// Determine if the numeric station controls should be enabled based
        /// on the state of the CheckBox that should enable/disable then
        /// </summary>
        private void areStationControlsEnabled()
        {
            // Labels follow their numeric controls so the disabled state is also visible on the
            // captions.
            bool stationEnable = cbUseStationLimit.Checked;
            lbStartStation.Enabled = nmStartStation.Enabled = stationEnable;
            lbEndStation.Enabled = nmEndStation.Enabled = stationEnable;
        }

        /// <summary>
        /// The designer wires these four handlers to both numeric controls; each one forwards to
        /// the shared helper.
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

        /// <summary>
        /// Both handlers pass the current values of both controls, so it does not matter which one
        /// changed.
        /// </summary>
        private void nmStartStation_ValueChanged(object sender, EventArgs e)
        {
            validateStationValues((double)nmStartStation.Value, (double)nmEndStation.Value);
        }

        private void nmEndStation_ValueChanged(object sender, EventArgs e)
        {
            validateStationValues((double)nmStartStation.Value, (double)nmEndStation.Value);
        }

        private void ddStationFilter_DropDownOpening(object sender, EventArgs e)
        {
            // The current selection is passed to the helper so the menu can reflect it.
            ObjectId currentSampleLineGroupFilterId = (ObjectId)ddStationFilter.Tag;

            if (NetApi.IsValidObjectId(alignmentId))
            {
                using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    using (Alignment theAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
                    {
                        if (theAlignment != null)
                        {
                            // Runs on every opening rather than once in Load. Each menu item is
                            // wired to ddStationFilter_Click.
                            CvxUtilities.PopulateSampleLineGroupsFilterDropDowmMenu(ts, theAlignment, ddStationFilter, currentSampleLineGroupFilterId, nullObjectImageIndex, sampleLineGroupImageIndex, ddStationFilter_Click);
                        }
                    }
                }
            }
        }

        private void ddStationFilter_Click(object sender, EventArgs e)
        {
            // menuItem is null if the sender is not a ToolStripMenuItem; the helper receives it as
            // is.
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            // The helper updates the button from the chosen item, using imageList_16 for its
            // image.
            CvxUtilities.SetDropDownButtonFromSelectedItem(ddStationFilter, menuItem, imageList_16);
        }
    }
}
