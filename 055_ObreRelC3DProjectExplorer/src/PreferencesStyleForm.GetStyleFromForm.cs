/*
 * Copies the values shown in the preferences dialog into PreferencesStyle and provides the
 * color-picking handlers that feed it. getPreferencesStyleFromForm first parses the eight vertical
 * exaggeration text boxes. It then copies checkbox states, button background colors, combo
 * selections and numeric values into the matching PreferencesStyle members, grouped by view type.
 * The color buttons act as swatches: each click handler gives the button's current BackColor to
 * openColorDialog and writes the result back to the button. A picked color therefore reaches
 * PreferencesStyle only when getPreferencesStyleFromForm later runs.
 * reportVersionIncrementStyleToText turns a report version increment style into localized display
 * text.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using System;
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class PreferencesStyleForm : Form
    {
        /// <summary>
        /// Returns false when any exaggeration text fails to parse, and true after copying
        /// everything else. All eight parses run before the first assignment, so a bad entry such
        /// as "abc", or an empty box in any view, leaves PreferencesStyle exactly as it was. The
        /// caller is not told which box failed. Once parsing passes, the assignments are applied
        /// one by one, so an exception partway through leaves the earlier ones in place.
        /// </summary>
        private bool getPreferencesStyleFromForm()
        {
            // double.TryParse without a format provider uses the current culture's number format,
            // so whether "1,5" or "1.5" reads as one and a half depends on the machine's regional
            // settings.
            double pvExaggeration;

            // This is the profile view exaggeration; on failure the method exits before reading
            // any other box or setting anything.
            if (!double.TryParse(cbPvVerticalExaggeration.Text, out pvExaggeration))
                return false;

            double fvExaggeration;

            if (!double.TryParse(cbFvVerticalExaggeration.Text, out fvExaggeration))
                return false;

            double nvExaggeration;

            if (!double.TryParse(cbNvVerticalExaggeration.Text, out nvExaggeration))
                return false;

            // The same parse-or-abort pattern repeats for each view. The order only decides which
            // failure is hit first, since none of these early returns assigns anything.
            double rvExaggeration;

            if (!double.TryParse(cbRvVerticalExaggeration.Text, out rvExaggeration))
                return false;

            double svExaggeration;

            if (!double.TryParse(cbSvVerticalExaggeration.Text, out svExaggeration))
                return false;

            double cvExaggeration;

            if (!double.TryParse(cbCvVerticalExaggeration.Text, out cvExaggeration))
                return false;

            double avExaggeration;

            if (!double.TryParse(cbAvVerticalExaggeration.Text, out avExaggeration))
                return false;

            double uvExaggeration;

            if (!double.TryParse(cbUvVerticalExaggeration.Text, out uvExaggeration))
                return false;

            // From here on each value is read directly from a control. Checkbox values are plain
            // booleans, so nothing after this point makes the method return false.
            PreferencesStyle.UiShowAlignments       = cbShowAlignments.Checked;
            PreferencesStyle.UiShowAssemblies       = cbShowAssemblies.Checked;
            PreferencesStyle.UiShowBaseSubassemblies= cbShowBaseSubassemblies.Checked;
            PreferencesStyle.UiShowCorridors        = cbShowCorridors.Checked;
            PreferencesStyle.UiShowPointGroups      = cbShowPointGroups.Checked;
            PreferencesStyle.UiShowSurfaces         = cbShowSurfaces.Checked;
            PreferencesStyle.UiShowFeatureLines     = cbShowFeatureLines.Checked;
            PreferencesStyle.UiShowParcels          = cbShowParcels.Checked;
            PreferencesStyle.UiShowCatchments       = cbShowCatchments.Checked;
            PreferencesStyle.UiShowPipeNetworks     = cbShowPipeNetworks.Checked;
            PreferencesStyle.UiShowPressureNetworks = cbShowPressureNetworks.Checked;
            PreferencesStyle.UiShowSampleLineGroups = cbShowSampleLineGroups.Checked;
            PreferencesStyle.UiShowPropertySetDefs  = cbShowPropertySetDefs.Checked;
            PreferencesStyle.UiShowBlocks           = cbShowBlocks.Checked;
            PreferencesStyle.UiShowGridLines        = cbShowGridLines.Checked;
            PreferencesStyle.UiCategoryLabels       = cbCategoryLabels.Checked;
            PreferencesStyle.UiAutoResizeColumns    = cbAutoResizeColumns.Checked;

            // The layout persistence flag is stored as the checkbox's current state, in the same
            // way as the visibility flags.
            PreferencesStyle.UiLayoutStyleIsPersistent = cbPersistentUiLayoutStyle.Checked;

            // Highlight colors are written into the Color member of existing PreferencesStyle
            // objects rather than replacing those objects. The source is each button's BackColor,
            // which the click handlers below keep updated with the user's choice.
            PreferencesStyle.EditableValueHighlightColor.Color     = btnEditableValueHighlightColor.BackColor;
            PreferencesStyle.WarningHighlightColor.Color           = btnWarningHighlightColor.BackColor;
            PreferencesStyle.ContextualHighlightColor.Color        = btnContextualHighlightColor.BackColor;
            PreferencesStyle.ConstraintHighlightColor.Color        = btnConstraintHighlightColor.BackColor;
            PreferencesStyle.IgnoreUnreferencedBlocks              = cbIgnoreUnreferencedBlocks.Checked;
            // The (int) cast unboxes SelectedValue, so the combo's value member must supply a
            // boxed int. A null value or another boxed numeric type such as long throws here
            // instead of making the method return false.
            PreferencesStyle.IncrementReportVersionBy              = (int)cbReportIncrement.SelectedValue;
            // The four persistence flags for global and quick report or table styles are copied
            // independently of each other.
            PreferencesStyle.UiGlobalReportStyleIsPersistent       = cbPersistentGlobalReportStyle.Checked;
            PreferencesStyle.UiGlobalTableStyleIsPersistent        = cbPersistentGlobalTableStyle.Checked;
            PreferencesStyle.UiQuickReportSettingsArePersistent    = cbPersistentQuickReportStyle.Checked;
            PreferencesStyle.UiQuickTableSettingsArePersistent     = cbPersistentQuickTableStyle.Checked;
            // Template texts are stored verbatim, including empty strings; nothing here checks
            // that they form a usable file name or title.
            PreferencesStyle.QuickReportFileName                   = cbQuickReportFileNameTemplate.Text;
            PreferencesStyle.QuickReportTitleCellText              = cbQuickReportTitleCellTextTemplate.Text;
            PreferencesStyle.QuickTableTitleCellText               = cbQuickTableTitleCellTextTemplate.Text;
            // SelectedIndex stores the item's position, so reordering the file type list changes
            // what stored values mean. With nothing selected, WinForms reports -1, and that value
            // is stored as is.
            PreferencesStyle.QuickReportFileType                   = cbQuickReportFileType.SelectedIndex;
            PreferencesStyle.ObjectSetOutputFileName               = cbObjectSetFileNameTemplate.Text;
            PreferencesStyle.ObjectSetTitleCellText                = cbObjectSetTitleCellTextTemplate.Text;
            // The same unboxing rule as the report increment applies here: cbObjectSetAction must
            // carry int values.
            PreferencesStyle.PreferredObjectSetAction              = (int)cbObjectSetAction.SelectedValue;


            // This starts the profile view block: the exaggeration parsed above, then swatch
            // colors, visibility flags and grid spacing. Each later view block has the same shape,
            // with its own two-letter control prefix.
            PreferencesStyle.ProfileViewScaleExaggeration          = pvExaggeration;
            // Each color comes from a button's BackColor, so a button that was never clicked
            // passes on whatever color it currently shows.
            PreferencesStyle.ProfileViewBackgroundColor.Color      = btnPvBackgroundColor      .BackColor;
            PreferencesStyle.ProfileViewPrimaryProfileColor.Color  = btnPvPrimaryProfileColor  .BackColor;
            PreferencesStyle.ProfileViewPrimaryOrdinatesColor.Color= btnPvPrimaryOrdinatesColor.BackColor;
            PreferencesStyle.ProfileViewSecondaryOrdinatesColor.Color  = btnPvSecondaryOrdinatesColor.BackColor;
            PreferencesStyle.ProfileViewAlignmentOrdinatesColor.Color  = btnPvAlignmentOrdinatesColor.BackColor;
            PreferencesStyle.ProfileViewSecondaryProfileColor.Color    = btnPvSecondaryProfileColor  .BackColor;
            PreferencesStyle.ProfileViewComparedObjectColor.Color      = btnPvComparedObjectColor    .BackColor;
            PreferencesStyle.ProfileViewGridLinesColor.Color           = btnPvGridLinesColor         .BackColor;
            PreferencesStyle.ProfileViewAxisLineColor.Color            = btnPvAxisLineColor          .BackColor;
            PreferencesStyle.ProfileViewHighlightSymbolColor.Color     = btnPvHighlightSymbolColor   .BackColor;
            PreferencesStyle.ProfileViewTickLinesColor.Color           = btnPvTickLinesColor         .BackColor;
            PreferencesStyle.ProfileViewSurfaceShadingColor.Color      = btnPvSurfaceShadingColor    .BackColor;
            PreferencesStyle.ProfileViewTextColor.Color                = btnPvTextColor              .BackColor;

            // Each flag is copied on its own, and nothing here makes one flag depend on another;
            // for example, ticks may be on while the axis is off.
            PreferencesStyle.ProfileViewShowProfileOrdinates       = cbPvShowProfileOrds       .Checked;
            PreferencesStyle.ProfileViewShowAlignmentOrdinates     = cbPvShowAlignmentOrds     .Checked;
            PreferencesStyle.ProfileViewShowGrid                   = cbPvShowGrid              .Checked;
            PreferencesStyle.ProfileViewShowAxis                   = cbPvShowAxis              .Checked;
            PreferencesStyle.ProfileViewShowText                   = cbPvShowText              .Checked;
            PreferencesStyle.ProfileViewShowTicks                  = cbPvShowTicks             .Checked;
            PreferencesStyle.ProfileViewShowShading                = cbPvShowShading           .Checked;

            // NumericUpDown.Value is a decimal that the control keeps between its Minimum and
            // Maximum, so no range check is needed here. The cast to double gives the nearest
            // double, e.g. 0.1 becomes a value very close to but not exactly 0.1.
            PreferencesStyle.ProfileViewGridSpacingHorizAxis       = (double)nmPvGridIntervalX .Value;
            PreferencesStyle.ProfileViewGridSpacingVertAxis        = (double)nmPvGridIntervalZ .Value;

            // The feature line view follows the profile view but reads no secondary profile,
            // secondary ordinates or alignment ordinates controls, and has no alignment ordinates
            // flag.
            PreferencesStyle.FeatureLineViewScaleExaggeration          = fvExaggeration;
            PreferencesStyle.FeatureLineViewBackgroundColor.Color      = btnFvBackgroundColor      .BackColor;
            PreferencesStyle.FeatureLineViewPrimaryProfileColor.Color  = btnFvPrimaryProfileColor  .BackColor;
            PreferencesStyle.FeatureLineViewPrimaryOrdinatesColor.Color= btnFvPrimaryOrdinatesColor.BackColor;
            PreferencesStyle.FeatureLineViewComparedObjectColor.Color  = btnFvComparedObjectColor    .BackColor;
            PreferencesStyle.FeatureLineViewGridLinesColor.Color       = btnFvGridLinesColor         .BackColor;
            PreferencesStyle.FeatureLineViewAxisLineColor.Color        = btnFvAxisLineColor          .BackColor;
            PreferencesStyle.FeatureLineViewHighlightSymbolColor.Color = btnFvHighlightSymbolColor   .BackColor;
            PreferencesStyle.FeatureLineViewTickLinesColor.Color       = btnFvTickLinesColor         .BackColor;
            PreferencesStyle.FeatureLineViewSurfaceShadingColor.Color  = btnFvSurfaceShadingColor    .BackColor;
            PreferencesStyle.FeatureLineViewTextColor.Color            = btnFvTextColor              .BackColor;

            PreferencesStyle.FeatureLineViewShowProfileOrdinates       = cbFvShowProfileOrds       .Checked;
            PreferencesStyle.FeatureLineViewShowGrid                   = cbFvShowGrid              .Checked;
            PreferencesStyle.FeatureLineViewShowAxis                   = cbFvShowAxis              .Checked;
            PreferencesStyle.FeatureLineViewShowText                   = cbFvShowText              .Checked;
            PreferencesStyle.FeatureLineViewShowTicks                  = cbFvShowTicks             .Checked;
            PreferencesStyle.FeatureLineViewShowShading                = cbFvShowShading           .Checked;

            PreferencesStyle.FeatureLineViewGridSpacingHorizAxis       = (double)nmFvGridIntervalX .Value;
            PreferencesStyle.FeatureLineViewGridSpacingVertAxis        = (double)nmFvGridIntervalZ .Value;

            // In the pipe network view, several properties are fed from controls whose names
            // differ from the property. The pairing written below, not the names, decides which
            // control drives which setting.
            PreferencesStyle.NetworkViewScaleExaggeration             = nvExaggeration;
            PreferencesStyle.NetworkViewBackgroundColor.Color         = btnNvBackgroundColor      .BackColor;
            PreferencesStyle.NetworkViewPrimaryPartColor.Color        = btnNvPrimaryPartColor     .BackColor;
            PreferencesStyle.NetworkViewCoverZoneColor.Color          = btnNvCoverZoneColor       .BackColor;
            PreferencesStyle.NetworkViewSecondaryPartColor.Color      = btnNvSecondaryPartColor   .BackColor;
            PreferencesStyle.NetworkViewGridLinesColor.Color          = btnNvGridLinesColor       .BackColor;
            PreferencesStyle.NetworkViewAxisLineColor.Color           = btnNvAxisLineColor        .BackColor;
            PreferencesStyle.NetworkViewReferenceSurfaceColor.Color   = btnNvReferenceSurfaceColor.BackColor;
            PreferencesStyle.NetworkViewComparedSurfaceColor.Color    = btnNvComparedSurfaceColor .BackColor;
            PreferencesStyle.NetworkViewCentrelinesColor.Color        = btnNvCentrelinesColor     .BackColor;
            PreferencesStyle.NetworkViewHighlightColor.Color          = btnNvHighlightSymbolColor .BackColor;
            PreferencesStyle.NetworkViewTextColor.Color               = btnNvTextColor            .BackColor;

            // The cover zone flag is read from cbNvShowGradient, so renaming either side must keep
            // this pairing.
            PreferencesStyle.NetworkViewShowPipeCoverZone             = cbNvShowGradient          .Checked;
            PreferencesStyle.NetworkViewShowGrid                      = cbNvShowGrid              .Checked;
            PreferencesStyle.NetworkViewShowAxis                      = cbNvShowAxis              .Checked;
            PreferencesStyle.NetworkViewShowText                      = cbNvShowText              .Checked;
            // Centreline visibility comes from the checkbox named for ticks; the pressure view
            // below uses the same pairing with cbRvShowTicks.
            PreferencesStyle.NetworkViewShowCenterlines               = cbNvShowTicks             .Checked;

            PreferencesStyle.NetworkViewGridSpacingHorizAxis          = (double)nmNvGridIntervalX .Value;
            PreferencesStyle.NetworkViewGridSpacingVertAxis           = (double)nmNvGridIntervalZ .Value;
            // This flag carries the Ui prefix rather than the NetworkView prefix, yet it is copied
            // together with the network view values.
            PreferencesStyle.UiLockNetworkView                        = cbLockPipeNetworkView     .Checked;


            // The pressure network view uses the rv exaggeration, and its compared object color is
            // taken from btnRvComparedSurfaceColor.
            PreferencesStyle.PressureViewScaleExaggeration            = rvExaggeration;
            PreferencesStyle.PressureViewBackgroundColor.Color        = btnRvBackgroundColor      .BackColor;
            PreferencesStyle.PressureViewPrimaryPartColor.Color       = btnRvPrimaryPartColor     .BackColor;
            PreferencesStyle.PressureViewPipeRunProfileColor.Color    = btnRvPipeRunProfileColor  .BackColor;
            PreferencesStyle.PressureViewReferenceProfileColor.Color  = btnRvReferenceProfileColor.BackColor;
            PreferencesStyle.PressureViewSecondaryPartColor.Color     = btnRvSecondaryPartColor   .BackColor;
            PreferencesStyle.PressureViewGridLinesColor.Color         = btnRvGridLinesColor       .BackColor;
            PreferencesStyle.PressureViewAxisLineColor.Color          = btnRvAxisLineColor        .BackColor;
            PreferencesStyle.PressureViewReferenceSurfaceColor.Color  = btnRvReferenceSurfaceColor.BackColor;
            PreferencesStyle.PressureViewComparedObjectColor.Color    = btnRvComparedSurfaceColor .BackColor;
            PreferencesStyle.PressureViewCentrelinesColor.Color       = btnRvCentrelinesColor     .BackColor;
            PreferencesStyle.PressureViewHighlightColor.Color         = btnRvHighlightSymbolColor .BackColor;
            PreferencesStyle.PressureViewTextColor.Color              = btnRvTextColor            .BackColor;

            PreferencesStyle.PressureViewShowPipeRunProfile           = cbRvShowPipeRunProfile     .Checked;
            PreferencesStyle.PressureViewShowReferenceProfile         = cbRvShowReferenceProfile   .Checked;
            PreferencesStyle.PressureViewShowGrid                     = cbRvShowGrid               .Checked;
            PreferencesStyle.PressureViewShowAxis                     = cbRvShowAxis               .Checked;
            PreferencesStyle.PressureViewShowText                     = cbRvShowText               .Checked;
            // As in the network view, centreline visibility is read from the ticks checkbox.
            PreferencesStyle.PressureViewShowCenterlines              = cbRvShowTicks              .Checked;

            PreferencesStyle.PressureViewGridSpacingHorizAxis         = (double)nmRvGridIntervalX .Value;
            PreferencesStyle.PressureViewGridSpacingVertAxis          = (double)nmRvGridIntervalZ .Value;

            // The section view block has a single ordinates flag from cbSvShowOrds, where the
            // profile view has two.
            PreferencesStyle.SectionViewScaleExaggeration             = svExaggeration;
            PreferencesStyle.SectionViewBackgroundColor.Color         = btnSvBackgroundColor      .BackColor;
            PreferencesStyle.SectionViewPrimarySectionColor.Color     = btnSvPrimarySectionColor  .BackColor;
            PreferencesStyle.SectionViewPrimaryOrdinatesColor.Color   = btnSvPrimaryOrdinatesColor.BackColor;
            PreferencesStyle.SectionViewSecondarySectionColor.Color   = btnSvSecondarySectionColor.BackColor;
            PreferencesStyle.SectionViewGridLinesColor.Color          = btnSvGridLinesColor       .BackColor;
            PreferencesStyle.SectionViewAxisLineColor.Color           = btnSvAxisLineColor        .BackColor;
            PreferencesStyle.SectionViewHighlightSymbolColor.Color    = btnSvHighlightSymbolColor .BackColor;
            PreferencesStyle.SectionViewComparedSurfaceColor.Color    = btnSvComparedSurfaceColor .BackColor;
            PreferencesStyle.SectionViewTickLinesColor.Color          = btnSvTickLinesColor       .BackColor;
            PreferencesStyle.SectionViewTextColor.Color               = btnSvTextColor            .BackColor;
            PreferencesStyle.SectionViewShadingColor.Color            = btnSvShadingColor         .BackColor;

            PreferencesStyle.SectionViewShowOrdinates                 = cbSvShowOrds              .Checked;
            PreferencesStyle.SectionViewShowGrid                      = cbSvShowGrid              .Checked;
            PreferencesStyle.SectionViewShowAxis                      = cbSvShowAxis              .Checked;
            PreferencesStyle.SectionViewShowText                      = cbSvShowText              .Checked;
            PreferencesStyle.SectionViewShowTicks                     = cbSvShowTicks             .Checked;
            PreferencesStyle.SectionViewShowShading                   = cbSvShowShading           .Checked;

            PreferencesStyle.SectionViewGridSpacingHorizAxis          = (double)nmSvGridIntervalX .Value;
            PreferencesStyle.SectionViewGridSpacingVertAxis           = (double)nmSvGridIntervalZ .Value;

            // The corridor view block has no highlight color, and a points flag replaces the tick
            // flag used by the section view.
            PreferencesStyle.CorridorViewScaleExaggeration            = cvExaggeration;
            PreferencesStyle.CorridorViewBackgroundColor.Color        = btnCvBackgroundColor      .BackColor;
            // Both link colors are fed from buttons named for sections: btnCvPrimarySectionColor
            // here and btnCvSecondarySectionColor two lines below.
            PreferencesStyle.CorridorViewPrimaryLinkColor.Color       = btnCvPrimarySectionColor  .BackColor;
            PreferencesStyle.CorridorViewSecondaryShadingColor.Color  = btnCvSecondaryShadingColor.BackColor;
            PreferencesStyle.CorridorViewSecondaryLinkColor.Color     = btnCvSecondarySectionColor.BackColor;
            PreferencesStyle.CorridorViewGridLinesColor.Color         = btnCvGridLinesColor       .BackColor;
            PreferencesStyle.CorridorViewAxisLineColor.Color          = btnCvAxisLineColor        .BackColor;
            PreferencesStyle.CorridorViewComparedSurfaceColor.Color   = btnCvComparedSurfaceColor .BackColor;
            PreferencesStyle.CorridorViewTickLinesColor.Color         = btnCvTickLinesColor       .BackColor;
            PreferencesStyle.CorridorViewTextColor.Color              = btnCvTextColor            .BackColor;
            
            PreferencesStyle.CorridorViewShowShading                  = cbCvShowShading           .Checked;
            PreferencesStyle.CorridorViewShowGrid                     = cbCvShowGrid              .Checked;
            PreferencesStyle.CorridorViewShowAxis                     = cbCvShowAxis              .Checked;
            PreferencesStyle.CorridorViewShowText                     = cbCvShowText              .Checked;
            PreferencesStyle.CorridorViewShowPoints                   = cbCvShowPoints            .Checked;

            // Horizontal and vertical spacing come from separate controls whose names end in X and
            // Z.
            PreferencesStyle.CorridorViewGridSpacingHorizAxis         = (double)nmCvGridIntervalX .Value;
            PreferencesStyle.CorridorViewGridSpacingVertAxis          = (double)nmCvGridIntervalZ .Value;

            // The assembly view block reads the av exaggeration and the Av-prefixed controls.
            PreferencesStyle.AssemblyViewScaleExaggeration            = avExaggeration;
            PreferencesStyle.AssemblyViewBackgroundColor.Color        = btnAvBackgroundColor      .BackColor;
            // The subassembly colors come from the section-named buttons btnAvPrimarySectionColor
            // and btnAvSecondarySectionColor.
            PreferencesStyle.AssemblyViewPrimarySubAssemblyColor.Color= btnAvPrimarySectionColor  .BackColor;
            PreferencesStyle.AssemblyViewIconColor.Color              = btnAvAssemblyIconColor    .BackColor;
            PreferencesStyle.AssemblyViewSecondarySubAssemblyColor.Color= btnAvSecondarySectionColor.BackColor;
            PreferencesStyle.AssemblyViewSecondaryShadingColor.Color  = btnAvSecondaryShadingColor.BackColor;
            PreferencesStyle.AssemblyViewGridLinesColor.Color         = btnAvGridLinesColor       .BackColor;
            PreferencesStyle.AssemblyViewAxisLineColor.Color          = btnAvAxisLineColor        .BackColor;
            PreferencesStyle.AssemblyViewPrimaryPointsColor.Color     = btnAvPrimaryPointsColor   .BackColor;
            PreferencesStyle.AssemblyViewSecondaryPointsColor.Color   = btnAvSecondaryPointsColor .BackColor;
            PreferencesStyle.AssemblyViewTextColor.Color              = btnAvTextColor            .BackColor;

            PreferencesStyle.AssemblyViewShowIcon                     = cbAvShowIcon              .Checked;
            PreferencesStyle.AssemblyViewShowGrid                     = cbAvShowGrid              .Checked;
            PreferencesStyle.AssemblyViewShowShading                  = cbAvShowShading           .Checked;
            PreferencesStyle.AssemblyViewShowAxis                     = cbAvShowAxis              .Checked;
            PreferencesStyle.AssemblyViewShowText                     = cbAvShowText              .Checked;
            // Points visibility is read from cbAvShowTicks; the subassembly view repeats this
            // pairing with cbUvShowTicks.
            PreferencesStyle.AssemblyViewShowPoints                   = cbAvShowTicks             .Checked;

            PreferencesStyle.AssemblyViewGridSpacingHorizAxis         = (double)nmAvGridIntervalX .Value;
            PreferencesStyle.AssemblyViewGridSpacingVertAxis          = (double)nmAvGridIntervalZ .Value;

            // The subassembly view block uses the uv exaggeration, and its icon color comes from
            // btnUvAssemblyIconColor.
            PreferencesStyle.SubassemblyViewScaleExaggeration         = uvExaggeration;
            PreferencesStyle.SubassemblyViewBackgroundColor.Color     = btnUvBackgroundColor      .BackColor;
            PreferencesStyle.SubassemblyViewPrimaryLineColor.Color    = btnUvPrimaryLineColor     .BackColor;
            PreferencesStyle.SubassemblyViewIconColor.Color           = btnUvAssemblyIconColor    .BackColor;
            PreferencesStyle.SubassemblyViewSecondaryLineColor.Color  = btnUvSecondaryLineColor   .BackColor;
            PreferencesStyle.SubassemblyViewSecondaryShadingColor.Color= btnUvSecondaryShadingColor.BackColor;
            PreferencesStyle.SubassemblyViewGridLinesColor.Color      = btnUvGridLinesColor       .BackColor;
            PreferencesStyle.SubassemblyViewAxisLineColor.Color       = btnUvAxisLineColor        .BackColor;
            PreferencesStyle.SubassemblyViewPrimaryPointsColor.Color  = btnUvPrimaryPointsColor   .BackColor;
            PreferencesStyle.SubassemblyViewSecondaryPointsColor.Color= btnUvSecondaryPointsColor .BackColor;
            PreferencesStyle.SubassemblyViewTextColor.Color           = btnUvTextColor            .BackColor;

            PreferencesStyle.SubassemblyViewShowIcon                  = cbUvShowIcon              .Checked;
            PreferencesStyle.SubassemblyViewShowGrid                  = cbUvShowGrid              .Checked;
            PreferencesStyle.SubassemblyViewShowShading               = cbUvShowShading           .Checked;
            // The assembly context setting appears only in the subassembly view and is a plain
            // checkbox copy like the others.
            PreferencesStyle.SubassemblyViewAssemblyContext           = cbUvUseAssemblyContext    .Checked;
            PreferencesStyle.SubassemblyViewShowAxis                  = cbUvShowAxis              .Checked;
            PreferencesStyle.SubassemblyViewShowText                  = cbUvShowText              .Checked;
            PreferencesStyle.SubassemblyViewShowPoints                = cbUvShowTicks             .Checked;

            PreferencesStyle.SubassemblyViewGridSpacingHorizAxis      = (double)nmUvGridIntervalX .Value;
            PreferencesStyle.SubassemblyViewGridSpacingVertAxis       = (double)nmUvGridIntervalZ .Value;

            // This is reached only after all eight exaggerations parsed and every assignment above
            // completed.
            return true;
        }

        /// <summary>
        /// Maps a report version increment style to its localized label through
        /// Localizer.GetString. Every path, including the default, reassigns text, so the initial
        /// empty string is never what gets returned.
        /// </summary>
        private static string reportVersionIncrementStyleToText(CvxReportVersionIncrementStyle versionStyle)
        {
            string text = string.Empty;

            // Each of the five named styles has its own resource key.
            switch (versionStyle)
            {
                case (CvxReportVersionIncrementStyle.EachAutoCADSession):
                    text = Localizer.GetString("PSUI_Each_AutoCAD_Session");
                    break;
                case (CvxReportVersionIncrementStyle.EachDay):
                    text = Localizer.GetString("PSUI_Each_Day");
                    break;
                case (CvxReportVersionIncrementStyle.EachWeek):
                    text = Localizer.GetString("PSUI_Each_Week");
                    break;
                case (CvxReportVersionIncrementStyle.EachMonth):
                    text = Localizer.GetString("PSUI_Each_Month");
                    break;
                case (CvxReportVersionIncrementStyle.EachYear):
                    text = Localizer.GetString("PSUI_Each_Year");
                    break;
                // Any value not matched above, such as an integer cast to the enum that has no
                // named member, falls back to the EachAutoCADSession label.
                default:
                    text = Localizer.GetString("PSUI_Each_AutoCAD_Session");
                    break;
            }

            return text;
        }

        /// <summary>
        /// Each color button handler passes the button's own BackColor as the starting color, and
        /// the button itself, to openColorDialog. It then stores the returned color on the same
        /// button. The value reaches PreferencesStyle only when getPreferencesStyleFromForm runs.
        /// </summary>
        private void btnWarningHighlightColor_Click(object sender, EventArgs e)
        {
            btnWarningHighlightColor.BackColor = openColorDialog(btnWarningHighlightColor.BackColor, btnWarningHighlightColor);
        }

        private void btnContextualHighlightColor_Click(object sender, EventArgs e)
        {
            btnContextualHighlightColor.BackColor = openColorDialog(btnContextualHighlightColor.BackColor, btnContextualHighlightColor);
        }

        private void btnConstraintHighlightColor_Click(object sender, EventArgs e)
        {
            btnConstraintHighlightColor.BackColor = openColorDialog(btnConstraintHighlightColor.BackColor, btnConstraintHighlightColor);
        }

        private void btnEditableValueHighlightColor_Click(object sender, EventArgs e)
        {
            btnEditableValueHighlightColor.BackColor = openColorDialog(btnEditableValueHighlightColor.BackColor, btnEditableValueHighlightColor);
        }

        /// <summary>
        /// The profile view swatches follow the same pattern, and each is read back in the profile
        /// view block of getPreferencesStyleFromForm.
        /// </summary>
        private void btnPvBackgroundColor_Click(object sender, EventArgs e)
        {
            btnPvBackgroundColor.BackColor = openColorDialog(btnPvBackgroundColor.BackColor, btnPvBackgroundColor);
        }

        private void btnPvPrimaryProfileColor_Click(object sender, EventArgs e)
        {
            btnPvPrimaryProfileColor.BackColor = openColorDialog(btnPvPrimaryProfileColor.BackColor, btnPvPrimaryProfileColor);
        }

        /// <summary>
        /// This swatch feeds ProfileViewAlignmentOrdinatesColor.
        /// </summary>
        private void btnPvAlignmentOrdinatesColor_Click(object sender, EventArgs e)
        {
            btnPvAlignmentOrdinatesColor.BackColor = openColorDialog(btnPvAlignmentOrdinatesColor.BackColor, btnPvAlignmentOrdinatesColor);
        }

        /// <summary>
        /// Despite the handler's name, this edits btnPvPrimaryOrdinatesColor, which feeds
        /// ProfileViewPrimaryOrdinatesColor.
        /// </summary>
        private void btnPvProfileOrdinatesColor_Click(object sender, EventArgs e)
        {
            btnPvPrimaryOrdinatesColor.BackColor = openColorDialog(btnPvPrimaryOrdinatesColor.BackColor, btnPvPrimaryOrdinatesColor);
        }
        /// <summary>
        /// This swatch feeds ProfileViewSecondaryOrdinatesColor.
        /// </summary>
        private void btnPvSecondaryOrdinatesColor_Click(object sender, EventArgs e)
        {
            btnPvSecondaryOrdinatesColor.BackColor = openColorDialog(btnPvSecondaryOrdinatesColor.BackColor, btnPvSecondaryOrdinatesColor);
        }
        /// <summary>
        /// This swatch feeds ProfileViewSecondaryProfileColor, which the feature line view has no
        /// counterpart for.
        /// </summary>
        private void btnPvSecondaryProfileColor_Click(object sender, EventArgs e)
        {
            btnPvSecondaryProfileColor.BackColor = openColorDialog(btnPvSecondaryProfileColor.BackColor, btnPvSecondaryProfileColor);
        }

        private void btnPvComparedObjectColor_Click(object sender, EventArgs e)
        {
            btnPvComparedObjectColor.BackColor = openColorDialog(btnPvComparedObjectColor.BackColor, btnPvComparedObjectColor);
        }

        private void btnPvGridLinesColor_Click(object sender, EventArgs e)
        {
            btnPvGridLinesColor.BackColor = openColorDialog(btnPvGridLinesColor.BackColor, btnPvGridLinesColor);
        }

        private void btnPvAxisLineColor_Click(object sender, EventArgs e)
        {
            btnPvAxisLineColor.BackColor = openColorDialog(btnPvAxisLineColor.BackColor, btnPvAxisLineColor);
        }

        private void btnPvHighlightSymbolColor_Click(object sender, EventArgs e)
        {
            btnPvHighlightSymbolColor.BackColor = openColorDialog(btnPvHighlightSymbolColor.BackColor, btnPvHighlightSymbolColor);
        }

        private void btnPvTickLinesColor_Click(object sender, EventArgs e)
        {
            btnPvTickLinesColor.BackColor = openColorDialog(btnPvTickLinesColor.BackColor, btnPvTickLinesColor);
        }

        private void btnPvTextColor_Click(object sender, EventArgs e)
        {
            // The profile view text color is read back without any check against the background
            // swatch.
            btnPvTextColor.BackColor = openColorDialog(btnPvTextColor.BackColor, btnPvTextColor);
        }

    }
}
