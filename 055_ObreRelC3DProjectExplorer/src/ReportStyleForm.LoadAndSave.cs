//LEAVE NEXT LINE FOR INTELLISENSE
using ObreRel.C3D.ProjectExplorer.Properties;
using System;
using System.Collections.Generic;
using WF = System.Windows.Forms;
using Cv = ObreRel.C3D.ProjectExplorer.CvxUtilities;
using Np = ObreRel.C3D.ProjectExplorer.NetApi;
namespace ObreRel.C3D.ProjectExplorer
{
    partial class ReportStyleForm : WF.Form
    {
        #region Events
        /// <summary>
        /// Loads and saves report styles and moves their values between a ReportStyle object and
        /// the controls of the report options dialog. On load, the form fills its lists, fonts and
        /// icons, then copies the style into the controls with setReportStyleToForm. When the style
        /// is saved or OK is pressed, getReportStyleFromForm copies the controls back. Opening,
        /// saving, New and Reset all go through the shared fields reportStyle, initialStyle,
        /// reportStyleFile and savedReportStylePath. initialStyle is a clone taken after each
        /// successful load or save, and btnOk_Click compares against it to decide whether to ask
        /// about saving. Margin and logo-width values are kept in centimetres in the style and are
        /// converted to inches only for display.
        /// </summary>
        private void _localizeUnitRelatedControls(PageUnit units)
        {
            // Sets the captions for the chosen unit, then rebuilds the paper size list because
            // each size's text depends on the unit. Rebuilding the list can lose its current
            // selection, so both callers set the paper size index again afterwards.
            switch (units)
            {
                case PageUnit.Inches:
                    //Margin controls
                    gbTableCellMargins.Text = Localizer.GetString("RSUI_Cell_Margins_inches");
                    gbPageMargins.Text = Localizer.GetString("RSUI_Page_Margins_inches");
                    lbLogoWidthInCm.Text = Localizer.GetString("RSUI_Image_Width_inches");
                    break;
                // Any value other than Inches, including an unexpected one, falls through to the
                // centimetre captions.
                case PageUnit.Cm:
                default:
                    //Margin controls
                    gbTableCellMargins.Text = Localizer.GetString("RSUI_Cell_Margins_cm");
                    gbPageMargins.Text = Localizer.GetString("RSUI_Page_Margins_cm");
                    lbLogoWidthInCm.Text = Localizer.GetString("RSUI_Image_Width_cm");
                    break;
            }

            //ComboBox Paper Size
            Dictionary<int, string> paperSizes = new();
            // The enum members become integer keys and their localized, unit-dependent texts
            // become the values. The key then matches the paper size index that
            // setReportStyleToForm assigns.
            foreach (KeyValuePair<int, string> kvp in Np.GetEnumAsDictionary(PageSize.Letter))
                paperSizes.Add(kvp.Key, CvxLocalize.PageSizesEnumToText((PageSize)kvp.Key, units));
            Cv.ApplyIntegerDictionaryToCombobox(cbxPaperSize, paperSizes);
        }
        private void reportStyleForm_Load(object sender, EventArgs e)
        {
            localizeUI();

            // Hiding category labels blanks every tab caption. The tabs themselves stay.
            if (!showCategoryLabels)
            {
                foreach (object tp in tCtrlReportOptions.TabPages)
                    ((WF.TabPage)tp).Text = string.Empty;
            }

            setReportStyleFormTitle();

            // Any failure to select the requested tab, for example an index outside the tab range,
            // falls back to the first tab.
            try { tCtrlReportOptions.SelectTab(InitialTabToOpen); }
            catch { tCtrlReportOptions.SelectTab(0); }

            CvxDataGridTools.SetDataGridColumns(dgReportHeader, myStandardVariables);
            CvxDataGridTools.SetDataGridColumns(dgReportFooter, myStandardVariables);

            // The header and footer text combos share one list of variable names. Clearing them
            // first keeps a repeated load from adding the names twice.
            string[] strPageHeaderAndFooterVariables
                = CvxDataGridTools.GetPageHeaderAndFooterVariablesEnumAsStrings();
            cbPageHeaderText.Items.Clear();
            cbPageHeaderText.Items.AddRange(strPageHeaderAndFooterVariables);
            cbPageFooterText.Items.Clear();
            cbPageFooterText.Items.AddRange(strPageHeaderAndFooterVariables);

            setDataGridViewsContextMenu();

            // Only families that can draw a regular style are offered. All five font combos get
            // the same list, and selectFont later looks names up in it, so this must run before
            // setReportStyleToForm.
            List<string> fonts = new();
            foreach (System.Drawing.FontFamily ff in System.Drawing.FontFamily.Families)
            {
                if (ff.IsStyleAvailable(System.Drawing.FontStyle.Regular))
                    fonts.Add(ff.Name);
            }
            Cv.DisplayFontsList(cbxTitleRowFont, fonts);
            Cv.DisplayFontsList(cbxPreferredFontHeaderRows, fonts);
            Cv.DisplayFontsList(cbxPreferredFontDataRows, fonts);
            Cv.DisplayFontsList(cbxPreferredFontNotesRow, fonts);
            Cv.DisplayFontsList(cbxPreferredFontTotalsRow, fonts);

            // Prepares the image list's background through a native call before the images below
            // are added.
            NativeMethods.SetImageListBackColor(imageList16.Handle, -1);
            using (System.Drawing.Graphics g = CreateGraphics())
            {
                System.Drawing.Size szIconSize;
                // The scaling helper returns a file-name prefix and an icon size that match the
                // screen's scaling. Together they choose which set of embedded bitmaps to load and
                // how large the list's images are.
                string strIdentifierForImageFileName = Cv.GetWindowsScalingFactor(g, out szIconSize);

                // ImageList indices follow the order of addition, so any index that refers into
                // imageList16 depends on the sequence of the six Add calls below.
                imageList16.Images.Clear();
                imageList16.ImageSize = szIconSize;
                // The Bitmap(Type, string) constructor loads an embedded resource resolved
                // relative to the form type's namespace. A missing resource name throws here.
                imageList16.Images.Add(new System.Drawing.Bitmap(GetType(), strIdentifierForImageFileName + "page_16.png"));  // Page
                imageList16.Images.Add(new System.Drawing.Bitmap(GetType(), strIdentifierForImageFileName + "table_16.png"));  // Table
                imageList16.Images.Add(new System.Drawing.Bitmap(GetType(), strIdentifierForImageFileName + "report_footer_16.png"));  // Report Footer
                imageList16.Images.Add(new System.Drawing.Bitmap(GetType(), strIdentifierForImageFileName + "report_header_16.png"));  // Report Header
                imageList16.Images.Add(new System.Drawing.Bitmap(GetType(), strIdentifierForImageFileName + "generic_textstyle_16.png"));  // Text Style
                imageList16.Images.Add(new System.Drawing.Bitmap(GetType(), strIdentifierForImageFileName + "text_alignment_top_left_16.png"));  // Text Alignment

                btnNewReportStyle.Image = new System.Drawing.Bitmap(GetType(), strIdentifierForImageFileName + "drawing_opened_16.png");
                btnOpenReportStyle.Image = new System.Drawing.Bitmap(GetType(), strIdentifierForImageFileName + "generic_folder_opened_16.png");
                btnSaveReportStyle.Image = new System.Drawing.Bitmap(GetType(), strIdentifierForImageFileName + "part_builder_part_family_save_16.png");

            }

            // The controls are filled first so that initializeReportControls computes its enabled
            // states from the checkboxes as the style set them.
            setReportStyleToForm();
            initializeReportControls();
        }
        private void btnSaveReportStyle_Click(object sender, EventArgs e)
        {
            saveReportStyleAs();
        }
        /// <summary>
        /// Proposes a file name with the .xmpr extension, taken from the current file's base name
        /// or, when there is none, from the default style name. The dialog's result is not checked
        /// here. The actual write happens in saveFileDialog1_FileOk, so cancelling saves nothing.
        /// </summary>
        private void saveReportStyleAs()
        {
            if (!string.IsNullOrEmpty(reportStyleFile))
                saveFileDialog1.FileName = System.IO.Path.GetFileNameWithoutExtension(reportStyleFile) + ".xmpr";
            else
                saveFileDialog1.FileName = defaultStyleName
                    + ".xmpr";
            saveFileDialog1.ShowDialog();
        }
        /// <summary>
        /// Saves in place only when the current path names a file that exists. Otherwise the user
        /// is asked for a location through saveReportStyleAs.
        /// </summary>
        private void saveReportStyle()
        {
            if (System.IO.File.Exists(reportStyleFile)
                && !string.IsNullOrEmpty(reportStyleFile))
                saveReportStyle(reportStyleFile);
            else
                saveReportStyleAs();
        }
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strFilePath = saveFileDialog1.FileName;
            saveReportStyle(strFilePath);
        }
        /// <summary>
        /// Copies the controls into reportStyle before writing. That copy stays in reportStyle even
        /// when the write fails.
        /// </summary>
        private void saveReportStyle(string strFilePath)
        {
            getReportStyleFromForm();
            if (reportStyle.WriteReportStyleToFile(strFilePath))
            {
                //Save success
                initialStyle = reportStyle.Clone();
                reportStyleFile = strFilePath;
                // The stored directory ends with a backslash. It is later given to
                // GetValidatedLastUsedPath as the fallback start folder for the open dialog.
                savedReportStylePath = System.IO.Path.GetDirectoryName(strFilePath) + "\\";
                setReportStyleFormTitle();
            }
            else
            {
                //Save failed
                WF.MessageBox.Show(Localizer.GetString("ERR_FileSaveError"),
                    Localizer.GetString("AAA_ProductName"),
                    WF.MessageBoxButtons.OK,
                    WF.MessageBoxIcon.Warning,
                    WF.MessageBoxDefaultButton.Button1);
            }
        }
        private void btnOpenReportStyle_Click(object sender, EventArgs e)
        {
            // The start folder is the current file's directory when that file exists. Otherwise an
            // empty candidate is passed and the last saved folder is used.
            openFileDialog1.FileName = string.Empty;
            if (System.IO.File.Exists(reportStyleFile))
                openFileDialog1.InitialDirectory = Cv.GetValidatedLastUsedPath(System.IO.Path.GetDirectoryName(reportStyleFile) + "\\", savedReportStylePath);
            else openFileDialog1.InitialDirectory = Cv.GetValidatedLastUsedPath("", savedReportStylePath);
            if (openFileDialog1.ShowDialog()
                == WF.DialogResult.OK)
            { ReadReportStyleFromFile(openFileDialog1.FileName); }
        }
        /// <summary>
        /// Reads into a fresh temporary object, so a failed read leaves the current style, file
        /// name and controls untouched.
        /// </summary>
        internal void ReadReportStyleFromFile(string strFilePath)
        {
            ReportStyle tempReportStyle = new ReportStyle();
            if (tempReportStyle.ReadReportStyleFromFile(strFilePath, ref tempReportStyle))
            {
                // On success the path, the title, the style and its baseline clone are all
                // replaced before the controls are refreshed. As a result, the new file counts as
                // unchanged.
                reportStyleFile = strFilePath;
                savedReportStylePath = System.IO.Path.GetDirectoryName(strFilePath) + "\\";
                setReportStyleFormTitle();
                reportStyle = tempReportStyle;
                initialStyle = reportStyle.Clone();
                setReportStyleToForm();
            }
            else
            {
                WF.MessageBox.Show(Localizer.GetString("ERR_InvalidReportStyle"), Localizer.GetString("AAA_ProductName"),
                    WF.MessageBoxButtons.OK, WF.MessageBoxIcon.Warning, WF.MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// With no current file the caption is the plain dialog name. Otherwise the file name with
        /// its extension is added in square brackets.
        /// </summary>
        private void setReportStyleFormTitle()
        {
            if (string.IsNullOrEmpty(reportStyleFile))
                Text = Cv.SetWindowsFormTitle(Localizer.GetString("UICaption_ReportOptions"));
            else
                Text = Cv.SetWindowsFormTitle(Localizer.GetString("UICaption_ReportOptions") + " [" + System.IO.Path.GetFileName(reportStyleFile) + "]");
        }
        /// <summary>
        /// Resets the style and forgets the file, so the next save goes through Save As.
        /// initialStyle is not replaced, so OK compares the reset values with the last loaded or
        /// saved style.
        /// </summary>
        private void btnNewReportStyle_Click(object sender, EventArgs e)
        {
            reportStyle.ResetReportStyle();
            setReportStyleToForm();
            reportStyleFile = string.Empty;
            setReportStyleFormTitle();
        }
        /// <summary>
        /// Unlike New, Reset keeps the current file name and title. A later save therefore
        /// overwrites that file.
        /// </summary>
        private void btnResetReportStyle_Click(object sender, EventArgs e)
        {
            reportStyle.ResetReportStyle();
            setReportStyleToForm();
        }
        private void btnChooseLogo_Click(object sender, EventArgs e)
        {
            // Cancelling the image dialog while a logo is shown asks whether to keep it. Answering
            // No clears the logo, and with no logo shown, cancelling does nothing.
            if (openImageFileDialog.ShowDialog() == WF.DialogResult.OK)
            {
                populateLogoPictureBox(openImageFileDialog.FileName);
            }
            else
            {
                if (string.IsNullOrEmpty(pbLogo.ImageLocation))
                    return;
                if (WF.MessageBox.Show(
                    Localizer.GetString("WARN_QueryRetainImage"),
                    Localizer.GetString("AAA_ProductName"),
                    WF.MessageBoxButtons.YesNo,
                    WF.MessageBoxIcon.Question,
                    WF.MessageBoxDefaultButton.Button1) == WF.DialogResult.No)
                    populateLogoPictureBox(string.Empty);
            }
        }
        /// <summary>
        /// An empty path or a file that does not exist clears the logo and restores the browse
        /// caption. Otherwise the button shows just the file name.
        /// </summary>
        private void populateLogoPictureBox(string strFilePath)
        {
            if (string.IsNullOrEmpty(strFilePath)
                || !System.IO.File.Exists(strFilePath))
            {
                pbLogo.ImageLocation = string.Empty;
                pbLogo.Name = string.Empty;
                btnChooseLogo.Text = Localizer.GetString("RSUI_Browse_Open");
            }
            else
            {
                pbLogo.ImageLocation = strFilePath;
                // The picture box's Name holds the chosen path. initializeReportControls reads it
                // back to restore ImageLocation after disabling has blanked it.
                pbLogo.Name = strFilePath;
                btnChooseLogo.Text = System.IO.Path.GetFileName(strFilePath);
            }
        }
        private void cbxPageUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The paper size index is saved before relocalizing because rebuilding that combo's
            // items can reset its selection.
            int paperSizeSelectedIndex = cbxPaperSize.SelectedIndex;
            // The combo index is cast straight to PageUnit, so the item order in cbxPageUnits must
            // match the enum's values.
            _localizeUnitRelatedControls((PageUnit)(cbxPageUnits.SelectedIndex));
            cbxPaperSize.SelectedIndex = paperSizeSelectedIndex;
            // Selecting index 0 multiplies by 2.54, for example 1.00 becomes 2.54, and any other
            // index multiplies by 0.393701, for example 2.54 becomes about 1.00. Each switch
            // assumes the values were in the other unit. Any scaled value outside a control's
            // Minimum or Maximum makes the NumericUpDown setter throw.
            decimal multiplier = cbxPageUnits.SelectedIndex == 0 ? 2.54m : 0.393701m;
            nmCellMarginBottom.Value *= multiplier;
            nmCellMarginTop.Value *= multiplier;
            nmCellMarginLeft.Value *= multiplier;
            nmCellMarginRight.Value *= multiplier;
            nmPageMarginBottom.Value *= multiplier;
            nmPageMarginTop.Value *= multiplier;
            nmPageMarginLeft.Value *= multiplier;
            nmPageMarginRight.Value *= multiplier;
            nmLogoWidthInCm.Value *= multiplier;
        }
        /// <summary>
        /// Each of these three checkboxes only re-evaluates which dependent controls are enabled.
        /// </summary>
        private void cbReportHeader_CheckedChanged(object sender, EventArgs e)
        { initializeReportControls(); }
        private void cbReportFooter_CheckedChanged(object sender, EventArgs e)
        { initializeReportControls(); }
        private void cbShowReportLogo_CheckedChanged(object sender, EventArgs e)
        { initializeReportControls(); }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The controls are copied into reportStyle every time OK is pressed. Only saving to a
            // file depends on the prompt below.
            getReportStyleFromForm();
            bool isReportSyleUpdated = !reportStyle.Equals(initialStyle);
            if (promptToSaveStyle == true)
            {
                // An unsaved style, or one whose file is gone, is offered for saving even when
                // nothing changed.
                if (isReportSyleUpdated || !System.IO.File.Exists(reportStyleFile) || string.IsNullOrEmpty(reportStyleFile))
                {
                    // With a known path the user is asked Yes, No or Cancel. With no path, Save As
                    // opens without a prompt, and cancelling it does not stop the dialog from
                    // closing.
                    if (!string.IsNullOrEmpty(reportStyleFile))
                    {
                        WF.DialogResult dlgRes = WF.MessageBox.Show(
                        Localizer.GetString("WARN_QuerySaveReportStyle"),
                        Localizer.GetString("AAA_ProductName"),
                        WF.MessageBoxButtons.YesNoCancel,
                        WF.MessageBoxIcon.Question,
                        WF.MessageBoxDefaultButton.Button1);
                        if (dlgRes == WF.DialogResult.Cancel)
                        {
                            // Setting the form's DialogResult to None keeps the dialog open, so
                            // Cancel returns the user to editing.
                            DialogResult = WF.DialogResult.None;
                            return;
                        }
                        else if (dlgRes == WF.DialogResult.Yes)
                        {
                            // saveReportStyle writes in place, or falls back to Save As if the
                            // file has disappeared.
                            saveReportStyle();
                        }
                    }
                    else { saveReportStyleAs(); }
                }
            }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            CvxListViewTools.OpenHelp(this, "IDH_AECC_PROJECT_EXPLORER_REPORT_OPTIONS_DLG");
        }
        #endregion

        #region Methods
        /// <summary>
        /// Recomputes enabled states from the checkboxes. The report header and footer grids get a
        /// grayed-out colour when disabled.
        /// </summary>
        private void initializeReportControls()
        {
            CvxDataGridTools.EnableOrDisableDataGridView(dgReportHeader, cbReportHeader.Checked, clrGrayedOut);
            CvxDataGridTools.EnableOrDisableDataGridView(dgReportFooter, cbReportFooter.Checked, clrGrayedOut);
            // The logo controls also need the logo checkbox itself to be enabled, not just
            // checked.
            btnChooseLogo.Enabled = cbShowReportLogo.Checked && cbShowReportLogo.Enabled;
            lbLogoAlignment.Enabled = btnChooseLogo.Enabled;
            cbLogoAlignment.Enabled = btnChooseLogo.Enabled;
            lbLogoWidthInCm.Enabled = btnChooseLogo.Enabled;
            nmLogoWidthInCm.Enabled = btnChooseLogo.Enabled;
            pbLogo.Enabled = btnChooseLogo.Enabled;
            // When the logo controls are disabled the preview is blanked. When they are enabled,
            // the preview is reloaded from the path stored in pbLogo.Name.
            pbLogo.ImageLocation = pbLogo.Enabled ? pbLogo.Name : "";
        }
        private void setReportStyleToForm()
        {
            //Remove event handler otherwise updating the units combo box will cause the SelectedIndexChanged handler to rescale the values.
            cbxPageUnits.SelectedIndexChanged -= cbxPageUnits_SelectedIndexChanged;

            // Stored lengths are in centimetres. For any unit other than Cm they are divided by
            // 2.54, so a 2.54 cm margin shows as 1.
            decimal _multiplier = reportStyle.PageUnits == PageUnit.Cm ? (decimal)(1) : 2.54m;
            cbReportHeader.Checked = reportStyle.ShowReportHeader;
            cbReportFooter.Checked = reportStyle.ShowReportFooter;
            // The logo path is stored before the logo checkbox changes. If changing that checkbox
            // runs initializeReportControls, the path is then already in pbLogo.Name.
            // CheckedChanged fires only when the checked value actually changes.
            populateLogoPictureBox(reportStyle.LogoFilePath);
            cbLogoAlignment.SelectedValue = (int)reportStyle.LogoAlignment;
            cbShowReportLogo.Checked = reportStyle.ShowLogo;
            CvxDataGridTools.AddDataGridViewRows(dgReportHeader, reportStyle.ReportHeaderFields);
            CvxDataGridTools.AddDataGridViewRows(dgReportFooter, reportStyle.ReportFooterFields);

            cbCsvDelimiter.SelectedValue = (int)reportStyle.CsvDelimitCharacter;
            cbJsonEncodingType.SelectedValue = (int)reportStyle.JsonEncodingType;

            #region PageTab
            // The units index is set while its handler is detached, so the margins below are not
            // rescaled. Relocalizing then rebuilds the paper sizes before the paper size index is
            // chosen.
            cbxPageUnits.SelectedIndex = (int)reportStyle.PageUnits;
            _localizeUnitRelatedControls(reportStyle.PageUnits);
            // The combo indices for paper size and orientation are taken directly from the enum
            // values.
            cbxPaperSize.SelectedIndex = (int)reportStyle.PageSize;
            cbxOrientation.SelectedIndex = (int)reportStyle.PageOrientation;
            cbPageHeader.Checked = reportStyle.ShowPageHeader;
            cbPageHeaderText.Text = reportStyle.PageHeaderText;
            cbPageHeaderAlignment.SelectedValue = (int)reportStyle.PageHeaderAlignment;
            cbPageFooter.Checked = reportStyle.ShowPageFooter;
            cbPageFooterText.Text = reportStyle.PageFooterText;
            cbPageFooterAlignment.SelectedValue = (int)reportStyle.PageFooterAlignment;
            // Each page margin is converted from stored centimetres to the displayed unit with the
            // same divisor.
            nmPageMarginTop.Value = (decimal)reportStyle.PageMarginTopInCm / _multiplier;
            nmPageMarginBottom.Value = (decimal)reportStyle.PageMarginBottomInCm / _multiplier;
            nmPageMarginLeft.Value = (decimal)reportStyle.PageMarginLeftInCm / _multiplier;
            nmPageMarginRight.Value = (decimal)reportStyle.PageMarginRightInCm / _multiplier;
            #endregion
            #region TabTable
            btnTableFgColorOddRows.BackColor = reportStyle.TableFgColorOddRows.Color;
            btnTableBgColorOddRows.BackColor = reportStyle.TableBgColorOddRows.Color;
            btnTableFgColorEvenRows.BackColor = reportStyle.TableFgColorEvenRows.Color;
            btnTableBgColorEvenRows.BackColor = reportStyle.TableBgColorEvenRows.Color;
            btnTableBorderColor.BackColor = reportStyle.TableBorderColor.Color;
            btnTableFgColorHeaderRow.BackColor = reportStyle.TableFgColorHeaderRow.Color;
            btnTableBgColorHeaderRow.BackColor = reportStyle.TableBgColorHeaderRow.Color;
            cbCellVerticalAlignment.SelectedValue = (int)reportStyle.CellVerticalAlignment;
            cbBorderWidth.SelectedValue = (int)reportStyle.TableBorderWidth;
            cbTableBorderIsShown.Checked = reportStyle.TableBorderIsShown;
            cbTableBackgroundIsShown.Checked = reportStyle.TableBackgroundIsShown;
            cbTableHeaderRowIsShown.Checked = reportStyle.TableHeaderRowIsShown;
            cbTableHeaderRowIsRepeated.Checked = reportStyle.TableHeaderRowIsRepeated;
            cbTableHeaderRowIsBold.Checked = reportStyle.TableHeaderRowIsBold;
            cbTableDataRowsAreBold.Checked = reportStyle.TableDataRowsAreBold;
            cbForceUpperCaseHeaderRows.Checked = reportStyle.ForceUpperCaseHeaderRows;
            cbForceUpperCaseDataRows.Checked = reportStyle.ForceUpperCase;
            // The cell margins and the logo width use the same conversion. The maximum row count
            // is a plain number and is not converted.
            nmCellMarginTop.Value = (decimal)reportStyle.CellMarginTopInCm / _multiplier;
            nmCellMarginBottom.Value = (decimal)reportStyle.CellMarginBottomInCm / _multiplier;
            nmCellMarginLeft.Value = (decimal)reportStyle.CellMarginLeftInCm / _multiplier;
            nmCellMarginRight.Value = (decimal)reportStyle.CellMarginRightInCm / _multiplier;
            nmMaxRows.Value = reportStyle.MaximumRowsPerReportTable;
            nmLogoWidthInCm.Value = (decimal)reportStyle.LogoWidthInCm / _multiplier;
            #endregion
            #region TabTextStyle
            cbTitleRowIsShown.Checked = reportStyle.TitleRowIsShown;
            cbTitleRowUseBold.Checked = reportStyle.TitleRowIsBold;
            cbTitleRowForceUpperCase.Checked = reportStyle.TitleRowForceUpperCase;
            btnTitleRowFgColor.BackColor = reportStyle.TitleRowFgColor.Color;
            btnTitleRowBgColor.BackColor = reportStyle.TitleRowBgColor.Color;
            cbTitleRowAlignment.SelectedValue = (int)reportStyle.TitleRowAlignment;

            btnTableFgColorNotesRow.BackColor = reportStyle.TableFgColorNotesRow.Color;
            btnTableBgColorNotesRow.BackColor = reportStyle.TableBgColorNotesRow.Color;
            cbTableNotesRowIsBold.Checked = reportStyle.TableNotesRowIsBold;
            cbForceUpperCaseNotesRow.Checked = reportStyle.ForceUpperCaseNotesRow;
            cbNotesRowAlignment.SelectedValue = (int)reportStyle.NotesRowAlignment;

            btnTableFgColorTotalsRow.BackColor = reportStyle.TableFgColorTotalsRow.Color;
            btnTableBgColorTotalsRow.BackColor = reportStyle.TableBgColorTotalsRow.Color;
            cbTableTotalsRowIsBold.Checked = reportStyle.TableTotalsRowIsBold;
            cbForceUpperCaseTotalsRow.Checked = reportStyle.ForceUpperCaseTotalsRow;

            // The font names and sizes are passed in header, data, notes, totals and title order.
            // This must match the parameter pairs of populateFontControls.
            populateFontControls(
                reportStyle.PreferredHeaderFont,
                reportStyle.FontHeaderSize,
                reportStyle.PreferredFont,
                reportStyle.FontSize,
                reportStyle.PreferredNotesFont,
                reportStyle.FontSizeNotesRow,
                reportStyle.PreferredTotalsRowFont,
                reportStyle.FontSizeTotalsRow,
                reportStyle.TitleRowFont,
                reportStyle.TitleRowFontSize);
            #endregion

            // The handler is reattached only after every value is set, so only user changes to the
            // units trigger rescaling.
            cbxPageUnits.SelectedIndexChanged += cbxPageUnits_SelectedIndexChanged;
        }
        /// <summary>
        /// Selects each row type's font, shows a 15-point preview of the selected name in that
        /// font, and then sets the five size fields.
        /// </summary>
        private void populateFontControls(
            string strFontHeaderRows, int fontSizeHeaderRows,
            string strFontDataRows, int fontSizeDataRows,
            string strFontNotesRow, int fontSizeNotesRow,
            string strFontTotalsRow, int fontSizeTotalsRow,
            string strFontTitleRow, int fontSizeTitleRow)
        {
            //Select the requested font, falling back to the default font entry or the first item
            void selectFont(WF.ComboBox cbxFont, string strFont)
            {
                // A name that is not in the list falls back to the localized default font entry,
                // and failing that to the first item. For example, a font missing on this machine
                // selects the default entry if the list contains it.
                int defaultFontIndex = cbxFont.Items.IndexOf(Localizer.GetString("REPS_DefaultFont"));
                int fontIndex = cbxFont.Items.IndexOf(strFont);
                if (fontIndex >= 0)
                    cbxFont.SelectedIndex = fontIndex;
                else
                    cbxFont.SelectedIndex = defaultFontIndex >= 0 ? defaultFontIndex : 0;
            }

            //Show the selected font name written in that font
            void showFontPreview(WF.Control lbPreview, WF.ComboBox cbxFont)
            {
                // Uses whatever ends up selected. For this reason every selectFont call runs
                // before the previews.
                lbPreview.Text = cbxFont.SelectedItem.ToString();
                lbPreview.Font = new System.Drawing.Font(lbPreview.Text, 15f);
            }

            selectFont(cbxPreferredFontHeaderRows, strFontHeaderRows);
            selectFont(cbxPreferredFontNotesRow, strFontNotesRow);
            selectFont(cbxPreferredFontTotalsRow, strFontTotalsRow);
            selectFont(cbxPreferredFontDataRows, strFontDataRows);
            selectFont(cbxTitleRowFont, strFontTitleRow);

            showFontPreview(lbFontPreviewHeaderRows, cbxPreferredFontHeaderRows);
            showFontPreview(lbFontPreviewDataRows, cbxPreferredFontDataRows);
            showFontPreview(lbFontPreviewNotesRow, cbxPreferredFontNotesRow);
            showFontPreview(lbFontPreviewTotalsRow, cbxPreferredFontTotalsRow);
            showFontPreview(lbTitleRowFontPreview, cbxTitleRowFont);

            // The integer sizes are assigned to NumericUpDown values, so each must lie within that
            // control's Minimum and Maximum.
            nmFontSizeHeaderRows.Value = fontSizeHeaderRows;
            nmFontSizeDataRows.Value = fontSizeDataRows;
            nmFontSizeNotesRow.Value = fontSizeNotesRow;
            nmFontSizeTotalsRow.Value = fontSizeTotalsRow;
            nmTitleRowFontSize.Value = fontSizeTitleRow;
        }
        #endregion

    }
}
