/*
 * A modal editor for a table style: the constructor takes a copy of the caller's style, Load fills
 * the controls from it, and getTableStyleFromForm copies control values back into tableStyle
 * whenever a save or comparison needs them. tableStyle is the working copy and initialStyle is the
 * baseline it is compared to with Equals; both are replaced after a successful save or open, so
 * "modified" always means "changed since the last load, save or open". Colors live only in the
 * BackColor of the color buttons until they are read back. Saving runs through saveFileDialog1's
 * FileOk event, and OK or Cancel may offer to save when promptToSaveStyle is set.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.IO;

using Autodesk.AutoCAD.DatabaseServices;
/** \namespace ObreRel.C3D.ProjectExplorer
* \brief The ObreRel.C3D.ProjectExplorer namespace.
*/
namespace ObreRel.C3D.ProjectExplorer {
    /// <summary>
    /// Provides a form for table style editing.
    /// </summary>
    partial class TableStyleForm : Form {
        /// <summary>
        /// Flag to indicate wether to notify the user if style settings have changed.
        /// </summary>
        private bool promptToSaveStyle;
        /// <summary>
        /// The table style to edit.
        /// </summary>
        internal TableStyle tableStyle = new();
        /// <summary>
        /// Stores the style settings when this form first loads for later comparison.
        /// </summary>
        private TableStyle initialStyle = new();
        /// <summary>
        /// The file path to the table style file to edit. An empty string indicates no file is being edited.
        /// </summary>
        internal string tableStyleFile = string.Empty;
        /// <summary>
        /// The last valid directory accessed for table style files.
        /// </summary>
        internal string savedTableStylePath = string.Empty;
        /// <summary>
        /// The default name for new table styles. Localizable.
        /// </summary>
        private string defaultStyleName = Localizer.GetString("UIStyle_DefaultFileName_TableStyle");
        /// <summary>
        /// Whether or not to show the tab titles.
        /// </summary>
        private bool showCategoryLabels = true;
        /// <summary>
        /// A new form for table style editing.
        /// </summary>
        internal TableStyleForm(TableStyle incomingTableStyle, bool incomingShowCategoryLabels, string incomingTableStyleFile, bool saveReminderRequired, string lastUsedTableStylePath, string strNameForNewStyle) {
            // Cloning means edits made in the form do not reach the caller's object. The caller
            // reads the result back through the internal tableStyle field.
            this.tableStyle = incomingTableStyle.Clone();
            // This second clone is the baseline that btnOk_Click and tableStyleForm_FormClosing
            // compare against to decide whether the style has been modified.
            this.initialStyle = this.tableStyle.Clone();
            this.promptToSaveStyle = saveReminderRequired;

            this.showCategoryLabels = incomingShowCategoryLabels;

            this.tableStyleFile = incomingTableStyleFile;
            this.savedTableStylePath = lastUsedTableStylePath;
            this.defaultStyleName = strNameForNewStyle;

            // The fields are set before the controls are built. Nothing is copied into the
            // controls here; that happens in tableStyleForm_Load, which needs the combo box lists
            // that localizeUI fills.
            this.InitializeComponent();
        }

        /// <summary>
        /// Localize text to user's UI.
        /// </summary>
        private void localizeUI() {
            // d1 maps each HorizontalAlignment value, as an int, to its localized text. It is
            // built first but applied at the end to both the title row and notes alignment combo
            // boxes.
            Dictionary<int, string> d1 = new();
            foreach (KeyValuePair<int, string> kvp in NetApi.GetEnumAsDictionary(HorizontalAlignment.Left)) {
                HorizontalAlignment enumKeyIn = (HorizontalAlignment)(kvp.Key);
                d1.Add(kvp.Key, CvxLocalize.HorizontalAlignmentEnumToText(enumKeyIn));
            }

            btnNewTableStyle.Text = Localizer.GetString("TSUI_New");
            btnOpenTableStyle.Text = Localizer.GetString("TSUI_Open");
            btnSaveTableStyle.Text = Localizer.GetString("TSUI_Save");
            btnResetTableStyle.Text = Localizer.GetString("TSUI_Restore_Defaults");

            btnNewTableStyle.ToolTipText = Localizer.GetString("TSUI_New_Table_Style");
            btnOpenTableStyle.ToolTipText = Localizer.GetString("TSUI_Open_Table_Style");
            btnSaveTableStyle.ToolTipText = Localizer.GetString("TSUI_Save_Table_Style");

            btnOK.Text = Localizer.GetString("OUI_OK");
            btnHelp.Text = Localizer.GetString("OUI_Help");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
            // The chained assignment gives each tab the same string as its caption and its
            // tooltip. Load may blank the caption afterwards but leaves the tooltip.
            tPageTableOptions.Text = tPageTableOptions.ToolTipText = Localizer.GetString("TSUI_Table_Options");
            tPageNotesOptions.Text = tPageNotesOptions.ToolTipText = Localizer.GetString("TSUI_Notes_Totals_Row_Options");

            openFileDialog1.Title = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_OpenTableStyle"));
            // The default extension is set again here, matching the file names built in
            // saveTableStyleAs, which always end in ".xmpa".
            openFileDialog1.DefaultExt = "xmpa";
            openFileDialog1.Filter = Localizer.GetString("TSUI_Table_Style_FileType");

            saveFileDialog1.Title = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_SaveTableStyleAs"));
            saveFileDialog1.DefaultExt = "xmpa";
            saveFileDialog1.Filter = Localizer.GetString("TSUI_Table_Style_FileType");

            gbTableOptions.Text = Localizer.GetString("TSUI_Table_Options");
            cbShowBackground.Text = Localizer.GetString("TSUI_Use_Background_Colors");
            cbShowBorder.Text = Localizer.GetString("TSUI_Show_Borders");
            lbBorderColor.Text = Localizer.GetString("TSUI_Border_Color");
            lbBorderWidth.Text = Localizer.GetString("TSUI_Border_Width");
            lbCellVerticalAlignment.Text = Localizer.GetString("TSUI_Cell_Vertical_Alignment");
            lbCellMarginHorizontal.Text = Localizer.GetString("TSUI_Horizontal_Cell_Margins");
            lbCellMarginVertical.Text = Localizer.GetString("TSUI_Vertical_Cell_Margins");
            gbTitleOptions.Text = Localizer.GetString("TSUI_Title_Row_Options");
            cbShowTitleRow.Text = Localizer.GetString("TSUI_Add_Title_Row");
            lbTitleRowAlignment.Text = Localizer.GetString("TSUI_Title_Row_Alignment");
            // The row labels share the same text-height and row-height strings. A colon is
            // appended to each.
            lbFontSizeTitleRow.Text = $"{Localizer.GetString("TSUI_Text_Height")}:";
            lbRowHeightTitleRow.Text = $"{Localizer.GetString("TSUI_Row_Height")}:";
            lbFgColorTitleRow.Text = Localizer.GetString("TSUI_Title_Row_Text_Color");
            lbBgColorTitleRow.Text = Localizer.GetString("TSUI_Title_Row_Background_Color");
            lbFontPreviewTitleRows.Text = Localizer.GetString("TSUI_Font_Preview");
            lbFontTitleRow.Text = Localizer.GetString("TSUI_FontForTitleRows");
            cbForceUpperCaseTitleRow.Text = Localizer.GetString("TSUI_ForceUpperCaseTitleRows");
            gbHeaderOptions.Text = Localizer.GetString("TSUI_Header_Row_Options");
            cbShowHeaderRow.Text = Localizer.GetString("TSUI_Add_Header_Row");
            lbFgColorHeaderRow.Text = Localizer.GetString("TSUI_Header_Row_Text_Color");
            lbBgColorHeaderRow.Text = Localizer.GetString("TSUI_Header_Row_Background_Color");
            lbFontSizeHeaderRow.Text = $"{Localizer.GetString("TSUI_Text_Height")}:";
            lbRowHeightHeaderRow.Text = $"{Localizer.GetString("TSUI_Row_Height")}:";
            lbFontPreviewHeaderRows.Text = Localizer.GetString("TSUI_Font_Preview");
            lbFontHeaderRow.Text = Localizer.GetString("TSUI_FontForHeaderRows");
            cbForceUpperCaseHeaderRow.Text = Localizer.GetString("TSUI_ForceUpperCaseHeaderRows");
            gbDataRowOptions.Text = Localizer.GetString("TSUI_Data_Row_Options");
            lbFgColorDataRows.Text = Localizer.GetString("TSUI_Data_Row_Text_Color");
            lbBgColorDataRows.Text = Localizer.GetString("TSUI_Data_Row_Background_Color");
            lbFontSizeDataRows.Text = $"{Localizer.GetString("TSUI_Text_Height")}:";
            lbRowHeightDataRows.Text = $"{Localizer.GetString("TSUI_Row_Height")}:";
            lbMaxRows.Text = Localizer.GetString("TSUI_Start_new_table_nth_row");
            lbFontPreviewDataRows.Text = Localizer.GetString("TSUI_Font_Preview");
            lbFontDataRows.Text = Localizer.GetString("TSUI_FontForDataRows");
            cbForceUpperCaseDataRows.Text = Localizer.GetString("TSUI_ForceUpperCaseDataRows");

            gbNotesOptions.Text = Localizer.GetString("TSUI_Notes_Options");
            lbFgColorNotes.Text = Localizer.GetString("TSUI_Notes_Text_Color");
            lbBgColorNotes.Text = Localizer.GetString("TSUI_Notes_Background_Color");
            lbFontSizeNotes.Text = $"{Localizer.GetString("TSUI_Text_Height")}:";
            lbRowHeightNotes.Text = $"{Localizer.GetString("TSUI_Row_Height")}:";
            lbFontPreviewNotes.Text = Localizer.GetString("TSUI_Font_Preview");
            lbFontNotes.Text = Localizer.GetString("TSUI_Notes_Font");
            cbForceUpperCaseNotes.Text = Localizer.GetString("TSUI_ForceUpperCaseNotes");
            lbNotesAlignment.Text = Localizer.GetString("TSUI_Notes_Alignment");

            gbTotalsRowOptions.Text = Localizer.GetString("TSUI_TotalsRow_Options");
            lbFgColorTotalsRow.Text = Localizer.GetString("TSUI_TotalsRow_Text_Color");
            lbBgColorTotalsRow.Text = Localizer.GetString("TSUI_TotalsRow_Background_Color");
            lbFontSizeTotalsRow.Text = $"{Localizer.GetString("TSUI_Text_Height")}:";
            lbRowHeightTotalsRow.Text = $"{Localizer.GetString("TSUI_Row_Height")}:";
            lbFontTotalsRow.Text = Localizer.GetString("TSUI_TotalsRow_Font");
            cbForceUpperCaseTotalsRow.Text = Localizer.GetString("TSUI_ForceUpperCaseTotalsRow");
            lbFontPreviewTotalsRow.Text = Localizer.GetString("TSUI_Font_Preview");

            Dictionary<int, string> d2 = new();
            // The LineWeight value passed here is only an example value. It lets
            // GetEnumAsDictionary enumerate the enum, and each int key is paired with its
            // localized text.
            foreach (KeyValuePair<int, string> kvp in NetApi.GetEnumAsDictionary(LineWeight.LineWeight000)) {
                LineWeight enumKeyIn = (LineWeight)(kvp.Key);
                d2.Add(kvp.Key, CvxLocalize.AcadLineWeightEnumToText(enumKeyIn));
            }
            // The int keys bound here are what setTableStyleToForm writes and
            // getTableStyleFromForm reads through SelectedValue. The casts there depend on these
            // lists being in place first.
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbBorderWidth, d2);

            Dictionary<int, string> d3 = new();
            foreach (KeyValuePair<int, string> kvp in NetApi.GetEnumAsDictionary(VerticalAlignment.Top)) {
                VerticalAlignment enumKeyIn = (VerticalAlignment)(kvp.Key);
                d3.Add(kvp.Key, CvxLocalize.VerticalAlignmentEnumToText(enumKeyIn));
            }
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbCellVerticalAlignment, d3);

            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbTitleRowAlignment, d1);
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbNotesAlignment, d1);
        }
        /// <summary>
        /// Setup the form once it is loaded.
        /// </summary>
        private void tableStyleForm_Load(object? sender, EventArgs e) {
            // Localization must run before setTableStyleToForm further down. It fills the
            // alignment and border width lists whose SelectedValue is set there, and it writes the
            // tab captions that the next block may clear.
            localizeUI();
            // If category labels are disabled, blank out tab names.
            if (!this.showCategoryLabels) {
                // Only the captions are cleared. The tab images and the tooltips set in localizeUI
                // stay, so the tabs can still be told apart.
                foreach (TabPage tab in this.tCtrlTableOptions.TabPages) {
                    tab.Text = String.Empty;
                }
            }
            this.setTableStyleFormTitle();
            this.tCtrlTableOptions.SelectTab(0);
            List<string> lstStyleFonts = new();
            // Only families that support the Regular style are offered. One shared list fills all
            // five font combo boxes, so each row type offers the same choices.
            foreach (FontFamily fontFamily in FontFamily.Families) {
                if (fontFamily.IsStyleAvailable(FontStyle.Regular)) {
                    lstStyleFonts.Add(fontFamily.Name);
                }
            }
            CvxUtilities.DisplayFontsList(cbxPreferredTitleFont, lstStyleFonts);
            CvxUtilities.DisplayFontsList(cbxPreferredHeaderFont, lstStyleFonts);
            CvxUtilities.DisplayFontsList(cbxPreferredDataFont, lstStyleFonts);
            CvxUtilities.DisplayFontsList(cbxPreferredNotesFont, lstStyleFonts);
            CvxUtilities.DisplayFontsList(cbxPreferredTotalsRowFont, lstStyleFonts);

            // This call sets the image list's background color through a native handle before the
            // images are loaded.
            NativeMethods.SetImageListBackColor(imageList16.Handle, unchecked((int)0xffffffff));
            using (Graphics graphics = CreateGraphics()) {
                // The returned prefix selects a resource name for the current display scaling, and
                // sizeImageList gives the matching image size. The list is cleared before the size
                // changes, and then reloaded.
                string strScalingFactor = CvxUtilities.GetWindowsScalingFactor(graphics, out Size sizeImageList);
                imageList16.Images.Clear();
                imageList16.ImageSize = sizeImageList;
                // The order of the images matters. The table options tab uses ImageIndex 0 and the
                // notes tab uses ImageIndex 1, as set in the designer file.
                imageList16.Images.Add(new Bitmap(this.GetType(), $"{strScalingFactor}{"table_16.png"}"));
                imageList16.Images.Add(new Bitmap(this.GetType(), $"{strScalingFactor}{"text_alignment_top_left_16.png"}"));

                btnNewTableStyle.Image = new Bitmap(this.GetType(), $"{strScalingFactor}{"drawing_opened_16.png"}");
                btnOpenTableStyle.Image = new Bitmap(this.GetType(), $"{strScalingFactor}{"generic_folder_opened_16.png"}");
                btnSaveTableStyle.Image = new Bitmap(this.GetType(), $"{strScalingFactor}{"part_builder_part_family_save_16.png"}");
            }

            // At this point the cbShowBackground handler is already wired from the designer, so it
            // fires here. The three handlers below are not yet attached.
            setTableStyleToForm();
            // These calls set the enabled state once by hand, because the CheckedChanged handlers
            // that would normally do it are attached only after the controls are filled.
            this.enableTitleRowControls(this.tableStyle.ShowTitleRow);
            this.enableHeaderRowControls(this.tableStyle.ShowHeaderRow);
            this.enableTableBorderControls(this.tableStyle.ShowBorder);

            // Once attached, these handlers also fire when setTableStyleToForm runs later from
            // New, Restore or Open, so the enabled state follows each reloaded style.
            this.cbShowTitleRow.CheckedChanged += new EventHandler(this.cbShowTitleRow_CheckedChanged);
            this.cbShowHeaderRow.CheckedChanged += new EventHandler(this.cbShowHeaderRow_CheckedChanged);
            this.cbShowBorder.CheckedChanged += new EventHandler(this.cbShowBorder_CheckedChanged);
        }

        /// <summary>
        /// Save table style when user clicks on "SAVE".
        /// </summary>
        private void btnSaveTableStyle_Click(object? sender, EventArgs e) {
            this.saveTableStyleAs();
        }

        /// <summary>
        /// Show the save dialog, proposing the current file name or the default style name.
        /// </summary>
        private void saveTableStyleAs() {
            // The proposed name keeps the current file's base name or falls back to the default
            // style name, and always gets ".xmpa". For example, a file "roads.xmpa" proposes
            // "roads.xmpa", and with no file the proposal is defaultStyleName + ".xmpa".
            if (!string.IsNullOrEmpty(this.tableStyleFile)) {
                this.saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(this.tableStyleFile) + ".xmpa";
            } else {
                this.saveFileDialog1.FileName = this.defaultStyleName + ".xmpa";
            }
            // The dialog result is not checked. The file is written only by
            // saveFileDialog1_FileOk, which runs when the user confirms a name.
            this.saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Save to the current file if it exists, otherwise ask for a file name.
        /// </summary>
        private void saveTableStyle() {
            // An existing file is overwritten without asking. If the path is empty or the file no
            // longer exists, the user is asked for a name instead.
            if (File.Exists(this.tableStyleFile) && !string.IsNullOrEmpty(this.tableStyleFile)) {
                this.saveTableStyle(this.tableStyleFile);
            } else {
                this.saveTableStyleAs();
            }
        }

        /// <summary>
        /// Save the table style to the file chosen in the save dialog.
        /// </summary>
        private void saveFileDialog1_FileOk(object? sender, CancelEventArgs e) {
            // FileOk is raised only after the user accepts a name, so FileName holds the confirmed
            // path at this point.
            string strFilePath = this.saveFileDialog1.FileName;
            this.saveTableStyle(strFilePath);
        }

        /// <summary>
        /// Write the table style settings to a file.
        /// </summary>
        private void saveTableStyle(string strFilePath) {
            // Control values are copied into tableStyle first, so the file holds what is on screen
            // and not the state from the last load.
            this.getTableStyleFromForm();
            if (this.tableStyle.WriteTableStyleToFile(strFilePath)) {
                // A successful write moves the baseline forward, so OK or Cancel right after a
                // save see no changes. The file path and last-used directory now point at the
                // written file.
                this.initialStyle = this.tableStyle.Clone();
                this.tableStyleFile = strFilePath;
                // The directory is stored with a trailing backslash. For example,
                // "folder\\style.xmpa" gives "folder\\".
                this.savedTableStylePath = Path.GetDirectoryName(strFilePath) + "\\";
                this.setTableStyleFormTitle();
            } else {
                // On failure nothing changes: the baseline, file path and title stay as they were.
                // Only a warning is shown.
                MessageBox.Show(Localizer.GetString("ERR_FileSaveError"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Show a color dialog and apply the chosen color to the button.
        /// </summary>
        private static Color openColorDialog(Color colorIn, Button btn) {
            // The dialog opens on the current color, so cancelling leaves it unchanged.
            ColorDialog chooseColor = new() {
                Color = colorIn
            };
            if (chooseColor.ShowDialog() == DialogResult.OK) {
                // The button is updated here, and the caller also assigns the returned value to
                // the same button. On cancel the input color comes back, so the caller's
                // assignment changes nothing.
                btn.BackColor = chooseColor.Color;
                return chooseColor.Color;
            } else {
                return colorIn;
            }
        }

        /// <summary>
        /// Open table style dialog when user clicks on "OPEN".
        /// </summary>
        private void btnOpenTableStyle_Click(object? sender, EventArgs e) {
            // The name is cleared so the dialog does not suggest the name from a previous pick.
            this.openFileDialog1.FileName = string.Empty;
            if (File.Exists(this.tableStyleFile)) {
                // When the current file exists, its folder is passed as the first candidate with a
                // trailing backslash. Otherwise an empty candidate is passed. In both cases
                // savedTableStylePath is passed along to GetValidatedLastUsedPath.
                this.openFileDialog1.InitialDirectory = CvxUtilities.GetValidatedLastUsedPath($"{Path.GetDirectoryName(this.tableStyleFile)}{"\\"}", this.savedTableStylePath);
            } else {
                this.openFileDialog1.InitialDirectory = CvxUtilities.GetValidatedLastUsedPath("", this.savedTableStylePath);
            }
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK) {
                this.ReadTableStyleFromFile(this.openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Load in a saved table style file.
        /// </summary>
        internal void ReadTableStyleFromFile(string strFilePath) {
            // The file is read into a fresh object. A failed read therefore leaves the style being
            // edited, the file path and the title untouched.
            TableStyle tableStyleRead = new();
            if (tableStyleRead.ReadTableStyleFromFile(strFilePath, ref tableStyleRead)) {
                this.tableStyleFile = strFilePath;
                this.savedTableStylePath = Path.GetDirectoryName(strFilePath) + "\\";
                this.setTableStyleFormTitle();

                // The read object becomes the working style and a clone becomes the new baseline.
                // A style that was just opened counts as unmodified until the user edits it.
                this.tableStyle = tableStyleRead;
                this.initialStyle = this.tableStyle.Clone();
                // The controls are refreshed last, after tableStyle points at the new object,
                // because setTableStyleToForm reads only from tableStyle.
                this.setTableStyleToForm();
            } else {
                MessageBox.Show(Localizer.GetString("ERR_InvalidTableStyle"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Set the file name in the form title.
        /// </summary>
        private void setTableStyleFormTitle() {
            if (string.IsNullOrEmpty(this.tableStyleFile)) {
                // With no file, the title shows only the caption. With a file, only its name
                // without the folder is appended in brackets, such as " [roads.xmpa]".
                this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_TableOptions"));
            } else {
                this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_TableOptions") + " [" + Path.GetFileName(this.tableStyleFile) + "]");
            }
        }

        /// <summary>
        /// Start a new table style with default settings when user clicks on "NEW".
        /// </summary>
        private void btnNewTableStyle_Click(object? sender, EventArgs e) {
            // The working style is reset in place and the controls are reloaded. Unsaved edits in
            // the controls are discarded, and initialStyle is kept as it was.
            this.tableStyle.ResetTableStyle();
            this.setTableStyleToForm();
            // Clearing the path means the next save asks for a file name, and at OK the empty path
            // alone is enough to start a save when promptToSaveStyle is set.
            this.tableStyleFile = string.Empty;
            this.setTableStyleFormTitle();
        }

        /// <summary>
        /// Restore the default table style settings.
        /// </summary>
        private void btnResetTableStyle_Click(object? sender, EventArgs e) {
            // Unlike New, the file path is kept. Saving after a restore overwrites the current
            // file with the default settings.
            this.tableStyle.ResetTableStyle();
            this.setTableStyleToForm();
        }

        /// <summary>
        /// Collect the settings and offer to save the style if required.
        /// </summary>
        private void btnOk_Click(object? sender, EventArgs e) {
            // The controls are read back first, so the comparison on the next line covers edits
            // made since the last save or open.
            this.getTableStyleFromForm();
            bool hasBeenModified = !this.tableStyle.Equals(this.initialStyle);
            // A save is offered only when prompting is enabled and the style differs from the
            // baseline or has no file on disk. For example, an unchanged style opened from a file
            // that still exists closes with no question, while the same style with an empty path
            // goes straight to the save dialog.
            if (this.promptToSaveStyle && (hasBeenModified || !File.Exists(this.tableStyleFile) || string.IsNullOrEmpty(this.tableStyleFile))) {
                if (!string.IsNullOrEmpty(this.tableStyleFile)) {
                    DialogResult result = MessageBox.Show(Localizer.GetString("WARN_QuerySaveTableStyle"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Cancel) {
                        // btnOK has DialogResult.OK, so the form would close after this handler.
                        // Setting None keeps the dialog open. A No answer lets it close without
                        // saving.
                        this.DialogResult = DialogResult.None;
                    } else if (result == DialogResult.Yes) {
                        this.saveTableStyle();
                    }
                } else {
                    // With no file path there is no question asked; the save dialog opens
                    // directly. DialogResult is not changed here, so the form still closes with OK
                    // after that dialog, whether or not a file was written.
                    this.saveTableStyleAs();
                }
            }
        }

        /// <summary>
        /// Open Help in a browser.
        /// </summary>
        private void btnHelp_Click(object? sender, EventArgs e) {
            // The help topic ID is passed to the shared OpenHelp helper along with this form.
            CvxListViewTools.OpenHelp(this, "IDH_AECC_PROJECT_EXPLORER_TABLE_OPTIONS_DLG");
        }

        /// <summary>
        /// Load table settings into form.
        /// </summary>
        private void setTableStyleToForm() {
            // Setting Checked here raises CheckedChanged on any handler attached at that time.
            // During Load only cbShowBackground's handler is attached; on later reloads the three
            // show-option handlers run too.
            this.cbShowTitleRow.Checked = this.tableStyle.ShowTitleRow;
            // Enum values are cast to int so they match the integer keys bound in localizeUI. This
            // depends on localizeUI having filled these combo boxes first.
            this.cbTitleRowAlignment.SelectedValue = (int)this.tableStyle.TitleRowAlignment;

            this.btnFgColorDataRows.BackColor = this.tableStyle.FgColorDataRows.Color;
            this.btnBgColorDataRows.BackColor = this.tableStyle.BgColorDataRows.Color;
            this.btnBorderColor.BackColor = this.tableStyle.BorderColor.Color;
            this.btnFgColorHeaderRow.BackColor = this.tableStyle.FgColorHeaderRow.Color;
            this.btnFgColorTitleRow.BackColor = this.tableStyle.FgColorTitleRow.Color;
            this.btnBgColorHeaderRow.BackColor = this.tableStyle.BgColorHeaderRow.Color;
            this.btnBgColorTitleRow.BackColor = this.tableStyle.BgColorTitleRow.Color;

            this.btnFgColorNotes.BackColor = this.tableStyle.FgColorNotes.Color;
            this.btnBgColorNotes.BackColor = this.tableStyle.BgColorNotes.Color;

            this.cbCellVerticalAlignment.SelectedValue = (int)this.tableStyle.CellVerticalAlignment;
            this.cbBorderWidth.SelectedValue = (int)this.tableStyle.BorderWidth;
            this.cbNotesAlignment.SelectedValue = (int)this.tableStyle.NotesAlignment;
            this.cbShowBorder.Checked = this.tableStyle.ShowBorder;
            this.cbShowBackground.Checked = this.tableStyle.ShowBackground;
            this.cbShowHeaderRow.Checked = this.tableStyle.ShowHeaderRow;
            this.cbForceUpperCaseTitleRow.Checked = this.tableStyle.ForceUpperCaseTitleRow;
            this.cbForceUpperCaseHeaderRow.Checked = this.tableStyle.ForceUpperCaseHeaderRow;
            this.cbForceUpperCaseDataRows.Checked = this.tableStyle.ForceUpperCase;
            this.cbForceUpperCaseNotes.Checked = this.tableStyle.ForceUpperCaseNotes;
            // The double values are converted to decimal for the NumericUpDown controls. The
            // designer sets Maximum to 1000 for these controls, Minimum to 0.001 for the row
            // height and text height boxes, and 1 to 32500 for the maximum rows box.
            this.nmCellMarginVertical.Value = (decimal)this.tableStyle.CellMarginVertical;
            this.nmCellMarginHorizontal.Value = (decimal)this.tableStyle.CellMarginHorizontal;
            this.nmMaxRows.Value = this.tableStyle.MaximumRowsPerAcadTable;

            this.btnFgColorTotalsRow.BackColor = this.tableStyle.FgColorTotalsRow.Color;
            this.btnBgColorTotalsRow.BackColor = this.tableStyle.BgColorTotalsRow.Color;
            this.cbForceUpperCaseTotalsRow.Checked = this.tableStyle.ForceUpperCaseTotalsRow;

            this.nmRowHeightTitleRow.Value = (decimal)this.tableStyle.RowHeightTitleRow;
            this.nmRowHeightHeaderRow.Value = (decimal)this.tableStyle.RowHeightHeaderRow;
            this.nmRowHeightDataRows.Value = (decimal)this.tableStyle.RowHeightDataRows;
            this.nmRowHeightNotes.Value = (decimal)this.tableStyle.RowHeightNotes;
            this.nmRowHeightTotalsRow.Value = (decimal)this.tableStyle.RowHeightTotalsRow;

            // The data row font and size come first in the argument list, ahead of header, title
            // and notes. The totals row values come last. The argument order must match the
            // parameter order of populateFontControls.
            populateFontControls(this.tableStyle.PreferredFont,
                this.tableStyle.PreferredHeaderFont,
                this.tableStyle.PreferredTitleFont,
                this.tableStyle.PreferredNotesFont,
                (decimal)this.tableStyle.FontSizeDataRows,
                (decimal)this.tableStyle.FontSizeTitleRow,
                (decimal)this.tableStyle.FontSizeHeaderRow,
                (decimal)this.tableStyle.FontSizeNotes,
                this.tableStyle.PreferredTotalsRowFont,
                (decimal)this.tableStyle.FontSizeTotalsRow);

            // The background state is applied after all the checkboxes are set. The title and
            // header background controls depend on both their row option and the background
            // option.
            this.enableBackgroundColorControls(this.cbShowBackground.Checked, this.cbShowHeaderRow.Checked, this.cbShowTitleRow.Checked);
        }

        /// <summary>
        /// Utility function to load font control values into UI.
        /// </summary>
        private void populateFontControls(string strFontNameDataRows, string strFontNameHeaderRows, string strFontNameTitleRows, string strFontNameNotes, decimal fontSizeDataRows, decimal fontSizeTitleRow, decimal fontSizeHeaderRow, decimal fontSizeNotes, string strFontNameTotalsRow, decimal fontSizeTotalsRow) {
            // IndexOf returns -1 when a font name is not in the installed list. That case falls
            // back below.
            int iTitleFontIndex = this.cbxPreferredTitleFont.Items.IndexOf(strFontNameTitleRows);
            int iHeaderFontIndex = this.cbxPreferredHeaderFont.Items.IndexOf(strFontNameHeaderRows);
            int iDataFontIndex = this.cbxPreferredDataFont.Items.IndexOf(strFontNameDataRows);
            int iNotesFontIndex = this.cbxPreferredNotesFont.Items.IndexOf(strFontNameNotes);
            int iTotalsRowFontIndex = this.cbxPreferredNotesFont.Items.IndexOf(strFontNameTotalsRow);
            // The localized default font name is looked up in each list. It is used only when a
            // style's font is missing.
            int iDefaultFontIndex = this.cbxPreferredTitleFont.Items.IndexOf(Localizer.GetString("TABS_DefaultFont"));
            int iDefaultHeaderFontIndex = this.cbxPreferredHeaderFont.Items.IndexOf(Localizer.GetString("TABS_DefaultFont"));
            int iDefaultDataFontIndex = this.cbxPreferredDataFont.Items.IndexOf(Localizer.GetString("TABS_DefaultFont"));
            int iDefaultNotesFontIndex = this.cbxPreferredNotesFont.Items.IndexOf(Localizer.GetString("TABS_DefaultFont"));
            int iDefaultTotalsRowFontIndex = this.cbxPreferredTotalsRowFont.Items.IndexOf(Localizer.GetString("TABS_DefaultFont"));
            // Each selection falls back in two steps: the requested font, then the default font
            // entry if it is listed, then index 0. For example, a style naming a font that is not
            // installed selects the default entry, or the first font if the default is absent too.
            if (iTitleFontIndex >= 0) {
                // Setting SelectedIndex to a new value raises SelectedIndexChanged, and that
                // handler calls back into this method with the combo boxes' current text. Setting
                // the index it already has raises nothing.
                this.cbxPreferredTitleFont.SelectedIndex = iTitleFontIndex;
            } else {
                this.cbxPreferredTitleFont.SelectedIndex = iDefaultFontIndex >= 0 ? iDefaultFontIndex : 0;
            }
            if (iHeaderFontIndex >= 0) {
                this.cbxPreferredHeaderFont.SelectedIndex = iHeaderFontIndex;
            } else {
                this.cbxPreferredHeaderFont.SelectedIndex = iDefaultHeaderFontIndex >= 0 ? iDefaultHeaderFontIndex : 0;
            }
            if (iDataFontIndex >= 0) {
                this.cbxPreferredDataFont.SelectedIndex = iDataFontIndex;
            } else {
                this.cbxPreferredDataFont.SelectedIndex = iDefaultDataFontIndex >= 0 ? iDefaultDataFontIndex : 0;
            }
            if (iNotesFontIndex >= 0) {
                this.cbxPreferredNotesFont.SelectedIndex = iNotesFontIndex;
            } else {
                this.cbxPreferredNotesFont.SelectedIndex = iDefaultNotesFontIndex >= 0 ? iDefaultNotesFontIndex : 0;
            }
            if (iTotalsRowFontIndex >= 0) {
                this.cbxPreferredTotalsRowFont.SelectedIndex = iTotalsRowFontIndex;
            } else {
                this.cbxPreferredTotalsRowFont.SelectedIndex = iDefaultTotalsRowFontIndex >= 0 ? iDefaultTotalsRowFontIndex : 0;
            }
            // Each preview label shows the selected font's name drawn in that font at size 15,
            // whatever text height the style uses.
            this.lbFontPreviewTitleRows.Text = cbxPreferredTitleFont.SelectedItem.ToString();
            this.lbFontPreviewTitleRows.Font = new Font(this.lbFontPreviewTitleRows.Text, 15);
            this.lbFontPreviewHeaderRows.Text = cbxPreferredHeaderFont.SelectedItem.ToString();
            this.lbFontPreviewHeaderRows.Font = new Font(this.lbFontPreviewHeaderRows.Text, 15);
            this.lbFontPreviewDataRows.Text = cbxPreferredDataFont.SelectedItem.ToString();
            this.lbFontPreviewDataRows.Font = new Font(this.lbFontPreviewDataRows.Text, 15);
            this.lbFontPreviewNotes.Text = cbxPreferredNotesFont.SelectedItem.ToString();
            this.lbFontPreviewNotes.Font = new Font(this.lbFontPreviewNotes.Text, 15);
            this.lbFontPreviewTotalsRow.Text = cbxPreferredTotalsRowFont.SelectedItem.ToString();
            this.lbFontPreviewTotalsRow.Font = new Font(this.lbFontPreviewTotalsRow.Text, 15);
            // The text heights are written after the font selections. The SelectedIndexChanged
            // handlers pass the current NumericUpDown values, so re-entering this method keeps the
            // sizes it sets.
            this.nmFontSizeTitleRow.Value = fontSizeTitleRow;
            this.nmFontSizeHeaderRow.Value = fontSizeHeaderRow;
            this.nmFontSizeDataRows.Value = fontSizeDataRows;
            this.nmFontSizeNotes.Value = fontSizeNotes;
            this.nmFontSizeTotalsRow.Value = fontSizeTotalsRow;
        }

        /// <summary>
        /// Get table setting from UI into variables.
        /// </summary>
        private void getTableStyleFromForm() {
            this.tableStyle.ShowTitleRow = this.cbShowTitleRow.Checked;
            // SelectedValue holds the boxed int key bound in localizeUI. It is unboxed to int and
            // then cast to the enum.
            this.tableStyle.TitleRowAlignment = (HorizontalAlignment)(int)this.cbTitleRowAlignment.SelectedValue;
            // Colors are read from the BackColor of the color buttons. That is where
            // setTableStyleToForm and the color pickers keep them.
            this.tableStyle.FgColorDataRows.Color = this.btnFgColorDataRows.BackColor;
            this.tableStyle.BgColorDataRows.Color = this.btnBgColorDataRows.BackColor;
            this.tableStyle.BorderColor.Color = this.btnBorderColor.BackColor;
            this.tableStyle.FgColorHeaderRow.Color = this.btnFgColorHeaderRow.BackColor;
            this.tableStyle.FgColorTitleRow.Color = this.btnFgColorTitleRow.BackColor;
            this.tableStyle.BgColorHeaderRow.Color = this.btnBgColorHeaderRow.BackColor;
            this.tableStyle.BgColorTitleRow.Color = this.btnBgColorTitleRow.BackColor;
            this.tableStyle.FgColorNotes.Color = this.btnFgColorNotes.BackColor;
            this.tableStyle.BgColorNotes.Color = this.btnBgColorNotes.BackColor;
            this.tableStyle.NotesAlignment = (HorizontalAlignment)(int)this.cbNotesAlignment.SelectedValue;
            this.tableStyle.CellVerticalAlignment = (VerticalAlignment)(int)this.cbCellVerticalAlignment.SelectedValue;
            this.tableStyle.BorderWidth = (LineWeight)(int)this.cbBorderWidth.SelectedValue;

            this.tableStyle.ShowBorder = this.cbShowBorder.Checked;
            this.tableStyle.ShowBackground = this.cbShowBackground.Checked;
            this.tableStyle.ShowHeaderRow = this.cbShowHeaderRow.Checked;
            this.tableStyle.ForceUpperCaseTitleRow = this.cbForceUpperCaseTitleRow.Checked;
            this.tableStyle.ForceUpperCaseHeaderRow = this.cbForceUpperCaseHeaderRow.Checked;
            this.tableStyle.ForceUpperCase = this.cbForceUpperCaseDataRows.Checked;
            this.tableStyle.ForceUpperCaseNotes = this.cbForceUpperCaseNotes.Checked;
            // The decimal values go back to double. They keep the three decimal places the
            // controls allow.
            this.tableStyle.CellMarginVertical = (double)this.nmCellMarginVertical.Value;
            this.tableStyle.CellMarginHorizontal = (double)this.nmCellMarginHorizontal.Value;
            this.tableStyle.FontSizeTitleRow = (double)this.nmFontSizeTitleRow.Value;
            this.tableStyle.FontSizeHeaderRow = (double)this.nmFontSizeHeaderRow.Value;
            this.tableStyle.FontSizeDataRows = (double)this.nmFontSizeDataRows.Value;
            this.tableStyle.FontSizeNotes = (double)this.nmFontSizeNotes.Value;
            // The maximum rows control has a Minimum of 1 in the designer, so this value is at
            // least 1.
            this.tableStyle.MaximumRowsPerAcadTable = (int)this.nmMaxRows.Value;

            this.tableStyle.FgColorTotalsRow.Color = this.btnFgColorTotalsRow.BackColor;
            this.tableStyle.BgColorTotalsRow.Color = this.btnBgColorTotalsRow.BackColor;
            this.tableStyle.FontSizeTotalsRow = (double)this.nmFontSizeTotalsRow.Value;
            this.tableStyle.ForceUpperCaseTotalsRow = this.cbForceUpperCaseTotalsRow.Checked;

            this.tableStyle.RowHeightTitleRow = (double)this.nmRowHeightTitleRow.Value;
            this.tableStyle.RowHeightHeaderRow = (double)this.nmRowHeightHeaderRow.Value;
            this.tableStyle.RowHeightDataRows = (double)this.nmRowHeightDataRows.Value;
            this.tableStyle.RowHeightNotes = (double)this.nmRowHeightNotes.Value;
            this.tableStyle.RowHeightTotalsRow = (double)this.nmRowHeightTotalsRow.Value;

            // When no font is selected, or the item's text is null, the localized default font
            // name is stored instead. This is the same name populateFontControls looks for as a
            // fallback.
            if (this.cbxPreferredTitleFont.SelectedItem != null) {
                this.tableStyle.PreferredTitleFont = this.cbxPreferredTitleFont.SelectedItem.ToString() ?? Localizer.GetString("TABS_DefaultFont");
            } else {
                this.tableStyle.PreferredTitleFont = Localizer.GetString("TABS_DefaultFont");
            }
            if (this.cbxPreferredHeaderFont.SelectedItem != null) {
                this.tableStyle.PreferredHeaderFont = this.cbxPreferredHeaderFont.SelectedItem.ToString() ?? Localizer.GetString("TABS_DefaultFont");
            } else {
                this.tableStyle.PreferredHeaderFont = Localizer.GetString("TABS_DefaultFont");
            }
            if (this.cbxPreferredDataFont.SelectedItem != null) {
                this.tableStyle.PreferredFont = this.cbxPreferredDataFont.SelectedItem.ToString() ?? Localizer.GetString("TABS_DefaultFont");
            } else {
                this.tableStyle.PreferredFont = Localizer.GetString("TABS_DefaultFont");
            }
            if (this.cbxPreferredNotesFont.SelectedItem != null) {
                this.tableStyle.PreferredNotesFont = this.cbxPreferredNotesFont.SelectedItem.ToString() ?? Localizer.GetString("TABS_DefaultFont");
            } else {
                this.tableStyle.PreferredNotesFont = Localizer.GetString("TABS_DefaultFont");
            }
            if (this.cbxPreferredTotalsRowFont.SelectedItem != null) {
                this.tableStyle.PreferredTotalsRowFont = this.cbxPreferredTotalsRowFont.SelectedItem.ToString() ?? Localizer.GetString("TABS_DefaultFont");
            } else {
                this.tableStyle.PreferredTotalsRowFont = Localizer.GetString("TABS_DefaultFont");
            }
        }

        /// <summary>
        /// Refresh the font previews when the title font changes.
        /// </summary>
        private void cbxPreferredTitleFont_SelectedIndexChanged(object? sender, EventArgs e) {
            // The five font handlers all do the same thing: refresh every selection and preview
            // from the current text of all five combo boxes and the current size values. Any one
            // change therefore redraws all the previews.
            this.populateFontControls(this.cbxPreferredDataFont.Text, this.cbxPreferredHeaderFont.Text, this.cbxPreferredTitleFont.Text, this.cbxPreferredNotesFont.Text, this.nmFontSizeDataRows.Value, this.nmFontSizeTitleRow.Value, this.nmFontSizeHeaderRow.Value, this.nmFontSizeNotes.Value, this.cbxPreferredTotalsRowFont.Text, this.nmFontSizeTotalsRow.Value);
        }

        /// <summary>
        /// Refresh the font previews when the header font changes.
        /// </summary>
        private void cbxPreferredHeaderFont_SelectedIndexChanged(object? sender, EventArgs e) {
            this.populateFontControls(this.cbxPreferredDataFont.Text, this.cbxPreferredHeaderFont.Text, this.cbxPreferredTitleFont.Text, this.cbxPreferredNotesFont.Text, this.nmFontSizeDataRows.Value, this.nmFontSizeTitleRow.Value, this.nmFontSizeHeaderRow.Value, this.nmFontSizeNotes.Value, this.cbxPreferredTotalsRowFont.Text, this.nmFontSizeTotalsRow.Value);
        }

        /// <summary>
        /// Refresh the font previews when the data row font changes.
        /// </summary>
        private void cbxPreferredFont_SelectedIndexChanged(object? sender, EventArgs e) {
            this.populateFontControls(this.cbxPreferredDataFont.Text, this.cbxPreferredHeaderFont.Text, this.cbxPreferredTitleFont.Text, this.cbxPreferredNotesFont.Text, this.nmFontSizeDataRows.Value, this.nmFontSizeTitleRow.Value, this.nmFontSizeHeaderRow.Value, this.nmFontSizeNotes.Value, this.cbxPreferredTotalsRowFont.Text, this.nmFontSizeTotalsRow.Value);
        }

        /// <summary>
        /// Refresh the font previews when the notes font changes.
        /// </summary>
        private void cbxPreferredNotesFont_SelectedIndexChanged(object? sender, EventArgs e) {
            this.populateFontControls(this.cbxPreferredDataFont.Text, this.cbxPreferredHeaderFont.Text, this.cbxPreferredTitleFont.Text, this.cbxPreferredNotesFont.Text, this.nmFontSizeDataRows.Value, this.nmFontSizeTitleRow.Value, this.nmFontSizeHeaderRow.Value, this.nmFontSizeNotes.Value, this.cbxPreferredTotalsRowFont.Text, this.nmFontSizeTotalsRow.Value);
        }

        /// <summary>
        /// Refresh the font previews when the totals row font changes.
        /// </summary>
        private void cbxPreferredTotalsRowFont_SelectedIndexChanged(object? sender, EventArgs e) {
            this.populateFontControls(this.cbxPreferredDataFont.Text, this.cbxPreferredHeaderFont.Text, this.cbxPreferredTitleFont.Text, this.cbxPreferredNotesFont.Text, this.nmFontSizeDataRows.Value, this.nmFontSizeTitleRow.Value, this.nmFontSizeHeaderRow.Value, this.nmFontSizeNotes.Value, this.cbxPreferredTotalsRowFont.Text, this.nmFontSizeTotalsRow.Value);
        }

        /// <summary>
        /// Pick the data row text color.
        /// </summary>
        private void btnFgColorDataRows_Click(object? sender, EventArgs e) {
            // The button serves both as the swatch and as the place the color is kept.
            // getTableStyleFromForm reads this BackColor back into the style.
            this.btnFgColorDataRows.BackColor = openColorDialog(this.btnFgColorDataRows.BackColor, this.btnFgColorDataRows);
        }

        /// <summary>
        /// Pick the data row background color.
        /// </summary>
        private void btnBgColorDataRows_Click(object? sender, EventArgs e) {
            this.btnBgColorDataRows.BackColor = openColorDialog(this.btnBgColorDataRows.BackColor, this.btnBgColorDataRows);
        }

        /// <summary>
        /// Pick the border color.
        /// </summary>
        private void btnBorderColor_Click(object? sender, EventArgs e) {
            this.btnBorderColor.BackColor = openColorDialog(this.btnBorderColor.BackColor, this.btnBorderColor);
        }

        /// <summary>
        /// Pick the header row background color.
        /// </summary>
        private void btnBgColorHeaderRow_Click(object? sender, EventArgs e) {
            this.btnBgColorHeaderRow.BackColor = openColorDialog(this.btnBgColorHeaderRow.BackColor, this.btnBgColorHeaderRow);
        }

        /// <summary>
        /// Pick the title row background color.
        /// </summary>
        private void btnBgColorTitleRow_Click(object? sender, EventArgs e) {
            this.btnBgColorTitleRow.BackColor = openColorDialog(this.btnBgColorTitleRow.BackColor, this.btnBgColorTitleRow);
        }

        /// <summary>
        /// Pick the title row text color.
        /// </summary>
        private void btnFgColorTitleRow_Click(object? sender, EventArgs e) {
            this.btnFgColorTitleRow.BackColor = openColorDialog(this.btnFgColorTitleRow.BackColor, this.btnFgColorTitleRow);
        }

        /// <summary>
        /// Pick the header row text color.
        /// </summary>
        private void btnFgColorHeaderRow_Click(object? sender, EventArgs e) {
            this.btnFgColorHeaderRow.BackColor = openColorDialog(this.btnFgColorHeaderRow.BackColor, this.btnFgColorHeaderRow);
        }

        /// <summary>
        /// Pick the notes background color.
        /// </summary>
        private void btnBgColorNotes_Click(object? sender, EventArgs e) {
            this.btnBgColorNotes.BackColor = openColorDialog(this.btnBgColorNotes.BackColor, this.btnBgColorNotes);
        }

        /// <summary>
        /// Pick the notes text color.
        /// </summary>
        private void btnFgColorNotes_Click(object? sender, EventArgs e) {
            this.btnFgColorNotes.BackColor = openColorDialog(this.btnFgColorNotes.BackColor, this.btnFgColorNotes);
        }

        /// <summary>
        /// Pick the totals row text color.
        /// </summary>
        private void btnFgColorTotalsRow_Click(object? sender, EventArgs e) {
            this.btnFgColorTotalsRow.BackColor = openColorDialog(this.btnFgColorTotalsRow.BackColor, this.btnFgColorTotalsRow);
        }

        /// <summary>
        /// Pick the totals row background color.
        /// </summary>
        private void btnBgColorTotalsRow_Click(object? sender, EventArgs e) {
            this.btnBgColorTotalsRow.BackColor = openColorDialog(this.btnBgColorTotalsRow.BackColor, this.btnBgColorTotalsRow);
        }

        /// <summary>
        /// Checks for unsaved changes in the style when the form is cancelled.
        /// </summary>
        private void tableStyleForm_FormClosing(object? sender, FormClosingEventArgs e) {
            // The check runs only for a Cancel result. That covers the Cancel button and Esc,
            // since CancelButton is btnCancel. An OK close was already handled in btnOk_Click.
            if ((sender as Form)?.DialogResult == DialogResult.Cancel) {
                // The controls are read back so the comparison with the baseline covers edits made
                // since the last save or open.
                this.getTableStyleFromForm();
                bool hasBeenModified = !this.tableStyle.Equals(this.initialStyle);
                // The closing event args are passed along with the modified flag and the prompt
                // setting, so the helper can act on the close.
                CvxUtilities.CheckForUnsavedStyleChanges(e, hasBeenModified, this.promptToSaveStyle);
            }
        }

        /// <summary>
        /// Enable or disable title row controls when the title row option changes.
        /// </summary>
        private void cbShowTitleRow_CheckedChanged(object? sender, EventArgs e) {
            // This handler is attached only at the end of Load, so it does not fire while Load
            // first fills the controls.
            this.enableTitleRowControls(this.cbShowTitleRow.Checked);
        }

        /// <summary>
        /// Enable or disable header row controls when the header row option changes.
        /// </summary>
        private void cbShowHeaderRow_CheckedChanged(object? sender, EventArgs e) {
            this.enableHeaderRowControls(this.cbShowHeaderRow.Checked);
        }

        /// <summary>
        /// Enable or disable the title row controls.
        /// </summary>
        private void enableTitleRowControls(bool enableIt) {
            this.lbTitleRowAlignment.Enabled = enableIt;
            this.cbTitleRowAlignment.Enabled = enableIt;
            this.lbFontSizeTitleRow.Enabled = enableIt;
            this.nmFontSizeTitleRow.Enabled = enableIt;
            this.lbFgColorTitleRow.Enabled = enableIt;
            this.btnFgColorTitleRow.Enabled = enableIt;
            // The title background controls need both the title row and background colors turned
            // on. This matches the rule in enableBackgroundColorControls.
            this.lbBgColorTitleRow.Enabled = enableIt && this.cbShowBackground.Checked;
            this.btnBgColorTitleRow.Enabled = enableIt && this.cbShowBackground.Checked;
        }

        /// <summary>
        /// Enable or disable background color controls when the background option changes.
        /// </summary>
        private void cbShowBackground_CheckedChanged(object? sender, EventArgs e) {
            // This handler is wired in the designer, so it also fires while setTableStyleToForm
            // sets cbShowBackground during Load.
            this.enableBackgroundColorControls(this.cbShowBackground.Checked, this.cbShowHeaderRow.Checked, this.cbShowTitleRow.Checked);
        }

        /// <summary>
        /// Enable or disable the background color controls.
        /// </summary>
        private void enableBackgroundColorControls(bool isBgEnabled, bool isHeaderRowEnabled, bool isTitleRowEnabled) {
            this.lbBgColorDataRows.Enabled = isBgEnabled;
            // The non-short-circuit & gives the same result as && on bools. Header and title
            // background controls are enabled only when both options are on; data, notes and
            // totals need only the background option.
            this.lbBgColorHeaderRow.Enabled = isBgEnabled & isHeaderRowEnabled;
            this.lbBgColorTitleRow.Enabled = isBgEnabled & isTitleRowEnabled;
            this.lbBgColorNotes.Enabled = isBgEnabled;
            this.lbBgColorTotalsRow.Enabled = isBgEnabled;
            this.btnBgColorDataRows.Enabled = isBgEnabled;
            this.btnBgColorHeaderRow.Enabled = isBgEnabled & isHeaderRowEnabled;
            this.btnBgColorTitleRow.Enabled = isBgEnabled & isTitleRowEnabled;
            this.btnBgColorNotes.Enabled = isBgEnabled;
            this.btnBgColorTotalsRow.Enabled = isBgEnabled;
        }

        /// <summary>
        /// Enable or disable the header row controls.
        /// </summary>
        private void enableHeaderRowControls(bool enableIt) {
            this.lbFontSizeHeaderRow.Enabled = enableIt;
            this.nmFontSizeHeaderRow.Enabled = enableIt;
            this.lbFgColorHeaderRow.Enabled = enableIt;
            this.btnFgColorHeaderRow.Enabled = enableIt;
            // The header background controls follow the same two-option rule as the title row
            // controls.
            this.lbBgColorHeaderRow.Enabled = enableIt && this.cbShowBackground.Checked;
            this.btnBgColorHeaderRow.Enabled = enableIt && this.cbShowBackground.Checked;
        }

        /// <summary>
        /// Enable or disable border controls when the border option changes.
        /// </summary>
        private void cbShowBorder_CheckedChanged(object? sender, EventArgs e) {
            this.enableTableBorderControls(this.cbShowBorder.Checked);
        }

        /// <summary>
        /// Enable or disable the table border controls.
        /// </summary>
        private void enableTableBorderControls(bool enableIt) {
            // The label and control are enabled together. The border color and width can still be
            // read from disabled controls, and getTableStyleFromForm saves them either way.
            this.lbBorderColor.Enabled = enableIt;
            this.btnBorderColor.Enabled = enableIt;
            this.lbBorderWidth.Enabled = enableIt;
            this.cbBorderWidth.Enabled = enableIt;
        }

        /// <summary>
        /// The designer wires all NumericUpDown controls to these four handlers, which pass each
        /// event to the shared CvxNumericUpDownTools handlers.
        /// </summary>
        private void nmGeneric_KeyDown(object? sender, KeyEventArgs e) {
            CvxNumericUpDownTools.nmGeneric_KeyDown(sender, e);
        }

        private void nmGeneric_KeyUp(object? sender, KeyEventArgs e) {
            CvxNumericUpDownTools.nmGeneric_KeyUp(sender, e);
        }

        private void nmGeneric_Click(object? sender, EventArgs e) {
            CvxNumericUpDownTools.nmGeneric_Click(sender, e);
        }

        private void nmGeneric_Enter(object? sender, EventArgs e) {
            CvxNumericUpDownTools.nmGeneric_Enter(sender, e);
        }
    }
}
