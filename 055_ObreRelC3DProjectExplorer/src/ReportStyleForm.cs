/*
 * Provides the dialog in which a report style is edited. The constructor takes a cloned working
 * copy of the incoming ReportStyle and a second clone kept as the starting snapshot, stores the
 * caller's options, and only then builds the controls with InitializeComponent. localizeUI sets
 * the tab, button, label and file-dialog text from Localizer resources, and loads the option combo
 * boxes from enum-to-text dictionaries built with NetApi.GetEnumAsDictionary and CvxLocalize. It
 * reads and writes controls throughout, so it can only run after InitializeComponent has created
 * them, and it ends by passing the unit selected in cbxPageUnits to _localizeUnitRelatedControls.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using DG = Autodesk.AutoCAD.DatabaseServices;
using ED = Autodesk.AutoCAD.EditorInput;
using GEOM = Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using ObreRel.C3D.ProjectExplorer;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ReportStyleForm : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts the option tab pages whose captions and tooltips localizeUI sets; InitialTabToOpen
        /// holds the name of a page supplied by the caller.
        /// </summary>
        private TabControl tCtrlReportOptions;
        private TabPage tPageFontOptions;
        private Button btnOK;
        private Button btnCancel;
        private Button btnHelp;
        private ImageList imageList16;
        private Button btnResetReportStyle;
        /// <summary>
        /// Report-style open and save dialogs; localizeUI gives openFileDialog1 and saveFileDialog1
        /// the same filter resource and the default extension xmpr.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Kept apart from openFileDialog1 so the logo picker has its own title and image filter
        /// instead of the report-style filter.
        /// </summary>
        private OpenFileDialog openImageFileDialog;
        private ContextMenuStrip myDataGridViewsMenu;
        private TabPage tPageTableOptions;
        private ToolTip ttOptions;
        private ToolStrip toolStrip1;
        private ToolStripButton btnNewReportStyle;
        private ToolStripButton btnOpenReportStyle;
        private ToolStripButton btnSaveReportStyle;
        private ToolStripSeparator toolStripSeparator1;
        private TabPage tPageReportHeader;
        private GroupBox gbReportHeader;
        private ComboBox cbLogoAlignment;
        private PictureBox pbLogo;
        private CheckBox cbReportHeader;
        private CheckBox cbShowReportLogo;
        private Button btnChooseLogo;
        private Label lbLogoAlignment;
        private TabPage tPage_PageOptions;
        private GroupBox gbPageLayoutOptions;
        private Label lbPaperSize;
        private Label lbPageUnits;
        private ComboBox cbxPaperSize;
        private ComboBox cbxPageUnits;
        private ComboBox cbxOrientation;
        private Label lbOrientation;
        private GroupBox gbPageMargins;
        private NumericUpDown nmPageMarginRight;
        private Label lbPageMarginRight;
        private Label lbPageMarginBottom;
        private NumericUpDown nmPageMarginLeft;
        private Label lbPageMarginLeft;
        private NumericUpDown nmPageMarginTop;
        private NumericUpDown nmPageMarginBottom;
        private Label lbPageMarginTop;
        private GroupBox gbPageOptions;
        private Label lbPageFooterAlignment;
        private CheckBox cbPageFooter;
        private ComboBox cbPageFooterAlignment;
        private ComboBox cbPageFooterText;
        private ComboBox cbPageHeaderAlignment;
        private Label lbPageHeaderAlignment;
        private ComboBox cbPageHeaderText;
        private CheckBox cbPageHeader;
        private TabPage tPageReportFooter;
        private GroupBox gbReportFooter;
        private DataGridView dgReportFooter;
        private CheckBox cbReportFooter;
        private GroupBox gbTableBodyOptions;
        private GroupBox gbTableCellMargins;
        private NumericUpDown nmCellMarginRight;
        private Label lbCellMarginRight;
        private Label lbCellMarginBottom;
        private NumericUpDown nmCellMarginLeft;
        private Label lbCellMarginLeft;
        private NumericUpDown nmCellMarginTop;
        private NumericUpDown nmCellMarginBottom;
        private Label lbCellMarginTop;
        private ComboBox cbCellVerticalAlignment;
        private Label lbCellVerticalAlignment;
        private GroupBox gbDataRowFont;
        private ComboBox cbxPreferredFontDataRows;
        private Label lbFontPreviewDataRows;
        private Label lbFontSizeDataRows;
        private NumericUpDown nmFontSizeDataRows;
        private Label lbFontFaceDataRows;
        private Button btnTableBorderColor;
        private Label lbBorderColor;
        private ComboBox cbBorderWidth;
        private Label lbBorderWidth;
        private CheckBox cbTableBorderIsShown;
        private CheckBox cbTableHeaderRowIsBold;
        private CheckBox cbTableHeaderRowIsRepeated;
        private CheckBox cbTableBackgroundIsShown;
        private Label lbMaxRows;
        private NumericUpDown nmMaxRows;
        private CheckBox cbForceUpperCaseDataRows;
        private TableLayoutPanel tlpReportHeader;
        private DataGridView dgReportHeader;
        private TableLayoutPanel tlpReportFooter;
        private TableLayoutPanel tlpFontOptions;
        private GroupBox gbHeaderRowFont;
        private CheckBox cbForceUpperCaseHeaderRows;
        private ComboBox cbxPreferredFontHeaderRows;
        private Label lbFontPreviewHeaderRows;
        private Label lbFontSizeHeaderRows;
        private NumericUpDown nmFontSizeHeaderRows;
        private Label lbFontFaceHeaderRows;
        private CheckBox cbTableDataRowsAreBold;
        private TabPage tPageNotesOptions;
        private GroupBox gbNotesRowFont;
        private CheckBox cbForceUpperCaseNotesRow;
        private ComboBox cbxPreferredFontNotesRow;
        private CheckBox cbTableNotesRowIsBold;
        private Label lbFontPreviewNotesRow;
        private Label lbFontSizeNotesRow;
        private NumericUpDown nmFontSizeNotesRow;
        private Label lbFontFaceNotesRow;
        private Button btnTableFgColorNotesRow;
        private Label lbFgColorNotesRow;
        private Button btnTableBgColorNotesRow;
        private Label lbBgColorNotesRow;
        private Button btnTableFgColorHeaderRow;
        private Label lbFgColorHeaderRow;
        private Button btnTableBgColorHeaderRow;
        private Label lbBgColorHeaderRow;
        private Label lbFgColorEvenRows;
        private Label lbFgColorOddRows;
        private Button btnTableFgColorOddRows;
        private Button btnTableFgColorEvenRows;
        private Button btnTableBgColorEvenRows;
        private Button btnTableBgColorOddRows;
        private Label lbBgColorEvenRows;
        private Label lbBgColorOddRows;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cbNotesRowAlignment;
        private Label lbNotesRowAlignment;
        private CheckBox cbTableHeaderRowIsShown;
        private GroupBox gbTotalsRowFont;
        private Button btnTableFgColorTotalsRow;
        private Label lbFgColorTotalsRow;
        private Button btnTableBgColorTotalsRow;
        private Label lbBgColorTotalsRow;
        private CheckBox cbForceUpperCaseTotalsRow;
        private ComboBox cbxPreferredFontTotalsRow;
        private CheckBox cbTableTotalsRowIsBold;
        private Label lbFontPreviewTotalsRow;
        private Label lbFontSizeTotalsRow;
        private NumericUpDown nmFontSizeTotalsRow;
        private Label lbFontFaceTotalsRow;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox gbTitleRowOptions;
        private Button btnTitleRowFgColor;
        private Label lbTitleRowFgColor;
        private Button btnTitleRowBgColor;
        private Label lbTitleRowBgColor;
        private CheckBox cbTitleRowForceUpperCase;
        private ComboBox cbxTitleRowFont;
        private CheckBox cbTitleRowUseBold;
        private Label lbTitleRowFontPreview;
        private Label lbTitleRowFontSize;
        private NumericUpDown nmTitleRowFontSize;
        private Label lbTitleRowFont;
        private GroupBox gbFormattingOptions;
        /// <summary>
        /// Loaded in localizeUI with one item per CsvValueDelimiter value, keyed by that value's
        /// integer.
        /// </summary>
        private ComboBox cbCsvDelimiter;
        private Label lbCsvDelimiter;
        private CheckBox cbTitleRowIsShown;
        private ComboBox cbTitleRowAlignment;
        private Label lbTitleRowAlignment;
        private NumericUpDown nmLogoWidthInCm;
        private Label lbLogoWidthInCm;
        private GroupBox groupBox1;
        private Label lbJsonEncodingType;
        /// <summary>
        /// Loaded in localizeUI with one item per CvxJsonEncodingType value, keyed by that value's
        /// integer.
        /// </summary>
        private ComboBox cbJsonEncodingType;

        /// <summary>
        /// Name of the tab page the caller wants shown first; the constructor only stores it and
        /// selects no page itself.
        /// </summary>
        internal string InitialTabToOpen { get; set; }
        /// <summary>
        /// Path of the report style file the caller passes in as incomingReportStyleFile.
        /// </summary>
        internal string reportStyleFile = string.Empty;
        /// <summary>
        /// Last-used report style path, taken from lastUsedReportStylePath in the constructor.
        /// </summary>
        internal string savedReportStylePath = string.Empty;
        /// <summary>
        /// Working copy edited by the form; the constructor replaces this initializer's new
        /// instance with a clone of the incoming style, so this field never refers to the caller's
        /// object itself.
        /// </summary>
        internal ReportStyle reportStyle = new ReportStyle();
        /// <summary>
        /// Snapshot of the style as it stood when the form opened; the constructor replaces this
        /// new instance with a clone taken before any control exists to change reportStyle.
        /// </summary>
        ReportStyle initialStyle = new ReportStyle();
        /// <summary>
        /// Field initializers run before the constructor body, so this localized lookup is made and
        /// then overwritten by strNameForNewStyle whenever the constructor below runs.
        /// </summary>
        string defaultStyleName = Localizer.GetString("UIStyle_DefaultFileName_ReportStyle");
        /// <summary>
        /// Set from saveReminderRequired in the constructor; false until then.
        /// </summary>
        private bool promptToSaveStyle = false;
        /// <summary>
        /// Report variable names fetched as strings from CvxDataGridTools when the form object is
        /// created, before the constructor body runs.
        /// </summary>
        private string[] myStandardVariables = CvxDataGridTools.GetReportVariablesEnumAsStrings();
        /// <summary>
        /// DarkGray only until the constructor assigns incomingClrGrayedOut.
        /// </summary>
        private Color clrGrayedOut = Color.DarkGray;
        /// <summary>
        /// Replaced by incomingShowCategoryLabels in the constructor.
        /// </summary>
        private bool showCategoryLabels = true;

        /// <summary>
        /// Stores the caller's settings before calling InitializeComponent; nothing in this body
        /// touches a control, so it does not depend on the controls existing yet.
        /// </summary>
        internal ReportStyleForm(ReportStyle incomingReportStyle,
            string incomingTabPageName, Color incomingClrGrayedOut,
            bool incomingShowCategoryLabels, string incomingReportStyleFile,
            bool saveReminderRequired, string lastUsedReportStylePath,
            string strNameForNewStyle)
        {
            // Clone gives the form an instance distinct from incomingReportStyle, so assignments
            // to reportStyle's own fields go to that instance rather than to the caller's
            // reference.
            reportStyle = incomingReportStyle.Clone();
            // Cloned from reportStyle rather than from the incoming style, yet a separate
            // top-level instance, so later edits through reportStyle leave this snapshot's own
            // fields as they were at construction.
            this.initialStyle = reportStyle.Clone();
            this.promptToSaveStyle = saveReminderRequired;
            this.InitialTabToOpen = incomingTabPageName;
            this.clrGrayedOut = incomingClrGrayedOut;
            this.showCategoryLabels = incomingShowCategoryLabels;
            this.reportStyleFile = incomingReportStyleFile;
            this.savedReportStylePath = lastUsedReportStylePath;
            this.defaultStyleName = strNameForNewStyle;

            // Creates the controls; localizeUI and any other code that uses them cannot run before
            // this call without finding null fields.
            InitializeComponent();
        }

        /// <summary>
        /// Each combo box list below is built the same way: enumerate an enum with
        /// NetApi.GetEnumAsDictionary, keep its integer keys, replace each display string with
        /// CvxLocalize text for the key cast back to the enum, then hand the dictionary to
        /// CvxUtilities.ApplyIntegerDictionaryToCombobox. For example, if an enum had values 0 and
        /// 1, the dictionary would hold keys 0 and 1 with their localized names, and the combo box
        /// would be filled from those two pairs.
        /// </summary>
        private void localizeUI()
        {
            // Built once and passed as the same instance to five combo boxes below: title row,
            // notes row, page header, logo and page footer alignment.
            Dictionary<int, string> alignmentDict = new Dictionary<int, string>();

            // new HorizontalAlignment() is the enum's zero value; the loop casts every key back to
            // HorizontalAlignment to get its text.
            foreach (KeyValuePair<int, string> item
                in NetApi.GetEnumAsDictionary(new HorizontalAlignment()))
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so each integer key
                // from the enumeration must occur once.
                alignmentDict.Add(item.Key, 
                    CvxLocalize.HorizontalAlignmentEnumToText((HorizontalAlignment)item.Key));
            }

            // Chained assignment gives each tab page the same string for its caption and its
            // tooltip.
            tPage_PageOptions.Text = tPage_PageOptions.ToolTipText =
                Localizer.GetString("RSUI_Page_Options");
            tPageFontOptions.Text = tPageFontOptions.ToolTipText =
                Localizer.GetString("RSUI_HeaderAndDataRowOptions");
            tPageTableOptions.Text = tPageTableOptions.ToolTipText =
                Localizer.GetString("RSUI_TableAndTitleRowOptions");
            tPageNotesOptions.Text = tPageNotesOptions.ToolTipText =
                Localizer.GetString("RSUI_Notes_Totals_Row_Options");
            tPageReportHeader.Text = tPageReportHeader.ToolTipText =
                Localizer.GetString("RSUI_Report_Header");
            tPageReportFooter.Text = tPageReportFooter.ToolTipText =
                Localizer.GetString("RSUI_Report_Footer");

            // Toolbar captions; the tooltips for the new, open and save buttons use separate
            // resource strings set just below, while the restore-defaults button gets a caption
            // only.
            btnNewReportStyle.Text =
                Localizer.GetString("RSUI_New");
            btnOpenReportStyle.Text =
                Localizer.GetString("RSUI_Open");
            btnSaveReportStyle.Text =
                Localizer.GetString("RSUI_Save");
            btnResetReportStyle.Text =
                Localizer.GetString("RSUI_Restore_Defaults");

            btnNewReportStyle.ToolTipText =
                Localizer.GetString("RSUI_New_Report_Style");
            btnOpenReportStyle.ToolTipText =
                Localizer.GetString("RSUI_Open_Report_Style");
            btnSaveReportStyle.ToolTipText =
                Localizer.GetString("RSUI_Save_Report_Style");

            btnOK.Text =
                Localizer.GetString("OUI_OK");
            btnHelp.Text =
                Localizer.GetString("OUI_Help");
            btnCancel.Text =
                Localizer.GetString("OUI_Cancel");

            // Filter comes from a resource string and must follow the FileDialog form of
            // description|pattern pairs; a malformed filter makes this assignment throw
            // ArgumentException.
            openImageFileDialog.Title =
                Localizer.GetString("RSUI_Choose_Report_Logo");
            openImageFileDialog.Filter =
                Localizer.GetString("RSUI_Image_Files");

            // The title is passed through CvxUtilities.SetWindowsFormTitle before use, as is the
            // save dialog's title below.
            openFileDialog1.Title =
                CvxUtilities.SetWindowsFormTitle(
                    Localizer.GetString("UICaption_OpenReportStyle"));
            // DefaultExt is given without a leading dot; both report-style dialogs use the same
            // extension and the same filter resource, so files saved here match the open dialog's
            // filter.
            openFileDialog1.DefaultExt = "xmpr";
            openFileDialog1.Filter =
                Localizer.GetString("RSUI_Report_Style_Types");

            saveFileDialog1.Title =
                CvxUtilities.SetWindowsFormTitle(
                    Localizer.GetString("UICaption_SaveReportStyleAs"));
            saveFileDialog1.DefaultExt = "xmpr";
            saveFileDialog1.Filter =
                Localizer.GetString("RSUI_Report_Style_Types");

            // File Formatting Options:
            gbFormattingOptions.Text =
                Localizer.GetString("RSUI_FileFormattingOptions");
            gbDataRowFont.Text =
                Localizer.GetString("RSUI_DataRowOptions");
            gbHeaderRowFont.Text =
                Localizer.GetString("RSUI_HeaderRowOptions");

            // The colon is appended in code rather than taken from the resource string, here and
            // for the JSON label.
            lbCsvDelimiter.Text =
                Localizer.GetString("RSUI_Field_Delimiter_Csv") + ":";
            lbJsonEncodingType.Text =
                Localizer.GetString("RSUI_JsonEncodingType") + ":";

            // Keys stay the integer values of CsvValueDelimiter while only the display text is
            // localized.
            Dictionary<int, string> csvValueDelimiters = new Dictionary<int, string>();

            foreach (KeyValuePair<int, string> item in NetApi.GetEnumAsDictionary(
                CsvValueDelimiter.CommaDelimited))
            {
                csvValueDelimiters.Add(item.Key,
                    CvxLocalize.ValueDelimiterEnumToText((CsvValueDelimiter)item.Key));
            }

            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbCsvDelimiter, csvValueDelimiters);

            // Same pattern as the delimiter list, over CvxJsonEncodingType.
            Dictionary<int, string> jsonEncodingTypes = new Dictionary<int, string>();

            foreach (KeyValuePair<int, string> item in NetApi.GetEnumAsDictionary(
                CvxJsonEncodingType.Default))
            {
                jsonEncodingTypes.Add(item.Key,
                    CvxLocalize.JsonEncodingTypeEnumToText((CvxJsonEncodingType)item.Key));
            }

            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbJsonEncodingType, jsonEncodingTypes);

            // Header-row and data-row groups reuse the same three resource keys for their preview,
            // size and font-face labels, as do the notes, totals and title rows further down.
            lbFontPreviewHeaderRows.Text =
                Localizer.GetString("RSUI_Font_Preview");
            lbFontSizeHeaderRows.Text =
                Localizer.GetString("RSUI_Size_pt");
            lbFontFaceHeaderRows.Text =
                Localizer.GetString("RSUI_Preferred_Font");

            lbFontPreviewDataRows.Text =
                Localizer.GetString("RSUI_Font_Preview");
            lbFontSizeDataRows.Text =
                Localizer.GetString("RSUI_Size_pt");
            lbFontFaceDataRows.Text =
                Localizer.GetString("RSUI_Preferred_Font");

            gbPageLayoutOptions.Text =
                Localizer.GetString("RSUI_Page_Layout_Options");
            gbPageOptions.Text =
                Localizer.GetString("RSUI_Page_Header_and_Footer_Options");
            gbPageMargins.Text =
                Localizer.GetString("RSUI_Page_Margins");

            lbOrientation.Text =
                Localizer.GetString("RSUI_Orientation");
            lbPaperSize.Text =
                Localizer.GetString("RSUI_Page_Size");
            lbPageUnits.Text =
                Localizer.GetString("RSUI_Layout_Units");

            // Orientation list uses the PageOrientation enum, with text from
            // CvxLocalize.PageOrientationEnumToText.
            Dictionary<int, string> orientationDict = new Dictionary<int, string>();

            foreach (KeyValuePair<int, string> item
                in NetApi.GetEnumAsDictionary(
                    PageOrientation.Portrait))
            {
                orientationDict.Add(item.Key,
                    CvxLocalize.PageOrientationEnumToText((PageOrientation)item.Key));
            }

            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbxOrientation,
                orientationDict);


            // cbxPageUnits is loaded here, before the final call in this method reads its
            // SelectedIndex.
            Dictionary<int, string> pageUnitDict = new Dictionary<int, string>();

            foreach (KeyValuePair<int, string> item
                in NetApi.GetEnumAsDictionary(
                    PageUnit.Cm))
            {
                pageUnitDict.Add(item.Key,
                    CvxLocalize.PageUnitsEnumToText((PageUnit)item.Key));
            }

            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbxPageUnits,
                pageUnitDict);

            // Page header and footer alignment labels share the RSUI_Alignment resource.
            cbPageFooter.Text =
                Localizer.GetString("RSUI_Add_Page_Footer");
            cbPageHeader.Text =
                Localizer.GetString("RSUI_Add_Page_Header");
            lbPageFooterAlignment.Text =
                Localizer.GetString("RSUI_Alignment");
            lbPageHeaderAlignment.Text =
                Localizer.GetString("RSUI_Alignment");

            lbPageMarginTop.Text =
                Localizer.GetString("RSUI_Top");
            lbPageMarginBottom.Text =
                Localizer.GetString("RSUI_Bottom");
            lbPageMarginLeft.Text =
                Localizer.GetString("RSUI_Left");
            lbPageMarginRight.Text =
                Localizer.GetString("RSUI_Right");

            gbTableBodyOptions.Text =
                Localizer.GetString("RSUI_Table_Body_Options");
            gbTableCellMargins.Text =
                Localizer.GetString("RSUI_Cell_Margins");

            // Odd and even banded rows each have their own font and background color label.
            lbFgColorOddRows.Text =
                Localizer.GetString("RSUI_Odd_Banded_Row_Font_Color");
            lbBgColorOddRows.Text =
                Localizer.GetString("RSUI_Odd_Banded_Row_Background_Color");
            lbFgColorEvenRows.Text =
                Localizer.GetString("RSUI_Even_Banded_Row_Font_Color");
            lbBgColorEvenRows.Text =
                Localizer.GetString("RSUI_Even_Banded_Row_Background_Color");

            cbTableBorderIsShown.Text =
                Localizer.GetString("RSUI_Use_Cell_Borders");
            cbTableBackgroundIsShown.Text =
                Localizer.GetString("RSUI_Use_Background_Colors");
            lbBorderColor.Text =
                Localizer.GetString("RSUI_Border_Color");
            lbBorderWidth.Text =
                Localizer.GetString("RSUI_Border_Width");
            lbCellVerticalAlignment.Text =
                Localizer.GetString("RSUI_Cell_Vertical_Alignment");
            lbMaxRows.Text =
                Localizer.GetString("RSUI_Start_new_table_after_nth_data_row");
            cbTableHeaderRowIsShown.Text =
                Localizer.GetString("RSUI_Include_Header_Rows");
            cbTableHeaderRowIsRepeated.Text =
                Localizer.GetString("RSUI_Repeat_Header_Rows_on_every_page");
            cbTableHeaderRowIsBold.Text =
                Localizer.GetString("RSUI_Use_Bold_Font_in_Header_Rows");
            cbTableDataRowsAreBold.Text =
                Localizer.GetString("RSUI_Use_Bold_Font_in_Data_Rows");
            cbForceUpperCaseHeaderRows.Text =
                Localizer.GetString("RSUI_ForceUpperCaseInHeaderRows");
            cbForceUpperCaseDataRows.Text =
                Localizer.GetString("RSUI_ForceUpperCaseInDataRows");
            lbFgColorHeaderRow.Text =
                Localizer.GetString("RSUI_Header_Row_Font_Color");
            lbBgColorHeaderRow.Text =
                Localizer.GetString("RSUI_Header_Row_Background_Color");

            // Cell margin labels reuse the Top, Bottom, Left and Right resources already used for
            // the page margins.
            lbCellMarginBottom.Text =
                Localizer.GetString("RSUI_Bottom");
            lbCellMarginLeft.Text =
                Localizer.GetString("RSUI_Left");
            lbCellMarginRight.Text =
                Localizer.GetString("RSUI_Right");
            lbCellMarginTop.Text =
                Localizer.GetString("RSUI_Top");

            // Border width list uses the TableBorderWidth enum, each key converted back to
            // TableBorderWidth for its text.
            Dictionary<int, string> borderWidthDict = new Dictionary<int, string>();

            foreach (KeyValuePair<int, string> item
                in NetApi.GetEnumAsDictionary(
                    TableBorderWidth.QuarterPoint))
            {
                borderWidthDict.Add(item.Key,
                    CvxLocalize.BorderWidthEnumToText((TableBorderWidth)item.Key));
            }

            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbBorderWidth,
                borderWidthDict);

            // Vertical alignment list uses VerticalAlignment, filling cbCellVerticalAlignment for
            // table cells.
            Dictionary<int, string> vertAlignmentDict = new Dictionary<int, string>();

            foreach (KeyValuePair<int, string> item
                in NetApi.GetEnumAsDictionary(
                    VerticalAlignment.Top))
            {
                vertAlignmentDict.Add(item.Key,
                    CvxLocalize.VerticalAlignmentEnumToText((VerticalAlignment)item.Key));
            }

            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbCellVerticalAlignment,
                vertAlignmentDict);

            //Title Row Options
            gbTitleRowOptions.Text =
                Localizer.GetString("RSUI_TitleRowOptions");
            cbTitleRowIsShown.Text =
                Localizer.GetString("RSUI_AddTitleRow");
            lbTitleRowFont.Text =
                Localizer.GetString("RSUI_Preferred_Font");
            lbTitleRowFontSize.Text =
                Localizer.GetString("RSUI_Size_pt");
            cbTitleRowUseBold.Text =
                Localizer.GetString("RSUI_UseBoldFontInTitleRow");
            cbTitleRowForceUpperCase.Text =
                Localizer.GetString("RSUI_ForceUpperCaseInTitleRow");
            lbTitleRowFgColor.Text =
                Localizer.GetString("RSUI_TitleRowFontColor");
            lbTitleRowBgColor.Text =
                Localizer.GetString("RSUI_TitleRowBackgroundColor");
            lbTitleRowAlignment.Text =
                Localizer.GetString("RSUI_TitleRowAlignment");

            // Same alignmentDict instance that also feeds the notes, page header, logo and page
            // footer alignment combo boxes.
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbTitleRowAlignment,
                alignmentDict);

            // Notes Row Options
            gbNotesRowFont.Text =
                Localizer.GetString("RSUI_Notes_Row_Options");
            lbFontPreviewNotesRow.Text =
                Localizer.GetString("RSUI_Font_Preview");
            lbFontSizeNotesRow.Text =
                Localizer.GetString("RSUI_Size_pt");
            lbFontFaceNotesRow.Text =
                Localizer.GetString("RSUI_Preferred_Font");
            cbForceUpperCaseNotesRow.Text =
                Localizer.GetString("RSUI_ForceUpperCaseNotes");
            cbTableNotesRowIsBold.Text =
                Localizer.GetString("RSUI_UseBoldFontInNotesRow");
            lbBgColorNotesRow.Text =
                Localizer.GetString("RSUI_NotesRowBackgroundColor");
            lbFgColorNotesRow.Text =
                Localizer.GetString("RSUI_NotesRowFontColor");
            lbNotesRowAlignment.Text =
                Localizer.GetString("RSUI_NotesAlignment");

            // Notes row alignment uses the shared horizontal alignment dictionary.
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbNotesRowAlignment,
                alignmentDict);

            //TotalsRow
            gbTotalsRowFont.Text =
                Localizer.GetString("RSUI_TotalsRow_Options");
            lbFontPreviewTotalsRow.Text =
                Localizer.GetString("RSUI_Font_Preview");
            lbFontSizeTotalsRow.Text =
                Localizer.GetString("RSUI_Size_pt");
            lbFontFaceTotalsRow.Text =
                Localizer.GetString("RSUI_Preferred_Font");
            cbForceUpperCaseTotalsRow.Text =
                Localizer.GetString("RSUI_ForceUpperCaseTotalsRow");
            cbTableTotalsRowIsBold.Text =
                Localizer.GetString("RSUI_UseBoldFontInTotalsRow");
            lbBgColorTotalsRow.Text =
                Localizer.GetString("RSUI_TotalsRowBackgroundColor");
            lbFgColorTotalsRow.Text =
                Localizer.GetString("RSUI_TotalsRowFontColor");

            //Report Header Options
            gbReportHeader.Text =
                Localizer.GetString("RSUI_Report_Header_Options");
            cbReportHeader.Text =
                Localizer.GetString("RSUI_Add_Field_Table_to_Report_Header");

            // cbPageHeaderAlignment is filled here, among the report header captions, from the
            // shared alignment dictionary.
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbPageHeaderAlignment,
                alignmentDict);

            cbShowReportLogo.Text =
                Localizer.GetString("RSUI_Add_Image_to_Report_Header");
            lbLogoAlignment.Text =
                Localizer.GetString("RSUI_Image_Alignment");
            btnChooseLogo.Text =
                Localizer.GetString("RSUI_Browse");
            lbLogoWidthInCm.Text =
                Localizer.GetString("RSUI_Image_Width");

            // Logo alignment list uses the shared horizontal alignment dictionary too.
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbLogoAlignment,
                alignmentDict);
            
            //Report Footer Options
            gbReportFooter.Text =
                Localizer.GetString("RSUI_Report_Footer_Options");
            cbReportFooter.Text =
                Localizer.GetString("RSUI_Add_Field_Table_to_Report_Footer");

            // cbPageFooterAlignment is filled here, among the report footer captions, from the
            // same dictionary.
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbPageFooterAlignment,
                alignmentDict);

            // The cast treats the selected index as a PageUnit value, so it matches only while the
            // combo box items sit in the same order as the enum's integer values starting at 0;
            // with no item selected, SelectedIndex is -1 and the cast yields a PageUnit of -1.
            _localizeUnitRelatedControls((PageUnit)cbxPageUnits.SelectedIndex);
        }
    }
}
