/*
 * Loads the stored preference values into the controls of the preferences dialog, one setting per
 * control. The settings are grouped by the part of the interface they govern: tree visibility
 * toggles, highlight colours, report and table templates, and then, for each graphical view, a
 * block of colours, checkboxes, vertical exaggeration text and grid spacings. Every value is read
 * from PreferencesStyle and written to a checkbox's Checked, a button's BackColor, a combo box's
 * Text, SelectedValue or SelectedIndex, or a numeric box's Value; this method itself writes
 * nothing back to PreferencesStyle. Exaggerations are formatted as text with the invariant
 * culture, and grid spacings are cast to decimal for the numeric boxes. The method finishes by
 * enabling or disabling the OK button from the exaggeration validation result, so it must run
 * after the controls have been created.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class PreferencesStyleForm : Form
    {

        /// <summary>
        /// Copies each preference into its control in a fixed top-to-bottom sequence. Setting
        /// Checked, Text, SelectedValue or SelectedIndex raises that control's change event when
        /// the value actually differs, so any handler attached to those events runs partway through
        /// this copy, while controls further down still hold their earlier values. No value is
        /// checked before assignment, so an out-of-range stored value surfaces as an exception from
        /// the control that receives it, and the controls after it are left unloaded.
        /// </summary>
        void setPreferencesStyleToForm()
        {
            // Tree visibility group: each checkbox mirrors one boolean setting by direct
            // assignment, for example cbShowBlocks takes UiShowBlocks.
            cbShowAlignments.Checked = PreferencesStyle.UiShowAlignments;
            cbShowAssemblies.Checked = PreferencesStyle.UiShowAssemblies;
            cbShowBaseSubassemblies.Checked = PreferencesStyle.UiShowBaseSubassemblies;
            cbShowCorridors.Checked = PreferencesStyle.UiShowCorridors;
            cbShowPointGroups.Checked = PreferencesStyle.UiShowPointGroups;
            cbShowSurfaces.Checked = PreferencesStyle.UiShowSurfaces;
            cbShowFeatureLines.Checked = PreferencesStyle.UiShowFeatureLines;
            cbShowParcels.Checked = PreferencesStyle.UiShowParcels;
            cbShowCatchments.Checked = PreferencesStyle.UiShowCatchments;
            cbShowPipeNetworks.Checked = PreferencesStyle.UiShowPipeNetworks;
            cbShowPressureNetworks.Checked = PreferencesStyle.UiShowPressureNetworks;
            cbShowSampleLineGroups.Checked = PreferencesStyle.UiShowSampleLineGroups;
            cbShowPropertySetDefs.Checked = PreferencesStyle.UiShowPropertySetDefs;
            cbShowBlocks.Checked = PreferencesStyle.UiShowBlocks;
            // Highlight colours are displayed by painting the button's BackColor; .Color yields
            // the System.Drawing.Color that BackColor accepts.
            btnEditableValueHighlightColor.BackColor = PreferencesStyle.EditableValueHighlightColor.Color;
            btnWarningHighlightColor.BackColor = PreferencesStyle.WarningHighlightColor.Color;
            btnContextualHighlightColor.BackColor = PreferencesStyle.ContextualHighlightColor.Color;
            btnConstraintHighlightColor.BackColor = PreferencesStyle.ConstraintHighlightColor.Color;
            // General table behaviour flags: grid lines, column auto-resize and whether the layout
            // style persists.
            cbShowGridLines.Checked = PreferencesStyle.UiShowGridLines;
            cbAutoResizeColumns.Checked = PreferencesStyle.UiAutoResizeColumns;
            cbPersistentUiLayoutStyle.Checked = PreferencesStyle.UiLayoutStyleIsPersistent;

            // Category labels and the unreferenced-block option are plain booleans with no
            // dependence on other controls.
            cbCategoryLabels.Checked = PreferencesStyle.UiCategoryLabels;
            cbIgnoreUnreferencedBlocks.Checked = PreferencesStyle.IgnoreUnreferencedBlocks;

            // Persistence flags are split into global report/table styles and the quick
            // report/table settings that follow.
            cbPersistentGlobalReportStyle.Checked = PreferencesStyle.UiGlobalReportStyleIsPersistent;
            cbPersistentGlobalTableStyle.Checked = PreferencesStyle.UiGlobalTableStyleIsPersistent;

            cbPersistentQuickReportStyle.Checked = PreferencesStyle.UiQuickReportSettingsArePersistent;
            cbPersistentQuickTableStyle.Checked = PreferencesStyle.UiQuickTableSettingsArePersistent;

            // SelectedValue selects by matching the items' value member, so the list's data source
            // and value member must be set before this line for the stored increment to be found
            // among the items.
            cbReportIncrement.SelectedValue = PreferencesStyle.IncrementReportVersionBy;

            // Templates are assigned as Text rather than by selecting an item from the list.
            cbQuickReportFileNameTemplate.Text = PreferencesStyle.QuickReportFileName;
            cbQuickReportTitleCellTextTemplate.Text = PreferencesStyle.QuickReportTitleCellText;
            cbQuickTableTitleCellTextTemplate.Text = PreferencesStyle.QuickTableTitleCellText;
            // QuickReportFileType is used as a position in the item list; WinForms throws
            // ArgumentOutOfRangeException for an index below -1 or at or beyond the item count.
            // For example, a two-item list accepts only -1, 0 or 1.
            cbQuickReportFileType.SelectedIndex = PreferencesStyle.QuickReportFileType;

            cbObjectSetFileNameTemplate.Text = PreferencesStyle.ObjectSetOutputFileName;
            cbObjectSetTitleCellTextTemplate.Text = PreferencesStyle.ObjectSetTitleCellText;
            // The preferred action is chosen by value, under the same binding requirement as the
            // report increment box.
            cbObjectSetAction.SelectedValue = PreferencesStyle.PreferredObjectSetAction;

            // The "F2" format with InvariantCulture always gives a dot and exactly two decimals,
            // so 2.5 becomes "2.50" and 1.234 becomes "1.23" even under a locale that writes a
            // comma. Any code parsing this text back needs the invariant culture to read it the
            // same way.
            cbPvVerticalExaggeration.Text = PreferencesStyle.ProfileViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture);

            // Profile view colours: thirteen buttons, each showing one stored colour as its
            // background.
            btnPvBackgroundColor.BackColor = PreferencesStyle.ProfileViewBackgroundColor.Color;
            btnPvPrimaryProfileColor.BackColor = PreferencesStyle.ProfileViewPrimaryProfileColor.Color;
            btnPvPrimaryOrdinatesColor.BackColor = PreferencesStyle.ProfileViewPrimaryOrdinatesColor.Color;
            btnPvSecondaryOrdinatesColor.BackColor = PreferencesStyle.ProfileViewSecondaryOrdinatesColor.Color;
            btnPvAlignmentOrdinatesColor.BackColor = PreferencesStyle.ProfileViewAlignmentOrdinatesColor.Color;
            btnPvSecondaryProfileColor.BackColor = PreferencesStyle.ProfileViewSecondaryProfileColor.Color;
            btnPvComparedObjectColor.BackColor = PreferencesStyle.ProfileViewComparedObjectColor.Color;
            btnPvGridLinesColor.BackColor = PreferencesStyle.ProfileViewGridLinesColor.Color;
            btnPvAxisLineColor.BackColor = PreferencesStyle.ProfileViewAxisLineColor.Color;
            btnPvHighlightSymbolColor.BackColor = PreferencesStyle.ProfileViewHighlightSymbolColor.Color;
            btnPvTickLinesColor.BackColor = PreferencesStyle.ProfileViewTickLinesColor.Color;
            btnPvSurfaceShadingColor.BackColor = PreferencesStyle.ProfileViewSurfaceShadingColor.Color;
            btnPvTextColor.BackColor = PreferencesStyle.ProfileViewTextColor.Color;

            // Profile view display toggles, including separate switches for profile and alignment
            // ordinates.
            cbPvShowProfileOrds.Checked = PreferencesStyle.ProfileViewShowProfileOrdinates;
            cbPvShowAlignmentOrds.Checked = PreferencesStyle.ProfileViewShowAlignmentOrdinates;
            cbPvShowGrid.Checked = PreferencesStyle.ProfileViewShowGrid;
            cbPvShowAxis.Checked = PreferencesStyle.ProfileViewShowAxis;
            cbPvShowText.Checked = PreferencesStyle.ProfileViewShowText;
            cbPvShowTicks.Checked = PreferencesStyle.ProfileViewShowTicks;
            cbPvShowShading.Checked = PreferencesStyle.ProfileViewShowShading;

            // X takes the horizontal and Z the vertical grid spacing. The double-to-decimal cast
            // throws OverflowException for NaN, infinity or magnitudes beyond decimal range.
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's Minimum
            // to Maximum, so stored spacings must fit those limits.
            nmPvGridIntervalX.Value = (decimal)PreferencesStyle.ProfileViewGridSpacingHorizAxis;
            nmPvGridIntervalZ.Value = (decimal)PreferencesStyle.ProfileViewGridSpacingVertAxis;

            // The feature line view follows the profile view pattern, but it has no secondary
            // profile, secondary ordinates or alignment ordinate colours and no alignment ordinate
            // toggle.
            cbFvVerticalExaggeration.Text = PreferencesStyle.FeatureLineViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture);

            btnFvBackgroundColor.BackColor = PreferencesStyle.FeatureLineViewBackgroundColor.Color;
            btnFvPrimaryProfileColor.BackColor = PreferencesStyle.FeatureLineViewPrimaryProfileColor.Color;
            btnFvPrimaryOrdinatesColor.BackColor = PreferencesStyle.FeatureLineViewPrimaryOrdinatesColor.Color;
            btnFvComparedObjectColor.BackColor = PreferencesStyle.FeatureLineViewComparedObjectColor.Color;
            btnFvGridLinesColor.BackColor = PreferencesStyle.FeatureLineViewGridLinesColor.Color;
            btnFvAxisLineColor.BackColor = PreferencesStyle.FeatureLineViewAxisLineColor.Color;
            btnFvHighlightSymbolColor.BackColor = PreferencesStyle.FeatureLineViewHighlightSymbolColor.Color;
            btnFvTickLinesColor.BackColor = PreferencesStyle.FeatureLineViewTickLinesColor.Color;
            btnFvSurfaceShadingColor.BackColor = PreferencesStyle.FeatureLineViewSurfaceShadingColor.Color;
            btnFvTextColor.BackColor = PreferencesStyle.FeatureLineViewTextColor.Color;

            // Feature line toggles: six checkboxes, one fewer than the profile view.
            cbFvShowProfileOrds.Checked = PreferencesStyle.FeatureLineViewShowProfileOrdinates;
            cbFvShowGrid.Checked = PreferencesStyle.FeatureLineViewShowGrid;
            cbFvShowAxis.Checked = PreferencesStyle.FeatureLineViewShowAxis;
            cbFvShowText.Checked = PreferencesStyle.FeatureLineViewShowText;
            cbFvShowTicks.Checked = PreferencesStyle.FeatureLineViewShowTicks;
            cbFvShowShading.Checked = PreferencesStyle.FeatureLineViewShowShading;

            // Same decimal cast and Minimum to Maximum limits as the profile view grid spacings.
            nmFvGridIntervalX.Value = (decimal)PreferencesStyle.FeatureLineViewGridSpacingHorizAxis;
            nmFvGridIntervalZ.Value = (decimal)PreferencesStyle.FeatureLineViewGridSpacingVertAxis;

            // Network view exaggeration, formatted the same way, so a stored 3 shows as "3.00".
            cbNvVerticalExaggeration.Text = PreferencesStyle.NetworkViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture);

            // Network view colours, where parts and cover zone take the place of profiles.
            // btnNvHighlightSymbolColor is paired with NetworkViewHighlightColor, not with a
            // highlight symbol setting.
            btnNvBackgroundColor.BackColor = PreferencesStyle.NetworkViewBackgroundColor.Color;
            btnNvPrimaryPartColor.BackColor = PreferencesStyle.NetworkViewPrimaryPartColor.Color;
            btnNvCoverZoneColor.BackColor = PreferencesStyle.NetworkViewCoverZoneColor.Color;
            btnNvSecondaryPartColor.BackColor = PreferencesStyle.NetworkViewSecondaryPartColor.Color;
            btnNvGridLinesColor.BackColor = PreferencesStyle.NetworkViewGridLinesColor.Color;
            btnNvAxisLineColor.BackColor = PreferencesStyle.NetworkViewAxisLineColor.Color;
            btnNvReferenceSurfaceColor.BackColor = PreferencesStyle.NetworkViewReferenceSurfaceColor.Color;
            btnNvComparedSurfaceColor.BackColor = PreferencesStyle.NetworkViewComparedSurfaceColor.Color;
            btnNvCentrelinesColor.BackColor = PreferencesStyle.NetworkViewCentrelinesColor.Color;
            btnNvHighlightSymbolColor.BackColor = PreferencesStyle.NetworkViewHighlightColor.Color;
            btnNvTextColor.BackColor = PreferencesStyle.NetworkViewTextColor.Color;

            // Control names differ from setting names here: cbNvShowGradient holds
            // NetworkViewShowPipeCoverZone and cbNvShowTicks holds NetworkViewShowCenterlines.
            // When adding or saving settings, match them by this pairing, not by the control name.
            cbNvShowGradient.Checked = PreferencesStyle.NetworkViewShowPipeCoverZone;
            cbNvShowGrid.Checked = PreferencesStyle.NetworkViewShowGrid;
            cbNvShowAxis.Checked = PreferencesStyle.NetworkViewShowAxis;
            cbNvShowText.Checked = PreferencesStyle.NetworkViewShowText;
            cbNvShowTicks.Checked = PreferencesStyle.NetworkViewShowCenterlines;

            // Network grid spacings, subject to the same decimal cast and numeric box range.
            nmNvGridIntervalX.Value = (decimal)PreferencesStyle.NetworkViewGridSpacingHorizAxis;
            nmNvGridIntervalZ.Value = (decimal)PreferencesStyle.NetworkViewGridSpacingVertAxis;

            // The network view lock is a UI flag that sits in the network group, not with the
            // general flags at the top.
            cbLockPipeNetworkView.Checked = PreferencesStyle.UiLockNetworkView;

            // Pressure view exaggeration, invariant "F2" text like the other views.
            cbRvVerticalExaggeration.Text = PreferencesStyle.PressureViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture);

            // Pressure view colours add pipe run profile and reference profile swatches to the
            // network set.
            btnRvBackgroundColor.BackColor = PreferencesStyle.PressureViewBackgroundColor.Color;
            btnRvPrimaryPartColor.BackColor = PreferencesStyle.PressureViewPrimaryPartColor.Color;
            btnRvPipeRunProfileColor.BackColor = PreferencesStyle.PressureViewPipeRunProfileColor.Color;
            btnRvReferenceProfileColor.BackColor = PreferencesStyle.PressureViewReferenceProfileColor.Color;
            btnRvSecondaryPartColor.BackColor = PreferencesStyle.PressureViewSecondaryPartColor.Color;
            btnRvGridLinesColor.BackColor = PreferencesStyle.PressureViewGridLinesColor.Color;
            btnRvAxisLineColor.BackColor = PreferencesStyle.PressureViewAxisLineColor.Color;
            btnRvReferenceSurfaceColor.BackColor = PreferencesStyle.PressureViewReferenceSurfaceColor.Color;
            // btnRvComparedSurfaceColor is paired with PressureViewComparedObjectColor; the
            // control and setting names do not match.
            btnRvComparedSurfaceColor.BackColor = PreferencesStyle.PressureViewComparedObjectColor.Color;
            btnRvCentrelinesColor.BackColor = PreferencesStyle.PressureViewCentrelinesColor.Color;
            btnRvHighlightSymbolColor.BackColor = PreferencesStyle.PressureViewHighlightColor.Color;
            btnRvTextColor.BackColor = PreferencesStyle.PressureViewTextColor.Color;

            // Pressure view toggles. cbRvShowTicks holds PressureViewShowCenterlines, as in the
            // network view.
            cbRvShowPipeRunProfile.Checked = PreferencesStyle.PressureViewShowPipeRunProfile;
            cbRvShowReferenceProfile.Checked = PreferencesStyle.PressureViewShowReferenceProfile;
            cbRvShowGrid.Checked = PreferencesStyle.PressureViewShowGrid;
            cbRvShowAxis.Checked = PreferencesStyle.PressureViewShowAxis;
            cbRvShowText.Checked = PreferencesStyle.PressureViewShowText;
            cbRvShowTicks.Checked = PreferencesStyle.PressureViewShowCenterlines;

            // Pressure grid spacings, subject to the same decimal cast and numeric box range.
            nmRvGridIntervalX.Value = (decimal)PreferencesStyle.PressureViewGridSpacingHorizAxis;
            nmRvGridIntervalZ.Value = (decimal)PreferencesStyle.PressureViewGridSpacingVertAxis;

            // Section view exaggeration, invariant "F2" text.
            cbSvVerticalExaggeration.Text = PreferencesStyle.SectionViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture);

            // Section view colours include a shading colour that pairs with the shading toggle
            // below.
            btnSvBackgroundColor.BackColor = PreferencesStyle.SectionViewBackgroundColor.Color;
            btnSvPrimarySectionColor.BackColor = PreferencesStyle.SectionViewPrimarySectionColor.Color;
            btnSvPrimaryOrdinatesColor.BackColor = PreferencesStyle.SectionViewPrimaryOrdinatesColor.Color;
            btnSvSecondarySectionColor.BackColor = PreferencesStyle.SectionViewSecondarySectionColor.Color;
            btnSvGridLinesColor.BackColor = PreferencesStyle.SectionViewGridLinesColor.Color;
            btnSvAxisLineColor.BackColor = PreferencesStyle.SectionViewAxisLineColor.Color;
            btnSvHighlightSymbolColor.BackColor = PreferencesStyle.SectionViewHighlightSymbolColor.Color;
            btnSvComparedSurfaceColor.BackColor = PreferencesStyle.SectionViewComparedSurfaceColor.Color;
            btnSvTickLinesColor.BackColor = PreferencesStyle.SectionViewTickLinesColor.Color;
            btnSvTextColor.BackColor = PreferencesStyle.SectionViewTextColor.Color;
            btnSvShadingColor.BackColor = PreferencesStyle.SectionViewShadingColor.Color;

            // Section view toggles; a single ordinates switch covers the section.
            cbSvShowOrds.Checked = PreferencesStyle.SectionViewShowOrdinates;
            cbSvShowGrid.Checked = PreferencesStyle.SectionViewShowGrid;
            cbSvShowAxis.Checked = PreferencesStyle.SectionViewShowAxis;
            cbSvShowText.Checked = PreferencesStyle.SectionViewShowText;
            cbSvShowTicks.Checked = PreferencesStyle.SectionViewShowTicks;
            cbSvShowShading.Checked = PreferencesStyle.SectionViewShowShading;

            // Section grid spacings, subject to the same decimal cast and numeric box range.
            nmSvGridIntervalX.Value = (decimal)PreferencesStyle.SectionViewGridSpacingHorizAxis;
            nmSvGridIntervalZ.Value = (decimal)PreferencesStyle.SectionViewGridSpacingVertAxis;

            // Corridor view exaggeration, invariant "F2" text.
            cbCvVerticalExaggeration.Text = PreferencesStyle.CorridorViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture);

            btnCvBackgroundColor.BackColor = PreferencesStyle.CorridorViewBackgroundColor.Color;
            // btnCvPrimarySectionColor and btnCvSecondarySectionColor show the primary and
            // secondary link colours, so the button names say section while the settings say link.
            btnCvPrimarySectionColor.BackColor = PreferencesStyle.CorridorViewPrimaryLinkColor.Color;
            btnCvSecondaryShadingColor.BackColor = PreferencesStyle.CorridorViewSecondaryShadingColor.Color;
            btnCvSecondarySectionColor.BackColor = PreferencesStyle.CorridorViewSecondaryLinkColor.Color;
            btnCvGridLinesColor.BackColor = PreferencesStyle.CorridorViewGridLinesColor.Color;
            btnCvAxisLineColor.BackColor = PreferencesStyle.CorridorViewAxisLineColor.Color;
            btnCvComparedSurfaceColor.BackColor = PreferencesStyle.CorridorViewComparedSurfaceColor.Color;
            btnCvTickLinesColor.BackColor = PreferencesStyle.CorridorViewTickLinesColor.Color;
            btnCvTextColor.BackColor = PreferencesStyle.CorridorViewTextColor.Color;

            // The corridor view has a points toggle and no ticks toggle, unlike most other views.
            cbCvShowShading.Checked = PreferencesStyle.CorridorViewShowShading;
            cbCvShowGrid.Checked = PreferencesStyle.CorridorViewShowGrid;
            cbCvShowAxis.Checked = PreferencesStyle.CorridorViewShowAxis;
            cbCvShowText.Checked = PreferencesStyle.CorridorViewShowText;
            cbCvShowPoints.Checked = PreferencesStyle.CorridorViewShowPoints;

            // Corridor grid spacings, subject to the same decimal cast and numeric box range.
            nmCvGridIntervalX.Value = (decimal)PreferencesStyle.CorridorViewGridSpacingHorizAxis;
            nmCvGridIntervalZ.Value = (decimal)PreferencesStyle.CorridorViewGridSpacingVertAxis;

            // Assembly view exaggeration, invariant "F2" text.
            cbAvVerticalExaggeration.Text = PreferencesStyle.AssemblyViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture);

            // Assembly view colours. The primary and secondary section buttons hold subassembly
            // colours, and btnAvAssemblyIconColor holds the view's icon colour.
            btnAvBackgroundColor.BackColor = PreferencesStyle.AssemblyViewBackgroundColor.Color;
            btnAvPrimarySectionColor.BackColor = PreferencesStyle.AssemblyViewPrimarySubAssemblyColor.Color;
            btnAvAssemblyIconColor.BackColor = PreferencesStyle.AssemblyViewIconColor.Color;
            btnAvSecondarySectionColor.BackColor = PreferencesStyle.AssemblyViewSecondarySubAssemblyColor.Color;
            btnAvSecondaryShadingColor.BackColor = PreferencesStyle.AssemblyViewSecondaryShadingColor.Color;
            btnAvGridLinesColor.BackColor = PreferencesStyle.AssemblyViewGridLinesColor.Color;
            btnAvAxisLineColor.BackColor = PreferencesStyle.AssemblyViewAxisLineColor.Color;
            btnAvPrimaryPointsColor.BackColor = PreferencesStyle.AssemblyViewPrimaryPointsColor.Color;
            btnAvSecondaryPointsColor.BackColor = PreferencesStyle.AssemblyViewSecondaryPointsColor.Color;
            btnAvTextColor.BackColor = PreferencesStyle.AssemblyViewTextColor.Color;

            cbAvShowIcon.Checked = PreferencesStyle.AssemblyViewShowIcon;
            cbAvShowGrid.Checked = PreferencesStyle.AssemblyViewShowGrid;
            cbAvShowShading.Checked = PreferencesStyle.AssemblyViewShowShading;
            cbAvShowAxis.Checked = PreferencesStyle.AssemblyViewShowAxis;
            cbAvShowText.Checked = PreferencesStyle.AssemblyViewShowText;
            // cbAvShowTicks holds AssemblyViewShowPoints; the checkbox is named for ticks but
            // carries the points setting.
            cbAvShowTicks.Checked = PreferencesStyle.AssemblyViewShowPoints;

            // Assembly grid spacings, subject to the same decimal cast and numeric box range.
            nmAvGridIntervalX.Value = (decimal)PreferencesStyle.AssemblyViewGridSpacingHorizAxis;
            nmAvGridIntervalZ.Value = (decimal)PreferencesStyle.AssemblyViewGridSpacingVertAxis;

            // Subassembly view, prefixed Uv on its controls; exaggeration uses the same invariant
            // "F2" text.
            cbUvVerticalExaggeration.Text = PreferencesStyle.SubassemblyViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture);

            // Subassembly colours mirror the assembly set, with primary and secondary line colours
            // in place of subassembly colours.
            btnUvBackgroundColor.BackColor = PreferencesStyle.SubassemblyViewBackgroundColor.Color;
            btnUvPrimaryLineColor.BackColor = PreferencesStyle.SubassemblyViewPrimaryLineColor.Color;
            btnUvAssemblyIconColor.BackColor = PreferencesStyle.SubassemblyViewIconColor.Color;
            btnUvSecondaryLineColor.BackColor = PreferencesStyle.SubassemblyViewSecondaryLineColor.Color;
            btnUvSecondaryShadingColor.BackColor = PreferencesStyle.SubassemblyViewSecondaryShadingColor.Color;
            btnUvGridLinesColor.BackColor = PreferencesStyle.SubassemblyViewGridLinesColor.Color;
            btnUvAxisLineColor.BackColor = PreferencesStyle.SubassemblyViewAxisLineColor.Color;
            btnUvPrimaryPointsColor.BackColor = PreferencesStyle.SubassemblyViewPrimaryPointsColor.Color;
            btnUvSecondaryPointsColor.BackColor = PreferencesStyle.SubassemblyViewSecondaryPointsColor.Color;
            btnUvTextColor.BackColor = PreferencesStyle.SubassemblyViewTextColor.Color;

            cbUvShowIcon.Checked = PreferencesStyle.SubassemblyViewShowIcon;
            cbUvShowGrid.Checked = PreferencesStyle.SubassemblyViewShowGrid;
            cbUvShowShading.Checked = PreferencesStyle.SubassemblyViewShowShading;
            // The assembly context option exists only in this group and has no counterpart in the
            // assembly view.
            cbUvUseAssemblyContext.Checked = PreferencesStyle.SubassemblyViewAssemblyContext;
            cbUvShowAxis.Checked = PreferencesStyle.SubassemblyViewShowAxis;
            cbUvShowText.Checked = PreferencesStyle.SubassemblyViewShowText;
            // cbUvShowTicks holds SubassemblyViewShowPoints, the same name mismatch as in the
            // assembly view.
            cbUvShowTicks.Checked = PreferencesStyle.SubassemblyViewShowPoints;

            // Subassembly grid spacings, the last numeric boxes filled, subject to the same cast
            // and range rules.
            nmUvGridIntervalX.Value = (decimal)PreferencesStyle.SubassemblyViewGridSpacingHorizAxis;
            nmUvGridIntervalZ.Value = (decimal)PreferencesStyle.SubassemblyViewGridSpacingVertAxis;

            // Runs last, after all eight exaggeration boxes have received their text, so a check
            // that reads those boxes sees the loaded values. Its boolean result sets OK's Enabled
            // directly, so a false result opens the dialog with OK disabled.
            btnOk.Enabled = ValidateVerticalExaggerationValues();
        }
    }
}
