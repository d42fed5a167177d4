/*
 * Runs the load, close, open and save logic of the layout style dialog. Loading localizes the
 * form, picks the start tab, fills the azimuth, slope, cant and speed combo boxes from enums,
 * preselects a list content entry for the active tab, sets interval ranges, loads DPI-scaled icons
 * and finally calls setLayoutStyleToForm. The methods share layoutStyle, the initialStyle
 * baseline, layoutStyleFile and savedLayoutStylePath. A successful open or save replaces the
 * baseline with a clone, so the check on a cancelled close only catches edits made since then.
 * Saving from the dialog goes through saveFileDialog1_FileOk, which calls the path-taking
 * saveLayoutStyle, and the column buttons pass their list view to CvxListViewTools.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class LayoutStyleForm : Form
    {
        #region Form events

        /// <summary>
        /// Load handler whose steps depend on order: the tab is selected before
        /// SetListContentSelectedIndex reads it, and the combo boxes and numeric ranges are filled
        /// before setLayoutStyleToForm runs at the end.
        /// </summary>
        private void load_LayoutStyleForm(object sender, EventArgs e)
        {
            localizeUI();

            // With showCategoryLabels false, every tab page caption becomes an empty string; the
            // pages themselves stay in the tab control.
            if (!showCategoryLabels)
            {
                foreach (TabPage tabPage in tCtrlLayoutOptions.TabPages)
                {
                    tabPage.Text = string.Empty;
                }
            }

            // The title depends only on layoutStyleFile, so it can be set before any style data
            // reaches the controls.
            setLayoutStyleFormTitle();
            // If selecting initialTabToOpen throws for any reason, the first tab (index 0) is
            // selected instead, so the form never opens without a selected page.
            try
            {
                tCtrlLayoutOptions.SelectTab(initialTabToOpen);
            }
            catch (Exception)
            {
                tCtrlLayoutOptions.SelectTab(0);
            }

            // Each key returned for the enum is cast back to CvxAzimuthType to get its localized
            // text, so each combo item pairs the enum's integer value with a display string.
            Dictionary<int, string> azimuthTypes = new Dictionary<int, string>();
            foreach (var id in NetApi.GetEnumAsDictionary(CvxAzimuthType.NorthAzimuthClockwise))
            {
                // Dictionary.Add throws on a repeated key; the keys come from one dictionary, so
                // each appears once.
                azimuthTypes.Add(id.Key, CvxLocalize.AzimuthEnumToText((CvxAzimuthType)id.Key));
            }
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbAzimuthType, azimuthTypes);

            #region Profile
            // Built the same way as the azimuth list, but for CvxSlopeType.
            Dictionary<int, string> slopeTypes = new Dictionary<int, string>();
            foreach (var id in NetApi.GetEnumAsDictionary(CvxSlopeType.SlopeByPercent))
            {
                slopeTypes.Add(id.Key, CvxLocalize.SlopeEnumToText((CvxSlopeType)id.Key));
            }
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbSlopeType, slopeTypes);

            // The same slopeTypes dictionary also fills the cant gradient combo box, so both
            // combos always list identical slope options.
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbCantGradient, slopeTypes);
            #endregion

            #region Pressure
            // Built the same way for CvxSpeedType, used only by the pressure speed combo box.
            Dictionary<int, string> speedTypes = new Dictionary<int, string>();
            foreach (var id in NetApi.GetEnumAsDictionary(CvxSpeedType.MeterPerSecond))
            {
                speedTypes.Add(id.Key, CvxLocalize.SpeedTypeEnumToText((CvxSpeedType)id.Key));
            }
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbSpeedType, speedTypes);
            #endregion

            // CvxListViewContentType.Null stands for no remembered list, and then no list content
            // entry is preselected; this call must follow the tab selection above because it
            // branches on SelectedTab.
            if (lastClickedContentType != CvxListViewContentType.Null)
            {
                SetListContentSelectedIndex(lastClickedContentType);
            }

            //data intervals
            CvxNumericUpDownTools.SetNumericUpDownRangeForIntervals(nmIntervalTangents);
            // Every interval control gets its range from the same helper before
            // setLayoutStyleToForm runs; NumericUpDown.Value throws for a value outside Minimum
            // and Maximum, so the ranges must be in place before stored values are assigned.
            CvxNumericUpDownTools.SetNumericUpDownRangeForIntervals(nmIntervalCurves);
            CvxNumericUpDownTools.SetNumericUpDownRangeForIntervals(nmIntervalSpirals);
            CvxNumericUpDownTools.SetNumericUpDownRangeForIntervals(nmProfileIntervalCurves);
            CvxNumericUpDownTools.SetNumericUpDownRangeForIntervals(nmPipeRunInterval);
            CvxNumericUpDownTools.SetNumericUpDownRangeForIntervals(nmPressurePipeRunInterval);

            // Icons load before the style is applied; loadIconsToUI sets only images, so its place
            // relative to the style step matters only for the order above.
            loadIconsToUI();

            // Runs last, once every combo box has its items and every interval control its range.
            setLayoutStyleToForm();
        }

        /// <summary>
        /// Sets the list content choice for the tab that is selected now; a content type not listed
        /// under that tab leaves every field unchanged. The alignment tab chooses by localized
        /// text, the others by index. Most indices start at 1: on the pipe network tab Pipes gives
        /// 2, while the property set tab starts at 0.
        /// </summary>
        private void SetListContentSelectedIndex(CvxListViewContentType contentType)
        {
            // Only one branch runs, picked by reference comparison of SelectedTab with each page
            // field, so a tab not named here does nothing.
            if (tCtrlLayoutOptions.SelectedTab == tPageAlignments)
            {
                switch (contentType)
                {
                    case CvxListViewContentType.AlignmentStationSamples:
                        cbAlignmentListContentSelectedText = Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_Profile_Calculated_Stations");
                        break;
                    case CvxListViewContentType.AlignmentDesignEntities:
                        cbAlignmentListContentSelectedText = Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_Entities");
                        break;
                    case CvxListViewContentType.AlignmentDesignPIs:
                        cbAlignmentListContentSelectedText = Localizer.GetString("LSUI_Set_Column_Layout_for_Alignment_PIs");
                        break;
                    case CvxListViewContentType.ProfileDesignEntities:
                        cbAlignmentListContentSelectedText = Localizer.GetString("LSUI_Set_Column_Layout_for_Layout_Profile_Entities");
                        break;
                    case CvxListViewContentType.ProfileDesignPVIs:
                        cbAlignmentListContentSelectedText = Localizer.GetString("LSUI_Set_Column_Layout_for_Layout_Profile_PVIs");
                        break;
                    case CvxListViewContentType.SuperelevationCriticalStations:
                        cbAlignmentListContentSelectedText = Localizer.GetString("LSUI_Set_Column_Layout_for_Superelevation_Critical_Curves");
                        break;
                    case CvxListViewContentType.CantCurves:
                        cbAlignmentListContentSelectedText = Localizer.GetString("LSUI_Set_Column_Layout_for_Cant_Curves");
                        break;
                }

            }
            else if (tCtrlLayoutOptions.SelectedTab == tPageAssemblies)
            {
                // Subassemblies, SubassemblyParameters and AssemblyCorridorRefs map to 1, 2 and 3.
                switch (contentType)
                {
                    case CvxListViewContentType.Subassemblies:
                        cbAssemblyListContentSelectedIndex = 1;
                        break;
                    case CvxListViewContentType.SubassemblyParameters:
                        cbAssemblyListContentSelectedIndex = 2;
                        break;
                    case CvxListViewContentType.AssemblyCorridorRefs:
                        cbAssemblyListContentSelectedIndex = 3;
                        break;
                }
            }
            else if (tCtrlLayoutOptions.SelectedTab == tPageBaseSubassemblies)
            {
                // Two content types only: BaseSubassemblyParameters gives 1,
                // BaseSubassemblyCorridorRefs gives 2.
                switch (contentType)
                {
                    case CvxListViewContentType.BaseSubassemblyParameters:
                        cbBaseSubassemblyListContentSelectedIndex = 1;
                        break;
                    case CvxListViewContentType.BaseSubassemblyCorridorRefs:
                        cbBaseSubassemblyListContentSelectedIndex = 2;
                        break;
                }
            }
            else if (tCtrlLayoutOptions.SelectedTab == tPageCorridors)
            {

                switch (contentType)
                {
                    case CvxListViewContentType.CorridorBaselinesAndRegions:
                        cbCorridorListContentSelectedIndex = 1;
                        break;
                    case CvxListViewContentType.CorridorFeatureLines:
                        cbCorridorListContentSelectedIndex = 2;
                        break;
                    case CvxListViewContentType.CorridorFeatureLinePoints:
                        cbCorridorListContentSelectedIndex = 3;
                        break;
                }

            }
            else if (tCtrlLayoutOptions.SelectedTab == tPagePointGroups)
            {
                // This tab has a single mapped content type; any other leaves the index untouched.
                if (contentType == CvxListViewContentType.CogoPoints)
                {
                    cbPointGroupListContentSelectedIndex = 1;
                }
            }
            else if (tCtrlLayoutOptions.SelectedTab == tPageSurfaces)
            {
                switch (contentType)
                {
                    case CvxListViewContentType.SurfaceTriangles:
                        cbSurfaceListContentSelectedIndex = 1;
                        break;
                    case CvxListViewContentType.SurfaceCells:
                        cbSurfaceListContentSelectedIndex = 2;
                        break;
                }
            }
            else if (tCtrlLayoutOptions.SelectedTab == tPageFeatureLines)
            {
                if (contentType == CvxListViewContentType.SiteFeatureLinePoints)
                {
                    cbFeatureLineListContentSelectedIndex = 1;
                }

            }
            else if (tCtrlLayoutOptions.SelectedTab == tPageParcels)
            {
                if (contentType == CvxListViewContentType.ParcelSegments)
                {
                    cbParcelListContentSelectedIndex = 1;
                }
            }
            else if (tCtrlLayoutOptions.SelectedTab == tPageCatchments)
            {
                switch (contentType)
                {
                    case CvxListViewContentType.CatchmentFlowSegments:
                        cbCatchmentListContentSelectedIndex = 1;
                        break;
                    case CvxListViewContentType.CatchmentBoundaries:
                        cbCatchmentListContentSelectedIndex = 2;
                        break;
                }
            }
            else if (tCtrlLayoutOptions.SelectedTab == tPagePipeNetworks)
            {
                switch (contentType)
                {
                    case CvxListViewContentType.Structures:
                        cbNetworkListContentSelectedIndex = 1;
                        break;
                    case CvxListViewContentType.Pipes:
                        cbNetworkListContentSelectedIndex = 2;
                        break;
                    case CvxListViewContentType.PipeRunPointSamples:
                        cbNetworkListContentSelectedIndex = 3;
                        break;
                }
            }
            else if (tCtrlLayoutOptions.SelectedTab == tPagePressureNetworks)
            {
                // Four entries here, so PressurePipeRunSamples reaches index 4, the highest value
                // set in this method.
                switch (contentType)
                {
                    case CvxListViewContentType.PressurePipes:
                        cbPressureListContentSelectedIndex = 1;
                        break;
                    case CvxListViewContentType.PressureFittings:
                        cbPressureListContentSelectedIndex = 2;
                        break;
                    case CvxListViewContentType.PressureAppurtenances:
                        cbPressureListContentSelectedIndex = 3;
                        break;
                    case CvxListViewContentType.PressurePipeRunSamples:
                        cbPressureListContentSelectedIndex = 4;
                        break;
                }
            }
            else if (tCtrlLayoutOptions.SelectedTab == tPageSampleLineGroups)
            {
                switch (contentType)
                {
                    case CvxListViewContentType.SampleLines:
                        cbSampleLineGroupListContentSelectedIndex = 1;
                        break;
                    case CvxListViewContentType.SampleLineSectionPoints:
                        cbSampleLineGroupListContentSelectedIndex = 2;
                        break;
                }
            }
            else if (tCtrlLayoutOptions.SelectedTab == tPagePropertySetDefs)
            {
                // Unlike the other tabs, this mapping starts at 0: PropertySetDefinitions gives 0,
                // PropertySetReferences 1, PropertySets 2.
                switch (contentType)
                {
                    case CvxListViewContentType.PropertySetDefinitions:
                        cbPropSetDefListContentSelectedIndex = 0;
                        break;
                    case CvxListViewContentType.PropertySetReferences:
                        cbPropSetDefListContentSelectedIndex = 1;
                        break;
                    case CvxListViewContentType.PropertySets:
                        cbPropSetDefListContentSelectedIndex = 2;
                        break;
                }
            }
            else if (tCtrlLayoutOptions.SelectedTab == tPageBlocks)
            {
                switch (contentType)
                {
                    case CvxListViewContentType.BlockReferences:
                        cbBlockListContentSelectedIndex = 1;
                        break;
                    case CvxListViewContentType.BlockAttributes:
                        cbBlockListContentSelectedIndex = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds imageList16 for the current display scaling and sets the toolbar and column
        /// button images. The position of each bitmap in the AddRange array fixes its index, and
        /// the ImageIndex values assigned below rely on those positions, so inserting or reordering
        /// entries shifts those buttons' icons.
        /// </summary>
        private void loadIconsToUI()
        {
            NativeMethods.SetImageListBackColor(imageList16.Handle, -1);

            // A Graphics object of this form is needed only to find the scaling factor; the using
            // block disposes it once the images are loaded.
            using (Graphics g = CreateGraphics())
            {
                // The returned folder prefix is joined to each resource name below, and the out
                // parameter gives the image size for the list.
                string resDpiFolderName = CvxUtilities.GetWindowsScalingFactor(g, out Size scaledImageSize);

                imageList16.Images.Clear();
                // ImageSize is set before AddRange because changing an ImageList's ImageSize drops
                // the images it already holds.
                imageList16.ImageSize = scaledImageSize;

                // Each Bitmap is read as an embedded resource relative to this form's type; a
                // missing resource name makes the Bitmap constructor throw, and the exception
                // leaves loadIconsToUI with the list only partly set up.
                imageList16.Images.AddRange(new[] {
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"drawing_opened_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"alignment_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"corridor_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"point_group_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"surface_tin_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"site_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"subassembly_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"pipe_network_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"sample_line_group_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"assembly_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"part_builder_block_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"generic_unlock_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"generic_lock_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"parcel_collection_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"feature_line_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"map_check_adjusted_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"surface_property_up_top_arrow_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"generic_up_arrow_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"generic_down_arrow_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"surface_property_down_bottom_arrow_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"generic_check_all_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"generic_uncheck_all_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"profile_design_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"pressure_network_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"cant_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"alignment_rail_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"generic_folder_opened_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"part_builder_part_family_save_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"property_set_16.png"}"),
                    new Bitmap(GetType(), $@"{resDpiFolderName}{"catchment_16.png"}")});

                // The three file buttons get their own Bitmap objects, loaded from the same files
                // as list entries 0, 26 and 27.
                btnNewLayoutStyle.Image = new Bitmap(GetType(), $@"{resDpiFolderName}{"drawing_opened_16.png"}");
                btnOpenLayoutStyle.Image = new Bitmap(GetType(), $@"{resDpiFolderName}{"generic_folder_opened_16.png"}");
                btnSaveLayoutStyle.Image = new Bitmap(GetType(), $@"{resDpiFolderName}{"part_builder_part_family_save_16.png"}");
            }

            #region buttons on listviews' tabs
            //button images on Alignment List
            btnAlignmentColumnMoveTop.ImageIndex = 16;
            // Every column list block uses the same six indices, counted from 0 in the AddRange
            // array: 16 top arrow, 17 up arrow, 18 down arrow, 19 bottom arrow, 20 check all, 21
            // uncheck all.
            btnAlignmentColumnMoveUp.ImageIndex = 17;
            btnAlignmentColumnMoveDown.ImageIndex = 18;
            btnAlignmentColumnMoveBottom.ImageIndex = 19;
            btnAlignmentColumnCheckAll.ImageIndex = 20;
            btnAlignmentColumnClearAll.ImageIndex = 21;

            //button images on Assembly List
            btnAssemblyColumnMoveTop.ImageIndex = 16;
            btnAssemblyColumnMoveUp.ImageIndex = 17;
            btnAssemblyColumnMoveDown.ImageIndex = 18;
            btnAssemblyColumnMoveBottom.ImageIndex = 19;
            btnAssemblyColumnCheckAll.ImageIndex = 20;
            btnAssemblyColumnClearAll.ImageIndex = 21;

            //button images on Base Subassembly List
            btnBaseSubassemblyColumnMoveTop.ImageIndex = 16;
            btnBaseSubassemblyColumnMoveUp.ImageIndex = 17;
            btnBaseSubassemblyColumnMoveDown.ImageIndex = 18;
            btnBaseSubassemblyColumnMoveBottom.ImageIndex = 19;
            btnBaseSubassemblyColumnCheckAll.ImageIndex = 20;
            btnBaseSubassemblyColumnClearAll.ImageIndex = 21;

            //button images on Corridor List
            btnCorridorColumnMoveTop.ImageIndex = 16;
            btnCorridorColumnMoveUp.ImageIndex = 17;
            btnCorridorColumnMoveDown.ImageIndex = 18;
            btnCorridorColumnMoveBottom.ImageIndex = 19;
            btnCorridorColumnCheckAll.ImageIndex = 20;
            btnCorridorColumnClearAll.ImageIndex = 21;

            //button images on Point Group List
            btnPointGroupColumnMoveTop.ImageIndex = 16;
            btnPointGroupColumnMoveUp.ImageIndex = 17;
            btnPointGroupColumnMoveDown.ImageIndex = 18;
            btnPointGroupColumnMoveBottom.ImageIndex = 19;
            btnPointGroupColumnCheckAll.ImageIndex = 20;
            btnPointGroupColumnClearAll.ImageIndex = 21;

            //button images on Surface List
            btnSurfaceColumnMoveTop.ImageIndex = 16;
            btnSurfaceColumnMoveUp.ImageIndex = 17;
            btnSurfaceColumnMoveDown.ImageIndex = 18;
            btnSurfaceColumnMoveBottom.ImageIndex = 19;
            btnSurfaceColumnCheckAll.ImageIndex = 20;
            btnSurfaceColumnClearAll.ImageIndex = 21;

            //button images on Feature Line List
            btnFeatureLineColumnMoveTop.ImageIndex = 16;
            btnFeatureLineColumnMoveUp.ImageIndex = 17;
            btnFeatureLineColumnMoveDown.ImageIndex = 18;
            btnFeatureLineColumnMoveBottom.ImageIndex = 19;
            btnFeatureLineColumnCheckAll.ImageIndex = 20;
            btnFeatureLineColumnClearAll.ImageIndex = 21;

            //button images on Parcel List
            btnParcelColumnMoveTop.ImageIndex = 16;
            btnParcelColumnMoveUp.ImageIndex = 17;
            btnParcelColumnMoveDown.ImageIndex = 18;
            btnParcelColumnMoveBottom.ImageIndex = 19;
            btnParcelColumnCheckAll.ImageIndex = 20;
            btnParcelColumnClearAll.ImageIndex = 21;

            //button images on Catchment List
            btnCatchmentColumnMoveTop.ImageIndex = 16;
            btnCatchmentColumnMoveUp.ImageIndex = 17;
            btnCatchmentColumnMoveDown.ImageIndex = 18;
            btnCatchmentColumnMoveBottom.ImageIndex = 19;
            btnCatchmentColumnCheckAll.ImageIndex = 20;
            btnCatchmentColumnClearAll.ImageIndex = 21;

            //button images on Pipe Network List
            btnNetworkColumnMoveTop.ImageIndex = 16;
            btnNetworkColumnMoveUp.ImageIndex = 17;
            btnNetworkColumnMoveDown.ImageIndex = 18;
            btnNetworkColumnMoveBottom.ImageIndex = 19;
            btnNetworkColumnCheckAll.ImageIndex = 20;
            btnNetworkColumnClearAll.ImageIndex = 21;

            //button images on Pressure Network List
            btnPressureColumnMoveTop.ImageIndex = 16;
            btnPressureColumnMoveUp.ImageIndex = 17;
            btnPressureColumnMoveDown.ImageIndex = 18;
            btnPressureColumnMoveBottom.ImageIndex = 19;
            btnPressureColumnCheckAll.ImageIndex = 20;
            btnPressureColumnClearAll.ImageIndex = 21;

            //button images on Sample Line Group List
            btnSampleLineGroupColumnMoveTop.ImageIndex = 16;
            btnSampleLineGroupColumnMoveUp.ImageIndex = 17;
            btnSampleLineGroupColumnMoveDown.ImageIndex = 18;
            btnSampleLineGroupColumnMoveBottom.ImageIndex = 19;
            btnSampleLineGroupColumnCheckAll.ImageIndex = 20;
            btnSampleLineGroupColumnClearAll.ImageIndex = 21;

            //button images on Property Set Definitions List
            btnPropSetDefColumnMoveTop.ImageIndex = 16;
            btnPropSetDefColumnMoveUp.ImageIndex = 17;
            btnPropSetDefColumnMoveDown.ImageIndex = 18;
            btnPropSetDefColumnMoveBottom.ImageIndex = 19;
            btnPropSetDefColumnCheckAll.ImageIndex = 20;
            btnPropSetDefColumnClearAll.ImageIndex = 21;

            //button images on Blocks List
            btnBlockTableColumnMoveTop.ImageIndex = 16;
            btnBlockTableColumnMoveUp.ImageIndex = 17;
            btnBlockTableColumnMoveDown.ImageIndex = 18;
            btnBlockTableColumnMoveBottom.ImageIndex = 19;
            btnBlockTableColumnCheckAll.ImageIndex = 20;
            btnBlockTableColumnClearAll.ImageIndex = 21;
            #endregion
        }

        /// <summary>
        /// Only a Cancel result is checked for unsaved edits; any other DialogResult closes at
        /// once. The form is read into layoutStyle and compared with initialStyle, the last loaded
        /// or saved state. The comparison result and e go to CheckForUnsavedStyleChanges, with
        /// promptToSaveStyle.
        /// </summary>
        private void formClosing_LayoutStyleForm(object sender, FormClosingEventArgs e)
        {           
            if (((Form)sender).DialogResult != DialogResult.Cancel)
            {
                return;
            }

            // getLayoutStyleFromForm runs here just as it does before every save, so the
            // comparison and a following save see the same data.
            getLayoutStyleFromForm();
            bool bStylesDiffer = !layoutStyle.Equals(initialStyle);

            CvxUtilities.CheckForUnsavedStyleChanges(e, bStylesDiffer, promptToSaveStyle);            
        }

        /// <summary>
        /// Always opens the Save As dialog, even when a file is already loaded.
        /// </summary>
        private void btnSaveLayoutStyle_Click(object sender, EventArgs e)
        {
            saveLayoutStyleAs();
        }

        /// <summary>
        /// Suggests a file name and shows the dialog; the write itself happens in
        /// saveFileDialog1_FileOk. For example, a loaded "styles\road.xmpt" suggests "road.xmpt",
        /// and with no file it suggests defaultStyleName plus ".xmpt".
        /// </summary>
        private void saveLayoutStyleAs()
        {
            if (!string.IsNullOrEmpty(layoutStyleFile))
            {
                saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(layoutStyleFile) + ".xmpt";
            }
            else
            {
                saveFileDialog1.FileName = defaultStyleName + ".xmpt";
            }
            // The dialog result is ignored here: on Cancel, FileOk never fires, so nothing is
            // written.
            saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Writes in place when the current path is non-empty and exists on disk; otherwise falls
        /// back to the Save As dialog.
        /// </summary>
        private void saveLayoutStyle()
        {
            if (File.Exists(layoutStyleFile) && !string.IsNullOrEmpty(layoutStyleFile))
            {
                saveLayoutStyle(layoutStyleFile);
            }
            else
            {
                saveLayoutStyleAs();
            }
        }

        /// <summary>
        /// FileOk fires only when the user confirms a name; e is not cancelled, so the dialog
        /// closes even if the write fails, and saveLayoutStyle shows the warning.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            string strFilePath = saveFileDialog1.FileName;
            saveLayoutStyle(strFilePath);
        }

        /// <summary>
        /// Save layout style object to a file
        /// </summary>
        /// <param name="strFilePath">file path of the xml file in which layout style is saved</param>
        private void saveLayoutStyle(string strFilePath)
        {
            // Refreshing layoutStyle from the controls before writing keeps the file and the new
            // baseline equal to what the form shows.
            getLayoutStyleFromForm();

            // On success the baseline, path, folder and title are all updated together; on failure
            // none of them change and only a warning is shown.
            if (layoutStyle.WriteLayoutStyleToFile(strFilePath))
            {
                // The clone becomes the baseline for the close check, so a close right after
                // saving finds no differences.
                initialStyle = layoutStyle.Clone();
                layoutStyleFile = strFilePath;
                // Keeps only the folder with a trailing backslash, e.g. "styles\road.xmpt" gives
                // "styles\"; the open button passes it to GetValidatedLastUsedPath.
                savedLayoutStylePath = $@"{Path.GetDirectoryName(strFilePath)}\";
                
                setLayoutStyleFormTitle();
            }
            else
            {
                MessageBox.Show(Localizer.GetString("ERR_FileSaveError"), Localizer.GetString("AAA_ProductName"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// The starting folder is the current file's folder while that file still exists; otherwise
        /// an empty first path is passed, and in both cases savedLayoutStylePath goes along as the
        /// second argument.
        /// </summary>
        private void btnOpenLayoutStyle_Click(object sender, EventArgs e)
        {
            //clear the file name so that the same file can be opened again after it has been changed
            openFileDialog1.FileName = string.Empty;

            if (File.Exists(layoutStyleFile))
            {
                openFileDialog1.InitialDirectory = CvxUtilities.GetValidatedLastUsedPath($@"{Path.GetDirectoryName(layoutStyleFile)}\", savedLayoutStylePath);
            }
            else
            {
                openFileDialog1.InitialDirectory = CvxUtilities.GetValidatedLastUsedPath(string.Empty, savedLayoutStylePath);
            }

            // The file is read only when the user confirms with OK.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ReadLayoutStyleFromFile(openFileDialog1.FileName);
            }

        }

        /// <summary>
        /// Read layout style from file path
        /// </summary>
        /// <param name="strFilePath">file path of the xml file containing layout style info</param>
        internal void ReadLayoutStyleFromFile(string strFilePath)
        {
            // Reads into a fresh LayoutStyle object, so a failed read leaves layoutStyle,
            // initialStyle and the file path as they were. This method is internal, so it can also
            // be called from outside the form.
            LayoutStyle style = new LayoutStyle();
            if (style.ReadLayoutStyleFromFile(strFilePath, ref style, false))
            {
                // Path, folder and title are updated only after a successful read, as in the save
                // path.
                layoutStyleFile = strFilePath;
                savedLayoutStylePath = $@"{Path.GetDirectoryName(strFilePath)}\";
                
                // setLayoutStyleFormTitle reads only layoutStyleFile, so it does not depend on
                // layoutStyle being replaced first.
                setLayoutStyleFormTitle();
                layoutStyle = style;
                // The baseline is taken from the style just read, so a freshly opened file counts
                // as unchanged when the dialog closes.
                initialStyle = layoutStyle.Clone();

                // Pushes the newly read style into the controls; without this the form would keep
                // showing the previous values.
                setLayoutStyleToForm();
            }
            else
            {
                MessageBox.Show(Localizer.GetString("ERR_InvalidLayoutStyle"), Localizer.GetString("AAA_ProductName"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// With no file the title is the localized caption alone; otherwise only the file name is
        /// appended in brackets, e.g. "styles\road.xmpt" adds " [road.xmpt]".
        /// </summary>
        private void setLayoutStyleFormTitle()
        {
            if (string.IsNullOrEmpty(layoutStyleFile))
            {
                this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_LayoutOptions"));
            }
            else
            {
                this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_LayoutOptions") +
                            " [" + Path.GetFileName(layoutStyleFile) + "]");
            }
        }

        /// <summary>
        /// Resets the style and forgets the file path, so the next saveLayoutStyle call goes to the
        /// dialog and the title loses its file name. initialStyle is not touched, so the close
        /// check still compares against the last loaded or saved style.
        /// </summary>
        private void btnNewLayoutStyle_Click(object sender, EventArgs e)
        {
            layoutStyle.ResetLayoutStyle();
            setLayoutStyleToForm();
            layoutStyleFile = string.Empty;
            setLayoutStyleFormTitle();
        }
        /// <summary>
        /// Unlike the New button, this keeps layoutStyleFile and the title, so a later in-place
        /// save writes the reset values to the same file.
        /// </summary>
        private void btnResetLayoutStyle_Click(object sender, EventArgs e)
        {
            layoutStyle.ResetLayoutStyle();
            setLayoutStyleToForm();
        }

        #endregion

        #region ListView column move buttons

        #region move buttons for alignment listview

        /// <summary>
        /// Each column button acts on one list view: top and bottom moves, single-step moves
        /// through Decrement and IncrementSelectedListViewItemIndex, and check or clear all through
        /// checkOrUncheckAllListViewItems with true or false.
        /// </summary>
        private void btnAlignmentColumnMoveTop_Click(object sender, EventArgs e)
        {
            CvxListViewTools.SelectedListViewItemsToTop(lvAlignmentColumnOrder);
        }
        private void btnAlignmentColumnMoveUp_Click(object sender, EventArgs e)
        {
            CvxListViewTools.DecrementSelectedListViewItemIndex(lvAlignmentColumnOrder);
        }
        private void btnAlignmentColumnMoveDown_Click(object sender, EventArgs e)
        {
            CvxListViewTools.IncrementSelectedListViewItemIndex(lvAlignmentColumnOrder);
        }
        private void btnAlignmentColumnMoveBottom_Click(object sender, EventArgs e)
        {
            CvxListViewTools.SelectedListViewItemsToBottom(lvAlignmentColumnOrder);
        }
        private void btnAlignmentColumnCheckAll_Click(object sender, EventArgs e)
        {
            checkOrUncheckAllListViewItems(lvAlignmentColumnOrder, true);
        }
        private void btnAlignmentColumnClearAll_Click(object sender, EventArgs e)
        {
            checkOrUncheckAllListViewItems(lvAlignmentColumnOrder, false);
        }
        #endregion

        #region move buttons for assembly listview

        /// <summary>
        /// These mirror the alignment handlers, acting on lvAssemblyColumnOrder instead.
        /// </summary>
        private void btnAssemblyColumnMoveTop_Click(object sender, EventArgs e)
        {
            CvxListViewTools.SelectedListViewItemsToTop(lvAssemblyColumnOrder);
        }
        private void btnAssemblyColumnMoveUp_Click(object sender, EventArgs e)
        {
            CvxListViewTools.DecrementSelectedListViewItemIndex(lvAssemblyColumnOrder);
        }
        private void btnAssemblyColumnMoveDown_Click(object sender, EventArgs e)
        {
            CvxListViewTools.IncrementSelectedListViewItemIndex(lvAssemblyColumnOrder);
        }
        private void btnAssemblyColumnMoveBottom_Click(object sender, EventArgs e)
        {
            CvxListViewTools.SelectedListViewItemsToBottom(lvAssemblyColumnOrder);
        }
        #endregion

        #endregion
    }
}
