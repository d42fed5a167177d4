/*
 * Prepares the preferences dialog when it loads and checks for unsaved changes when it is
 * cancelled. On load it localizes the UI, picks the opening tab and fills every drop-down list.
 * The lists come from the viewer scale factors, the template variable lists and the enum-backed
 * dictionaries. It then loads icons sized for the current Windows scaling and finally copies the
 * current style into the controls. On closing, only a Cancel result reads the controls back and
 * compares the result with initialStyle. That comparison decides whether the unsaved-changes check
 * is raised.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cvx = ObreRel.C3D.ProjectExplorer.CvxUtilities;
using Loc = ObreRel.C3D.ProjectExplorer.CvxLocalize;
namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class PreferencesStyleForm : Form
    {
        private void preferencesForm_Load(object sender, EventArgs e)
        {
            localizeUI();

            // When category labels are turned off, each tab page keeps its place but shows no
            // caption text.
            if (!showCategoryLabels)
                foreach (TabPage tp in tCtrlPreferences.TabPages)
                    tp.Text = string.Empty;

            // If selecting InitialTabToOpen throws for any reason, such as a value that matches no
            // tab page, the catch falls back to the first tab instead of failing the whole load.
            try
            {
                tCtrlPreferences.SelectTab(InitialTabToOpen);
            }
            catch
            {
                tCtrlPreferences.SelectTab(0);
            }

            // All eight vertical exaggeration lists get the same values. Each integer factor is
            // written with two decimals in invariant culture, so 5 becomes "5.00" with a period on
            // every locale. Clearing first keeps a repeated load from duplicating entries.
            cbPvVerticalExaggeration.Items.Clear();
            foreach (int ivalue in ViewerVerticalScaleFactors)
                cbPvVerticalExaggeration.Items.Add(ivalue.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));

            cbFvVerticalExaggeration.Items.Clear();
            foreach (int ivalue in ViewerVerticalScaleFactors)
                cbFvVerticalExaggeration.Items.Add(ivalue.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));

            cbSvVerticalExaggeration.Items.Clear();
            foreach (int ivalue in ViewerVerticalScaleFactors)
                cbSvVerticalExaggeration.Items.Add(ivalue.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));

            cbCvVerticalExaggeration.Items.Clear();
            foreach (int ivalue in ViewerVerticalScaleFactors)
                cbCvVerticalExaggeration.Items.Add(ivalue.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));

            cbNvVerticalExaggeration.Items.Clear();
            foreach (int ivalue in ViewerVerticalScaleFactors)
                cbNvVerticalExaggeration.Items.Add(ivalue.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));

            cbRvVerticalExaggeration.Items.Clear();
            foreach (int ivalue in ViewerVerticalScaleFactors)
                cbRvVerticalExaggeration.Items.Add(ivalue.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));

            cbAvVerticalExaggeration.Items.Clear();
            foreach (int ivalue in ViewerVerticalScaleFactors)
                cbAvVerticalExaggeration.Items.Add(ivalue.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));

            cbUvVerticalExaggeration.Items.Clear();
            foreach (int ivalue in ViewerVerticalScaleFactors)
                cbUvVerticalExaggeration.Items.Add(ivalue.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));

            // The quick report and quick table title lists are both filled from the same quick
            // table title variable list, while file-name lists use their own variable sets.
            cbQuickReportFileNameTemplate.Items.Clear();
            cbQuickReportFileNameTemplate.Items.AddRange(CvxDataGridTools.GetFileNameVariablesForQuickReportsAsStrings());
            cbQuickReportTitleCellTextTemplate.Items.Clear();
            cbQuickReportTitleCellTextTemplate.Items.AddRange(CvxDataGridTools.GetTitleCellVariablesForQuickTablesAsStrings());
            cbQuickTableTitleCellTextTemplate.Items.Clear();
            cbQuickTableTitleCellTextTemplate.Items.AddRange(CvxDataGridTools.GetTitleCellVariablesForQuickTablesAsStrings());
            cbObjectSetFileNameTemplate.Items.Clear();
            cbObjectSetFileNameTemplate.Items.AddRange(CvxDataGridTools.GetFileNameVariablesForObjectSetsAsStrings());
            cbObjectSetTitleCellTextTemplate.Items.Clear();
            cbObjectSetTitleCellTextTemplate.Items.AddRange(CvxDataGridTools.GetTitleCellVariablesForObjectSetsAsStrings());

            // Object set actions are bound through an integer-keyed dictionary in the order
            // returned by the helper, not in enum order.
            var objectSetActions = Cvx.GetReorderedObjectSetActionList();
            Cvx.ApplyIntegerDictionaryToCombobox(cbObjectSetAction, objectSetActions);

            var reportFileTypes = new Dictionary<int, string>();
            // Each enum key is cast back to ReportOutputType to get its localized label, so the
            // combo's integer keys line up with the enum values.
            foreach (var kvp in NetApi.GetEnumAsDictionary(ReportOutputType.TxtFile))
            {
                reportFileTypes.Add(kvp.Key, Loc.ReportFileTypeEnumToText((ReportOutputType)kvp.Key));
            }
            Cvx.ApplyIntegerDictionaryToCombobox(cbQuickReportFileType, reportFileTypes);

            var incrementStyles = new Dictionary<int, string>();
            // Builds the increment style choices the same way, with text from
            // reportVersionIncrementStyleToText instead of the localizer.
            foreach (var kvp in NetApi.GetEnumAsDictionary(CvxReportVersionIncrementStyle.EachAutoCADSession))
            {
                incrementStyles.Add(kvp.Key, reportVersionIncrementStyleToText((CvxReportVersionIncrementStyle)kvp.Key));
            }
            Cvx.ApplyIntegerDictionaryToCombobox(cbReportIncrement, incrementStyles);

            NativeMethods.SetImageListBackColor(imageList_16.Handle, -1);

            using (Graphics g = this.CreateGraphics())
            {
                // Returns a resource-name prefix for the current scaling and the matching icon
                // size through iconSize. Each bitmap below is loaded as an embedded resource named
                // prefix plus file name, relative to this form's type.
                string windowsScalingFactor = Cvx.GetWindowsScalingFactor(g, out Size iconSize);

                // The images are added in a fixed order, report at index 0 through subassembly at
                // index 9, so anything selecting these images by index depends on this order.
                imageList_16.Images.Clear();
                imageList_16.ImageSize = iconSize;
                imageList_16.Images.Add(new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "report_16.png")));
                imageList_16.Images.Add(new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "profile_design_16.png")));
                imageList_16.Images.Add(new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "assembly_16.png")));
                imageList_16.Images.Add(new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "pipe_network_16.png")));
                imageList_16.Images.Add(new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "section_16.png")));
                imageList_16.Images.Add(new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "corridor_16.png")));
                imageList_16.Images.Add(new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "map_check_adjusted_16.png")));
                imageList_16.Images.Add(new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "feature_line_16.png")));
                imageList_16.Images.Add(new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "pressure_network_16.png")));
                imageList_16.Images.Add(new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "subassembly_16.png")));
                btnNewPreferencesFile.Image = new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "drawing_opened_16.png"));
                btnOpenPreferencesFile.Image = new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "generic_folder_opened_16.png"));
                btnSavePreferencesFile.Image = new Bitmap(this.GetType(), String.Format("{0}{1}", windowsScalingFactor, "part_builder_part_family_save_16.png"));

            }

            // Runs after every list and image is in place, copying the current preferences style
            // into the controls.
            setPreferencesStyleToForm();
        }

        private void preferencesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Results other than Cancel return at once without comparing anything.
            if ((sender as Form).DialogResult != DialogResult.Cancel)
                return;

            // Reads the controls back into the style and returns whether the report file naming
            // template is valid.
            bool hasValidReportFileNamingTemplate = getPreferencesStyleFromForm();
            bool fileHasBeenChanged = !PreferencesStyle.Equals(initialStyle);

            // An invalid naming template is treated like a change, so the unsaved-changes check
            // runs even when the style equals initialStyle. The closing event args are handed to
            // the helper with that flag.
            Cvx.CheckForUnsavedStyleChanges(e, fileHasBeenChanged || !hasValidReportFileNamingTemplate, false);
        }
    }
}
