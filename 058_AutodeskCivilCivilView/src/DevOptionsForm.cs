/*
 * Lets a developer edit application-wide flags with checkboxes: the constructor copies each
 * AppGlobals value into its box, the user changes boxes directly or through the Full and Minimal
 * presets, and closing the form writes every box back to AppGlobals. No change reaches AppGlobals
 * until the form closes.
 */
namespace Autodesk.Civil.CivilView
{
    using System;
    using System.Windows.Forms;

    public partial class DevOptionsForm : Form
    {
        public DevOptionsForm()
        {
            // This must run first, because it creates the checkboxes assigned below.
            InitializeComponent();

            _chkCommandLineOutput.Checked = AppGlobals.CommandLineOutput;
            _chkOfferCorridorRebuild.Checked = AppGlobals.OfferCorridorRebuild;
            _chkDoublePrecision.Checked = AppGlobals.DoublePrecision;
            _chkExportVesper.Checked = AppGlobals.ExportVesper;
            _chkIncludeAppliedSubassemblyShapes.Checked = AppGlobals.IncludeAppliedSubassemblyShapes;
            _chkIncludeAlignmentEntityData.Checked = AppGlobals.IncludeAlignmentEntityData;
            _chkIncludeAlignmentSubEntityData.Checked = AppGlobals.IncludeAlignmentSubEntityData;
            _chkIncludeProfileEntityData.Checked = AppGlobals.IncludeProfileEntityData;
            _chkIncludeProfilePVIData.Checked = AppGlobals.IncludeProfilePVIData;
        }

        /// <summary>
        /// No close reason is checked, so every close saves the boxes, including Enter or Escape,
        /// since OK is both the accept and the cancel button.
        /// </summary>
        private void DevOptionsFormClosing(object sender, FormClosingEventArgs e)
        {
            AppGlobals.CommandLineOutput = _chkCommandLineOutput.Checked;
            AppGlobals.OfferCorridorRebuild = _chkOfferCorridorRebuild.Checked;
            AppGlobals.DoublePrecision = _chkDoublePrecision.Checked;
            AppGlobals.ExportVesper = _chkExportVesper.Checked;
            AppGlobals.IncludeAppliedSubassemblyShapes = _chkIncludeAppliedSubassemblyShapes.Checked;
            AppGlobals.IncludeAlignmentEntityData = _chkIncludeAlignmentEntityData.Checked;
            AppGlobals.IncludeAlignmentSubEntityData = _chkIncludeAlignmentSubEntityData.Checked;
            AppGlobals.IncludeProfileEntityData = _chkIncludeProfileEntityData.Checked;
            AppGlobals.IncludeProfilePVIData = _chkIncludeProfilePVIData.Checked;
        }

        /// <summary>
        /// Sets only the five Include boxes; the other four flags keep whatever state they have.
        /// </summary>
        private void FullClick(object sender, EventArgs e)
        {
            _chkIncludeAppliedSubassemblyShapes.Checked = true;
            _chkIncludeAlignmentEntityData.Checked = true;
            _chkIncludeAlignmentSubEntityData.Checked = true;
            _chkIncludeProfileEntityData.Checked = true;
            _chkIncludeProfilePVIData.Checked = true;
        }

        /// <summary>
        /// Clears the same five boxes that Full sets and leaves the other four flags unchanged.
        /// </summary>
        private void MinimalClick(object sender, EventArgs e)
        {
            _chkIncludeAppliedSubassemblyShapes.Checked = false;
            _chkIncludeAlignmentEntityData.Checked = false;
            _chkIncludeAlignmentSubEntityData.Checked = false;
            _chkIncludeProfileEntityData.Checked = false;
            _chkIncludeProfilePVIData.Checked = false;
        }
    }
}
