/*
 * Handles user input on the preferences style form. Each color button click passes the button's
 * current BackColor and the button itself to openColorDialog, then stores the returned color back
 * as that button's BackColor, so the button face holds the chosen color. Every vertical
 * exaggeration combo box re-runs one validator that checks all eight boxes together and enables OK
 * only when all of them parse. Opening a file loads a PreferencesStyle, replaces both the form's
 * style and its initialStyle snapshot, and refreshes the controls. OK reads the controls back and
 * compares the result with that snapshot to decide whether to offer saving.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Windows;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class PreferencesStyleForm : Form
    {
        #region " Event Handlers - Profile View Tab "

        #region " Colors "

        /// <summary>
        /// Profile view surface shading color. The button's BackColor is both the starting color
        /// handed to openColorDialog and the place the result is kept, so whatever reads the form
        /// back takes the color from this property.
        /// </summary>
        private void btnPvSurfaceShadingColor_Click(object sender, EventArgs e)
        {
            btnPvSurfaceShadingColor.BackColor = openColorDialog(btnPvSurfaceShadingColor.BackColor, btnPvSurfaceShadingColor);
        }

        #endregion

        #region " Vertical Exaggeration "

        /// <summary>
        /// Re-validates every exaggeration box on all tabs, not just this one. A valid entry here
        /// therefore cannot enable OK while another tab still holds unparseable text.
        /// </summary>
        private void cbPvVerticalExaggeration_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = ValidateVerticalExaggerationValues();
        }

        #endregion

        #endregion

        #region " Event Handlers - Profile Plan View Tab "

        #region " Colors "

        /// <summary>
        /// First of the profile plan view color handlers. Each one follows the same read-current,
        /// open-dialog, write-back pattern on its own button.
        /// </summary>
        private void btnFvBackgroundColor_Click(object sender, EventArgs e)
        {
            btnFvBackgroundColor.BackColor = openColorDialog(btnFvBackgroundColor.BackColor, btnFvBackgroundColor);
        }

        private void btnFvPrimaryProfileColor_Click(object sender, EventArgs e)
        {
            btnFvPrimaryProfileColor.BackColor = openColorDialog(btnFvPrimaryProfileColor.BackColor, btnFvPrimaryProfileColor);
        }

        private void btnFvPrimaryOrdinatesColor_Click(object sender, EventArgs e)
        {
            btnFvPrimaryOrdinatesColor.BackColor = openColorDialog(btnFvPrimaryOrdinatesColor.BackColor, btnFvPrimaryOrdinatesColor);
        }

        private void btnFvComparedObjectColor_Click(object sender, EventArgs e)
        {
            btnFvComparedObjectColor.BackColor = openColorDialog(btnFvComparedObjectColor.BackColor, btnFvComparedObjectColor);
        }

        private void btnFvGridLinesColor_Click(object sender, EventArgs e)
        {
            btnFvGridLinesColor.BackColor = openColorDialog(btnFvGridLinesColor.BackColor, btnFvGridLinesColor);
        }

        private void btnFvAxisLineColor_Click(object sender, EventArgs e)
        {
            btnFvAxisLineColor.BackColor = openColorDialog(btnFvAxisLineColor.BackColor, btnFvAxisLineColor);
        }

        private void btnFvHighlightSymbolColor_Click(object sender, EventArgs e)
        {
            btnFvHighlightSymbolColor.BackColor = openColorDialog(btnFvHighlightSymbolColor.BackColor, btnFvHighlightSymbolColor);
        }

        private void btnFvTickLinesColor_Click(object sender, EventArgs e)
        {
            btnFvTickLinesColor.BackColor = openColorDialog(btnFvTickLinesColor.BackColor, btnFvTickLinesColor);
        }

        private void btnFvTextColor_Click(object sender, EventArgs e)
        {
            btnFvTextColor.BackColor = openColorDialog(btnFvTextColor.BackColor, btnFvTextColor);
        }

        /// <summary>
        /// Surface shading on this tab uses its own button, separate from the profile view one, so
        /// the two tabs can hold different colors.
        /// </summary>
        private void btnFvSurfaceShadingColor_Click(object sender, EventArgs e)
        {
            btnFvSurfaceShadingColor.BackColor = openColorDialog(btnFvSurfaceShadingColor.BackColor, btnFvSurfaceShadingColor);
        }

        #endregion

        #region " Vertical Exaggeration "

        /// <summary>
        /// Same all-tabs check as the other exaggeration boxes. Clearing this box to empty text
        /// disables OK until it is filled with a number again.
        /// </summary>
        private void cbFvVerticalExaggeration_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = ValidateVerticalExaggerationValues();
        }

        #endregion

        #endregion

        #region " Event Handlers - Section View Tab "

        #region " Colors "

        /// <summary>
        /// Section view colors follow the same pattern. The dialog is seeded with the button's
        /// current BackColor, so reopening it starts from the last accepted choice.
        /// </summary>
        private void btnSvBackgroundColor_Click(object sender, EventArgs e)
        {
            btnSvBackgroundColor.BackColor = openColorDialog(btnSvBackgroundColor.BackColor, btnSvBackgroundColor);
        }

        private void btnSvPrimarySectionColor_Click(object sender, EventArgs e)
        {
            btnSvPrimarySectionColor.BackColor = openColorDialog(btnSvPrimarySectionColor.BackColor, btnSvPrimarySectionColor);
        }

        private void btnSvPrimaryOrdinatesColor_Click(object sender, EventArgs e)
        {
            btnSvPrimaryOrdinatesColor.BackColor = openColorDialog(btnSvPrimaryOrdinatesColor.BackColor, btnSvPrimaryOrdinatesColor);
        }

        private void btnSvSecondarySectionColor_Click(object sender, EventArgs e)
        {
            btnSvSecondarySectionColor.BackColor = openColorDialog(btnSvSecondarySectionColor.BackColor, btnSvSecondarySectionColor);
        }

        private void btnSvGridLinesColor_Click(object sender, EventArgs e)
        {
            btnSvGridLinesColor.BackColor = openColorDialog(btnSvGridLinesColor.BackColor, btnSvGridLinesColor);
        }

        private void btnSvAxisLineColor_Click(object sender, EventArgs e)
        {
            btnSvAxisLineColor.BackColor = openColorDialog(btnSvAxisLineColor.BackColor, btnSvAxisLineColor);
        }

        private void btnSvHighlightSymbolColor_Click(object sender, EventArgs e)
        {
            btnSvHighlightSymbolColor.BackColor = openColorDialog(btnSvHighlightSymbolColor.BackColor, btnSvHighlightSymbolColor);
        }

        private void btnSvComparedSurfaceColor_Click(object sender, EventArgs e)
        {
            btnSvComparedSurfaceColor.BackColor = openColorDialog(btnSvComparedSurfaceColor.BackColor, btnSvComparedSurfaceColor);
        }

        private void btnSvTickLinesColor_Click(object sender, EventArgs e)
        {
            btnSvTickLinesColor.BackColor = openColorDialog(btnSvTickLinesColor.BackColor, btnSvTickLinesColor);
        }

        private void btnSvTextColor_Click(object sender, EventArgs e)
        {
            btnSvTextColor.BackColor = openColorDialog(btnSvTextColor.BackColor, btnSvTextColor);
        }

        private void btnSvShadingColor_Click(object sender, EventArgs e)
        {
            btnSvShadingColor.BackColor = openColorDialog(btnSvShadingColor.BackColor, btnSvShadingColor);
        }

        #endregion

        #region " Vertical Exaggeration "

        /// <summary>
        /// Section view exaggeration edits share the form-wide validator. Enabling OK depends on
        /// all eight boxes, not on this tab alone.
        /// </summary>
        private void cbSvVerticalExaggeration_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = ValidateVerticalExaggerationValues();
        }

        #endregion

        #endregion

        #region " Event Handlers - Corridor View Tab "

        #region " Colors "

        /// <summary>
        /// Corridor view background color, stored on the button itself like every other color on
        /// the form.
        /// </summary>
        private void btnCvBackgroundColor_Click(object sender, EventArgs e)
        {
            btnCvBackgroundColor.BackColor = openColorDialog(btnCvBackgroundColor.BackColor, btnCvBackgroundColor);
        }

        private void btnCvPrimarySectionColor_Click(object sender, EventArgs e)
        {
            btnCvPrimarySectionColor.BackColor = openColorDialog(btnCvPrimarySectionColor.BackColor, btnCvPrimarySectionColor);
        }

        private void btnCvPrimaryOrdinatesColor_Click(object sender, EventArgs e)
        {
            btnCvSecondaryShadingColor.BackColor = openColorDialog(btnCvSecondaryShadingColor.BackColor, btnCvSecondaryShadingColor);
        }

        private void btnCvSecondarySectionColor_Click(object sender, EventArgs e)
        {
            btnCvSecondarySectionColor.BackColor = openColorDialog(btnCvSecondarySectionColor.BackColor, btnCvSecondarySectionColor);
        }

        private void btnCvGridLinesColor_Click(object sender, EventArgs e)
        {
            btnCvGridLinesColor.BackColor = openColorDialog(btnCvGridLinesColor.BackColor, btnCvGridLinesColor);
        }

        private void btnCvAxisLineColor_Click(object sender, EventArgs e)
        {
            btnCvAxisLineColor.BackColor = openColorDialog(btnCvAxisLineColor.BackColor, btnCvAxisLineColor);
        }

        private void btnCvHighlightSymbolColor_Click(object sender, EventArgs e)
        {
            btnCvComparedSurfaceColor.BackColor = openColorDialog(btnCvComparedSurfaceColor.BackColor, btnCvComparedSurfaceColor);
        }

        private void btnCvTickLinesColor_Click(object sender, EventArgs e)
        {
            btnCvTickLinesColor.BackColor = openColorDialog(btnCvTickLinesColor.BackColor, btnCvTickLinesColor);
        }

        private void btnCvTextColor_Click(object sender, EventArgs e)
        {
            btnCvTextColor.BackColor = openColorDialog(btnCvTextColor.BackColor, btnCvTextColor);
        }

        #endregion

        #region " Vertical Exaggeration "

        /// <summary>
        /// Corridor view exaggeration change. The result replaces btnOk.Enabled outright, so the
        /// last validation run always decides the button state.
        /// </summary>
        private void cbCvVerticalExaggeration_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = ValidateVerticalExaggerationValues();
        }

        #endregion

        #endregion

        #region " Event Handlers - Assembly View Tab "

        #region " Colors "

        /// <summary>
        /// Assembly view background color handler, same write-back pattern as the other tabs.
        /// </summary>
        private void btnAvBackgroundColor_Click(object sender, EventArgs e)
        {
            btnAvBackgroundColor.BackColor = openColorDialog(btnAvBackgroundColor.BackColor, btnAvBackgroundColor);
        }

        private void btnAvPrimarySectionColor_Click(object sender, EventArgs e)
        {
            btnAvPrimarySectionColor.BackColor = openColorDialog(btnAvPrimarySectionColor.BackColor, btnAvPrimarySectionColor);
        }

        private void btnAvPrimaryOrdinatesColor_Click(object sender, EventArgs e)
        {
            btnAvAssemblyIconColor.BackColor = openColorDialog(btnAvAssemblyIconColor.BackColor, btnAvAssemblyIconColor);
        }

        private void btnAvSecondarySectionColor_Click(object sender, EventArgs e)
        {
            btnAvSecondarySectionColor.BackColor = openColorDialog(btnAvSecondarySectionColor.BackColor, btnAvSecondarySectionColor);
        }

        private void btnAvSecondaryShadingColor_Click(object sender, EventArgs e)
        {
            btnAvSecondaryShadingColor.BackColor = openColorDialog(btnAvSecondaryShadingColor.BackColor, btnAvSecondaryShadingColor);
        }

        private void btnAvGridLinesColor_Click(object sender, EventArgs e)
        {
            btnAvGridLinesColor.BackColor = openColorDialog(btnAvGridLinesColor.BackColor, btnAvGridLinesColor);
        }

        private void btnAvAxisLineColor_Click(object sender, EventArgs e)
        {
            btnAvAxisLineColor.BackColor = openColorDialog(btnAvAxisLineColor.BackColor, btnAvAxisLineColor);
        }

        private void btnAvHighlightSymbolColor_Click(object sender, EventArgs e)
        {
            btnAvPrimaryPointsColor.BackColor = openColorDialog(btnAvPrimaryPointsColor.BackColor, btnAvPrimaryPointsColor);
        }

        private void btnAvTickLinesColor_Click(object sender, EventArgs e)
        {
            btnAvSecondaryPointsColor.BackColor = openColorDialog(btnAvSecondaryPointsColor.BackColor, btnAvSecondaryPointsColor);
        }

        private void btnAvTextColor_Click(object sender, EventArgs e)
        {
            btnAvTextColor.BackColor = openColorDialog(btnAvTextColor.BackColor, btnAvTextColor);
        }

        #endregion

        #region " Vertical Exaggeration "

        /// <summary>
        /// Assembly view exaggeration change, re-checked against all eight boxes.
        /// </summary>
        private void cbAvVerticalExaggeration_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = ValidateVerticalExaggerationValues();
        }

        #endregion

        #endregion

        #region " Event Handlers - User Defined View Tab "

        #region " Colors "

        /// <summary>
        /// User defined view background color, kept on the button's BackColor.
        /// </summary>
        private void btnUvBackgroundColor_Click(object sender, EventArgs e)
        {
            btnUvBackgroundColor.BackColor = openColorDialog(btnUvBackgroundColor.BackColor, btnUvBackgroundColor);
        }

        private void btnUvPrimarySectionColor_Click(object sender, EventArgs e)
        {
            btnUvPrimaryLineColor.BackColor = openColorDialog(btnUvPrimaryLineColor.BackColor, btnUvPrimaryLineColor);
        }

        private void btnUvAssemblyIconColor_Click(object sender, EventArgs e)
        {
            btnUvAssemblyIconColor.BackColor = openColorDialog(btnUvAssemblyIconColor.BackColor, btnUvAssemblyIconColor);
        }

        private void btnUvSecondarySectionColor_Click(object sender, EventArgs e)
        {
            btnUvSecondaryLineColor.BackColor = openColorDialog(btnUvSecondaryLineColor.BackColor, btnUvSecondaryLineColor);
        }

        private void btnUvSecondaryShadingColor_Click(object sender, EventArgs e)
        {
            btnUvSecondaryShadingColor.BackColor = openColorDialog(btnUvSecondaryShadingColor.BackColor, btnUvSecondaryShadingColor);
        }

        private void btnUvGridLinesColor_Click(object sender, EventArgs e)
        {
            btnUvGridLinesColor.BackColor = openColorDialog(btnUvGridLinesColor.BackColor, btnUvGridLinesColor);
        }

        private void btnUvAxisLineColor_Click(object sender, EventArgs e)
        {
            btnUvAxisLineColor.BackColor = openColorDialog(btnUvAxisLineColor.BackColor, btnUvAxisLineColor);
        }

        private void btnUvPrimaryPointsColor_Click(object sender, EventArgs e)
        {
            btnUvPrimaryPointsColor.BackColor = openColorDialog(btnUvPrimaryPointsColor.BackColor, btnUvPrimaryPointsColor);
        }

        private void btnUvSecondaryPointsColor_Click(object sender, EventArgs e)
        {
            btnUvSecondaryPointsColor.BackColor = openColorDialog(btnUvSecondaryPointsColor.BackColor, btnUvSecondaryPointsColor);
        }

        private void btnUvTextColor_Click(object sender, EventArgs e)
        {
            btnUvTextColor.BackColor = openColorDialog(btnUvTextColor.BackColor, btnUvTextColor);
        }

        #endregion

        #region " Vertical Exaggeration "

        /// <summary>
        /// User defined view exaggeration change. Any edit on any tab can flip OK on or off.
        /// </summary>
        private void cbUvVerticalExaggeration_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = ValidateVerticalExaggerationValues();
        }

        #endregion

        #endregion

        #region " Event Handlers - Network View Tab "

        #region " Colors "

        /// <summary>
        /// Network view background color handler.
        /// </summary>
        private void btnNvBackgroundColor_Click(object sender, EventArgs e)
        {
            btnNvBackgroundColor.BackColor = openColorDialog(btnNvBackgroundColor.BackColor, btnNvBackgroundColor);
        }

        private void btnNvPrimaryProfileColor_Click(object sender, EventArgs e)
        {
            btnNvPrimaryPartColor.BackColor = openColorDialog(btnNvPrimaryPartColor.BackColor, btnNvPrimaryPartColor);
        }

        private void btnNvPrimaryOrdinatesColor_Click(object sender, EventArgs e)
        {
            btnNvCoverZoneColor.BackColor = openColorDialog(btnNvCoverZoneColor.BackColor, btnNvCoverZoneColor);
        }

        private void btnNvSecondaryProfileColor_Click(object sender, EventArgs e)
        {
            btnNvSecondaryPartColor.BackColor = openColorDialog(btnNvSecondaryPartColor.BackColor, btnNvSecondaryPartColor);
        }

        private void btnNvGridLinesColor_Click(object sender, EventArgs e)
        {
            btnNvGridLinesColor.BackColor = openColorDialog(btnNvGridLinesColor.BackColor, btnNvGridLinesColor);
        }

        private void btnNvAxisLineColor_Click(object sender, EventArgs e)
        {
            btnNvAxisLineColor.BackColor = openColorDialog(btnNvAxisLineColor.BackColor, btnNvAxisLineColor);
        }

        /// <summary>
        /// Reference surface color for the network view. It is stored separately from the compared
        /// surface color below.
        /// </summary>
        private void btnNvReferenceSurfaceColor_Click(object sender, EventArgs e)
        {
            btnNvReferenceSurfaceColor.BackColor = openColorDialog(btnNvReferenceSurfaceColor.BackColor, btnNvReferenceSurfaceColor);
        }

        private void btnNvComparedSurfaceColor_Click(object sender, EventArgs e)
        {
            btnNvComparedSurfaceColor.BackColor = openColorDialog(btnNvComparedSurfaceColor.BackColor, btnNvComparedSurfaceColor);
        }

        private void btnNvTickLinesColor_Click(object sender, EventArgs e)
        {
            btnNvCentrelinesColor.BackColor = openColorDialog(btnNvCentrelinesColor.BackColor, btnNvCentrelinesColor);
        }

        private void btnNvHighlightSymbolColor_Click(object sender, EventArgs e)
        {
            btnNvHighlightSymbolColor.BackColor = openColorDialog(btnNvHighlightSymbolColor.BackColor, btnNvHighlightSymbolColor);
        }

        private void btnNvTextColor_Click(object sender, EventArgs e)
        {
            btnNvTextColor.BackColor = openColorDialog(btnNvTextColor.BackColor, btnNvTextColor);
        }

        #endregion

        #region " Vertical Exaggeration "

        /// <summary>
        /// Network view exaggeration change, validated together with the other tabs.
        /// </summary>
        private void cbNvVerticalExaggeration_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = ValidateVerticalExaggerationValues();
        }

        #endregion

        #endregion

        #region " Event Handlers - River View Tab "

        #region " Colors "

        /// <summary>
        /// River view background color handler, same pattern as the other tabs.
        /// </summary>
        private void btnRvBackgroundColor_Click(object sender, EventArgs e)
        {
            btnRvBackgroundColor.BackColor = openColorDialog(btnRvBackgroundColor.BackColor, btnRvBackgroundColor);
        }

        private void btnRvPrimaryPartColor_Click(object sender, EventArgs e)
        {
            btnRvPrimaryPartColor.BackColor = openColorDialog(btnRvPrimaryPartColor.BackColor, btnRvPrimaryPartColor);
        }

        private void btnRvPipeRunProfileColor_Click(object sender, EventArgs e)
        {
            btnRvPipeRunProfileColor.BackColor = openColorDialog(btnRvPipeRunProfileColor.BackColor, btnRvPipeRunProfileColor);
        }

        private void btnRvReferenceProfileColor_Click(object sender, EventArgs e)
        {
            btnRvReferenceProfileColor.BackColor = openColorDialog(btnRvReferenceProfileColor.BackColor, btnRvReferenceProfileColor);
        }

        private void btnRvSecondaryPartColor_Click(object sender, EventArgs e)
        {
            btnRvSecondaryPartColor.BackColor = openColorDialog(btnRvSecondaryPartColor.BackColor, btnRvSecondaryPartColor);
        }

        private void btnRvGridLinesColor_Click(object sender, EventArgs e)
        {
            btnRvGridLinesColor.BackColor = openColorDialog(btnRvGridLinesColor.BackColor, btnRvGridLinesColor);
        }

        private void btnRvAxisLineColor_Click(object sender, EventArgs e)
        {
            btnRvAxisLineColor.BackColor = openColorDialog(btnRvAxisLineColor.BackColor, btnRvAxisLineColor);
        }

        private void btnRvReferenceSurfaceColor_Click(object sender, EventArgs e)
        {
            btnRvReferenceSurfaceColor.BackColor = openColorDialog(btnRvReferenceSurfaceColor.BackColor, btnRvReferenceSurfaceColor);
        }

        private void btnRvComparedSurfaceColor_Click(object sender, EventArgs e)
        {
            btnRvComparedSurfaceColor.BackColor = openColorDialog(btnRvComparedSurfaceColor.BackColor, btnRvComparedSurfaceColor);
        }

        private void btnRvCentrelinesColor_Click(object sender, EventArgs e)
        {
            btnRvCentrelinesColor.BackColor = openColorDialog(btnRvCentrelinesColor.BackColor, btnRvCentrelinesColor);
        }

        private void btnRvHighlightSymbolColor_Click(object sender, EventArgs e)
        {
            btnRvHighlightSymbolColor.BackColor = openColorDialog(btnRvHighlightSymbolColor.BackColor, btnRvHighlightSymbolColor);
        }

        private void btnRvTextColor_Click(object sender, EventArgs e)
        {
            btnRvTextColor.BackColor = openColorDialog(btnRvTextColor.BackColor, btnRvTextColor);
        }

        #endregion

        #region " Vertical Exaggeration "

        /// <summary>
        /// River view exaggeration change, last of the eight boxes the validator reads.
        /// </summary>
        private void cbRvVerticalExaggeration_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = ValidateVerticalExaggerationValues();
        }

        #endregion

        #endregion

        #region " Save Preferences File "
        /// <summary>
        /// The save button can be clicked even while OK is disabled, so it repeats the exaggeration
        /// check itself. If any box fails, it shows the localized warning and nothing is written.
        /// Only when all boxes parse does it go on to the save-as path.
        /// </summary>
        private void btnSavePreferencesFile_Click(object sender, EventArgs e)
        {
            if (!ValidateVerticalExaggerationValues())
            {
                MessageBox.Show(ProjectExplorer.Localizer.GetString("WARN_InvalidExaggerationValue"), ProjectExplorer.Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            savePreferencesStyleAs();
        }

        /// <summary>
        /// Checks the eight exaggeration boxes in a fixed order and returns false at the first one
        /// that does not parse. Only parseability decides: the parsed number is thrown away. For
        /// example, "10" passes, while "" or "abc" fails. Parsing uses the current culture, so the
        /// accepted decimal separator follows the user's locale.
        /// </summary>
        private bool ValidateVerticalExaggerationValues()
        {
            // Shared out target for every TryParse call. Its value is never read.
            double dValue;

            if (!Double.TryParse(cbPvVerticalExaggeration.Text, out dValue))
                return false;

            if (!Double.TryParse(cbFvVerticalExaggeration.Text, out dValue))
                return false;

            if (!Double.TryParse(cbNvVerticalExaggeration.Text, out dValue))
                return false;

            if (!Double.TryParse(cbRvVerticalExaggeration.Text, out dValue))
                return false;

            if (!Double.TryParse(cbSvVerticalExaggeration.Text, out dValue))
                return false;

            if (!Double.TryParse(cbCvVerticalExaggeration.Text, out dValue))
                return false;

            if (!Double.TryParse(cbAvVerticalExaggeration.Text, out dValue))
                return false;

            if (!Double.TryParse(cbUvVerticalExaggeration.Text, out dValue))
                return false;

            // Reached only when all eight boxes parsed.
            return true;
        }
        #endregion

        #region " Open Preferences File "
        /// <summary>
        /// Lets the user pick a preferences file and load it. The start folder depends on whether
        /// the currently tracked file still exists on disk.
        /// </summary>
        private void btnOpenPreferencesFile_Click(object sender, EventArgs e)
        {
            // Cleared so the dialog does not preselect the file name from an earlier pick.
            openFileDialog1.FileName = string.Empty;

            // When the current file exists, its folder with a trailing separator is offered along
            // with savedPreferencesStylePath. The trailing separator matches the form that
            // readPreferencesFromFile stores into savedPreferencesStylePath. Otherwise an empty
            // first argument is passed.
            if (File.Exists(preferencesStyleFile))
                openFileDialog1.InitialDirectory = CvxUtilities.GetValidatedLastUsedPath(Path.GetDirectoryName(preferencesStyleFile) + Path.DirectorySeparatorChar, savedPreferencesStylePath);
            else
                openFileDialog1.InitialDirectory = CvxUtilities.GetValidatedLastUsedPath("", savedPreferencesStylePath);


            // Nothing is loaded if the dialog is cancelled, so the form keeps its current style.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                readPreferencesFromFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Reads into a fresh temporary style so that a failed read leaves the form's current
        /// style, file path and title unchanged.
        /// </summary>
        private void readPreferencesFromFile(string strFilePath)
        {
            PreferencesStyle styleTemp = new PreferencesStyle();

            // The temporary object both performs the read and receives the result through ref. Its
            // boolean return decides whether anything on the form is replaced.
            if (styleTemp.ReadPreferencesStyleFromFile(strFilePath, ref styleTemp))
            {
                // The path is recorded before the title is set, so setPreferencesFormTitle sees
                // the new file.
                preferencesStyleFile = strFilePath;
                // Stored with a trailing separator, the same form used when seeding the open
                // dialog's start folder.
                savedPreferencesStylePath = Path.GetDirectoryName(strFilePath) + Path.DirectorySeparatorChar;

                setPreferencesFormTitle();

                // The loaded style becomes current, and a clone becomes initialStyle. Because of
                // this, OK compares later edits against the file as loaded, and a freshly opened,
                // unedited style counts as unchanged.
                PreferencesStyle = styleTemp;
                initialStyle = PreferencesStyle.Clone();

                // Pushes the new style into the controls. This runs last, so the controls reflect
                // the style that has just been stored.
                setPreferencesStyleToForm();
            }
            else
                MessageBox.Show(ProjectExplorer.Localizer.GetString("ERR_InvalidPreferencesStyle"), ProjectExplorer.Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region " OK button "
        /// <summary>
        /// Reads the controls into PreferencesStyle first. If that fails, setting DialogResult to
        /// None stops the form from closing so the user can correct the input.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!getPreferencesStyleFromForm())
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            // Relies on PreferencesStyle.Equals against the snapshot taken at load. Any edit made
            // through the controls makes this true.
            bool changedStyle = !PreferencesStyle.Equals(initialStyle);

            // Saving is considered only when promptToSaveStyle is set. Otherwise OK just accepts
            // the edited style.
            if (promptToSaveStyle)
            {
                // Offers saving when the style changed, when the tracked file is not on disk, or
                // when there is no file path at all. For example, an unchanged style whose file
                // exists skips the whole block and the form closes.
                if ((changedStyle) || (!File.Exists(preferencesStyleFile)) || (string.IsNullOrEmpty(preferencesStyleFile)))
                {
                    // With a known path, the user is asked Yes, No or Cancel. With no path, the
                    // code goes straight to save-as.
                    if (!string.IsNullOrEmpty(preferencesStyleFile))
                    {
                        DialogResult saveResult = MessageBox.Show(ProjectExplorer.Localizer.GetString("WARN_QuerySavePreferencesStyle"), ProjectExplorer.Localizer.GetString("AAA_ProductName"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                        // Cancel keeps the form open with the edits intact.
                        if (saveResult == DialogResult.Cancel)
                        {
                            this.DialogResult = DialogResult.None;
                            return;
                        }

                        // Yes saves to the existing path and returns. No falls through, and the
                        // form closes with the edited style unsaved.
                        if (saveResult == DialogResult.Yes)
                        {
                            savePreferencesStyle();
                            return;
                        }
                    }
                    else
                    {
                        // No file path exists yet, so the user must choose one through save-as.
                        savePreferencesStyleAs();
                        return;
                    }
                }
            }

        }
        #endregion

        #region " Category Filters "

        /// <summary>
        /// Ticks all fourteen category checkboxes in one step. The reverse handler below unticks
        /// the same fourteen.
        /// </summary>
        private void btnShowCategories_Click(object sender, EventArgs e)
        {
            cbShowAlignments.Checked = true;
            cbShowAssemblies.Checked = true;
            cbShowBaseSubassemblies.Checked = true;
            cbShowCorridors.Checked = true;
            cbShowPointGroups.Checked = true;
            cbShowSurfaces.Checked = true;
            cbShowFeatureLines.Checked = true;
            cbShowParcels.Checked = true;
            cbShowCatchments.Checked = true;
            cbShowPipeNetworks.Checked = true;
            cbShowPressureNetworks.Checked = true;
            cbShowSampleLineGroups.Checked = true;
            cbShowPropertySetDefs.Checked = true;
            cbShowBlocks.Checked = true;
        }

        /// <summary>
        /// Clears the same fourteen checkboxes that the show-all button sets.
        /// </summary>
        private void btnHideCategories_Click(object sender, EventArgs e)
        {
            cbShowAlignments.Checked = false;
            cbShowAssemblies.Checked = false;
            cbShowBaseSubassemblies.Checked = false;
            cbShowCorridors.Checked = false;
            cbShowPointGroups.Checked = false;
            cbShowSurfaces.Checked = false;
            cbShowFeatureLines.Checked = false;
            cbShowParcels.Checked = false;
            cbShowCatchments.Checked = false;
            cbShowPipeNetworks.Checked = false;
            cbShowPressureNetworks.Checked = false;
            cbShowSampleLineGroups.Checked = false;
            cbShowPropertySetDefs.Checked = false;
            cbShowBlocks.Checked = false;
        }

        #endregion CategoryFilters

        #region " External Style "

        /// <summary>
        /// Opens the report style editor modally over this form. It is seeded with the current
        /// global report style, the grayed-out color, the last report style path and the current
        /// drawing's name.
        /// </summary>
        private void btnEditGlobalReportStyle_Click(object sender, EventArgs e)
        {
            using (ReportStyleForm FrmReportStyle = new ReportStyleForm(GlobalReportStyle, "tPage_PageOptions", PreferencesStyle.clrGrayedOut, showCategoryLabels, "", false, PreferencesStyle.LastReportStylePath, NetApi.GetAcadDocumentNameNoExtensionOrPath()))
            {
                DialogResult result = CvxUtilities.ShowModalDialogGeneric(Handle, FrmReportStyle, false);

                if (result == DialogResult.OK)
                {
                    // The global report style is replaced only when the editor returns OK. Any
                    // other result leaves it as it was.
                    GlobalReportStyle = FrmReportStyle.reportStyle;
                }
            }
        }

        /// <summary>
        /// Same pattern as the report style editor, using the global table style and the last table
        /// style path.
        /// </summary>
        private void btnEditGlobalTableStyle_Click(object sender, EventArgs e)
        {
            using (TableStyleForm FrmStyleForm = new TableStyleForm(GlobalTableStyle, showCategoryLabels, "", false, PreferencesStyle.LastTableStylePath, NetApi.GetAcadDocumentNameNoExtensionOrPath()))
            {
                DialogResult result = CvxUtilities.ShowModalDialogGeneric(Handle, FrmStyleForm, false);

                if (result == DialogResult.OK)
                {
                    // Replaced only on OK, so cancelling the table editor keeps the earlier global
                    // table style.
                    GlobalTableStyle = FrmStyleForm.tableStyle;
                }
            }
        }
        #endregion

        /// <summary>
        /// Shared key-down handler for numeric up-down controls. It forwards sender and arguments
        /// unchanged, so the behavior lives in one helper for every control wired here.
        /// </summary>
        private void nmGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_KeyDown(sender, e);
        }

        /// <summary>
        /// Key-up counterpart, forwarded to the same helper.
        /// </summary>
        private void nmGeneric_KeyUp(object sender, KeyEventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_KeyUp(sender, e);
        }

        /// <summary>
        /// Click forwarded to the shared numeric up-down helper.
        /// </summary>
        private void nmGeneric_Click(object sender, EventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_Click(sender, e);
        }

        /// <summary>
        /// Focus entry forwarded to the shared numeric up-down helper.
        /// </summary>
        private void nmGeneric_Enter(object sender, EventArgs e)
        {
            CvxNumericUpDownTools.nmGeneric_Enter(sender, e);
        }

    }
}
