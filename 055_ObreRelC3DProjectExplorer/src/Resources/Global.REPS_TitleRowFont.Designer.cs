namespace ObreRel.C3D.ProjectExplorer.Resources {
    internal partial class Global {

        internal static string REPS_TitleRowFont {
            get {
                return ResourceManager.GetString("REPS_TitleRowFont", resourceCulture);
            }
        }
        
        /// <summary>
        ///X-Fields
        /// </summary>
        internal static string REPS_X_Fields {
            get {
                return ResourceManager.GetString("REPS_X_Fields", resourceCulture);
            }
        }
        
        /// <summary>
        ///Default layout
        /// </summary>
        internal static string REUI_Reset_Layout {
            get {
                return ResourceManager.GetString("REUI_Reset_Layout", resourceCulture);
            }
        }
        
        /// <summary>
        ///This will restore following values to default.
        /// </summary>
        internal static string REUI_Reset_message_A {
            get {
                return ResourceManager.GetString("REUI_Reset_message_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///[OK] will change values in current layout to default.
        ///[CANCEL] will restore default values from last time layout was saved.
        ///
        ///Please note that any modifications done in related Table Style and Report Style or addition of custom fields in Object Sets will be retained during restore.
        /// </summary>
        internal static string REUI_Reset_message_B {
            get {
                return ResourceManager.GetString("REUI_Reset_message_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///Default preferences
        /// </summary>
        internal static string REUI_Reset_Preferences {
            get {
                return ResourceManager.GetString("REUI_Reset_Preferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///Layout
        /// </summary>
        internal static string REUI_User_Interface_Layout {
            get {
                return ResourceManager.GetString("REUI_User_Interface_Layout", resourceCulture);
            }
        }
        
        /// <summary>
        ///Preferences
        /// </summary>
        internal static string REUI_User_Interface_Preferences {
            get {
                return ResourceManager.GetString("REUI_User_Interface_Preferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///Add table or listing of fields to report footer
        /// </summary>
        internal static string RSUI_Add_Field_Table_to_Report_Footer {
            get {
                return ResourceManager.GetString("RSUI_Add_Field_Table_to_Report_Footer", resourceCulture);
            }
        }
        
        /// <summary>
        ///Add table or listing of fields to report header
        /// </summary>
        internal static string RSUI_Add_Field_Table_to_Report_Header {
            get {
                return ResourceManager.GetString("RSUI_Add_Field_Table_to_Report_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///Add image to report header
        /// </summary>
        internal static string RSUI_Add_Image_to_Report_Header {
            get {
                return ResourceManager.GetString("RSUI_Add_Image_to_Report_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///Add page footer
        /// </summary>
        internal static string RSUI_Add_Page_Footer {
            get {
                return ResourceManager.GetString("RSUI_Add_Page_Footer", resourceCulture);
            }
        }
        
        /// <summary>
        ///Add page header
        /// </summary>
        internal static string RSUI_Add_Page_Header {
            get {
                return ResourceManager.GetString("RSUI_Add_Page_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///Add title row to table
        /// </summary>
        internal static string RSUI_AddTitleRow {
            get {
                return ResourceManager.GetString("RSUI_AddTitleRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///Alignment
        /// </summary>
        internal static string RSUI_Alignment {
            get {
                return ResourceManager.GetString("RSUI_Alignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///Border color
        /// </summary>
        internal static string RSUI_Border_Color {
            get {
                return ResourceManager.GetString("RSUI_Border_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Border width
        /// </summary>
        internal static string RSUI_Border_Width {
            get {
                return ResourceManager.GetString("RSUI_Border_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///Bottom
        /// </summary>
        internal static string RSUI_Bottom {
            get {
                return ResourceManager.GetString("RSUI_Bottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///Browse...
        /// </summary>
        internal static string RSUI_Browse {
            get {
                return ResourceManager.GetString("RSUI_Browse", resourceCulture);
            }
        }
        
        /// <summary>
        ///Browse to Open Report Style
        /// </summary>
        internal static string RSUI_Browse_Open {
            get {
                return ResourceManager.GetString("RSUI_Browse_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///Cell margins
        /// </summary>
        internal static string RSUI_Cell_Margins {
            get {
                return ResourceManager.GetString("RSUI_Cell_Margins", resourceCulture);
            }
        }
        
        /// <summary>
        ///Cell margins
        ///(cm)
        /// </summary>
        internal static string RSUI_Cell_Margins_cm {
            get {
                return ResourceManager.GetString("RSUI_Cell_Margins_cm", resourceCulture);
            }
        }
        
        /// <summary>
        ///Cell margins
        ///(inches)
        /// </summary>
        internal static string RSUI_Cell_Margins_inches {
            get {
                return ResourceManager.GetString("RSUI_Cell_Margins_inches", resourceCulture);
            }
        }
        
        /// <summary>
        ///Cell vertical alignment
        /// </summary>
        internal static string RSUI_Cell_Vertical_Alignment {
            get {
                return ResourceManager.GetString("RSUI_Cell_Vertical_Alignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///Choose report logo
        /// </summary>
        internal static string RSUI_Choose_Report_Logo {
            get {
                return ResourceManager.GetString("RSUI_Choose_Report_Logo", resourceCulture);
            }
        }
        
        /// <summary>
        ///Cut
        /// </summary>
        internal static string RSUI_Cut {
            get {
                return ResourceManager.GetString("RSUI_Cut", resourceCulture);
            }
        }
        
        /// <summary>
        ///Data row options
        /// </summary>
        internal static string RSUI_DataRowOptions {
            get {
                return ResourceManager.GetString("RSUI_DataRowOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///Delete Row
        /// </summary>
        internal static string RSUI_Delete_Row {
            get {
                return ResourceManager.GetString("RSUI_Delete_Row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Background color (even banded data rows)
        /// </summary>
        internal static string RSUI_Even_Banded_Row_Background_Color {
            get {
                return ResourceManager.GetString("RSUI_Even_Banded_Row_Background_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text color (even banded data rows)
        /// </summary>
        internal static string RSUI_Even_Banded_Row_Font_Color {
            get {
                return ResourceManager.GetString("RSUI_Even_Banded_Row_Font_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Field delimiter
        /// </summary>
        internal static string RSUI_Field_Delimiter {
            get {
                return ResourceManager.GetString("RSUI_Field_Delimiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///CSV file format is not supported.        
        ///The file will be limited to Tab Delimited format.
        /// </summary>
        internal static string RSUI_Field_Delimiter_Csv {
            get {
                return ResourceManager.GetString("RSUI_Field_Delimiter_Csv", resourceCulture);
            }
        }
        
        /// <summary>
        ///Font options
        /// </summary>
        internal static string RSUI_Font_Options {
            get {
                return ResourceManager.GetString("RSUI_Font_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Font preview
        /// </summary>
        internal static string RSUI_Font_Preview {
            get {
                return ResourceManager.GetString("RSUI_Font_Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///ForceUpperCaseInDataRows
        /// </summary>
        internal static string RSUI_ForceUpperCaseInDataRows {
            get {
                return ResourceManager.GetString("RSUI_ForceUpperCaseInDataRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///ForceUpperCaseInHeaderRows
        /// </summary>
        internal static string RSUI_ForceUpperCaseInHeaderRows {
            get {
                return ResourceManager.GetString("RSUI_ForceUpperCaseInHeaderRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///ForceUpperCaseInTitleRow
        /// </summary>
        internal static string RSUI_ForceUpperCaseInTitleRow {
            get {
                return ResourceManager.GetString("RSUI_ForceUpperCaseInTitleRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///ForceUpperCaseNotes
        /// </summary>
        internal static string RSUI_ForceUpperCaseNotes {
            get {
                return ResourceManager.GetString("RSUI_ForceUpperCaseNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///ForceUpperCaseTotalsRow
        /// </summary>
        internal static string RSUI_ForceUpperCaseTotalsRow {
            get {
                return ResourceManager.GetString("RSUI_ForceUpperCaseTotalsRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///Background color (header rows)
        /// </summary>
        internal static string RSUI_Header_Row_Background_Color {
            get {
                return ResourceManager.GetString("RSUI_Header_Row_Background_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text color (header rows)
        /// </summary>
        internal static string RSUI_Header_Row_Font_Color {
            get {
                return ResourceManager.GetString("RSUI_Header_Row_Font_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Data rows and header row options
        /// </summary>
        internal static string RSUI_HeaderAndDataRowOptions {
            get {
                return ResourceManager.GetString("RSUI_HeaderAndDataRowOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///Header row options
        /// </summary>
        internal static string RSUI_HeaderRowOptions {
            get {
                return ResourceManager.GetString("RSUI_HeaderRowOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///Image Alignment
        /// </summary>
        internal static string RSUI_Image_Alignment {
            get {
                return ResourceManager.GetString("RSUI_Image_Alignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///Image files (*.bmp;*.png;*.jpeg;*.tiff)
        /// </summary>
        internal static string RSUI_Image_Files {
            get {
                return ResourceManager.GetString("RSUI_Image_Files", resourceCulture);
            }
        }
        
        /// <summary>
        ///Image width (0 for auto fit)
        /// </summary>
        internal static string RSUI_Image_Width {
            get {
                return ResourceManager.GetString("RSUI_Image_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///Image width (0 for auto fit)
        ///(cm)
        /// </summary>
        internal static string RSUI_Image_Width_cm {
            get {
                return ResourceManager.GetString("RSUI_Image_Width_cm", resourceCulture);
            }
        }
        
        /// <summary>
        ///Image width (0 for auto fit)
        ///(inches)
        /// </summary>
        internal static string RSUI_Image_Width_inches {
            get {
                return ResourceManager.GetString("RSUI_Image_Width_inches", resourceCulture);
            }
        }
        
        /// <summary>
        ///Include header rows
        /// </summary>
        internal static string RSUI_Include_Header_Rows {
            get {
                return ResourceManager.GetString("RSUI_Include_Header_Rows", resourceCulture);
            }
        }
        
        /// <summary>
        ///Insert Row
        /// </summary>
        internal static string RSUI_Insert_Row {
            get {
                return ResourceManager.GetString("RSUI_Insert_Row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Layout units
        /// </summary>
        internal static string RSUI_Layout_Units {
            get {
                return ResourceManager.GetString("RSUI_Layout_Units", resourceCulture);
            }
        }
        
        /// <summary>
        ///Left
        /// </summary>
        internal static string RSUI_Left {
            get {
                return ResourceManager.GetString("RSUI_Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///Move Down
        /// </summary>
        internal static string RSUI_Move_Down {
            get {
                return ResourceManager.GetString("RSUI_Move_Down", resourceCulture);
            }
        }
        
        /// <summary>
        ///Move Up
        /// </summary>
        internal static string RSUI_Move_Up {
            get {
                return ResourceManager.GetString("RSUI_Move_Up", resourceCulture);
            }
        }
        
        /// <summary>
        ///New
        /// </summary>
        internal static string RSUI_New {
            get {
                return ResourceManager.GetString("RSUI_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///New Report Style
        /// </summary>
        internal static string RSUI_New_Report_Style {
            get {
                return ResourceManager.GetString("RSUI_New_Report_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///Notes row options
        /// </summary>
        internal static string RSUI_Notes_Row_Options {
            get {
                return ResourceManager.GetString("RSUI_Notes_Row_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Notes/totals rows options
        /// </summary>
        internal static string RSUI_Notes_Totals_Row_Options {
            get {
                return ResourceManager.GetString("RSUI_Notes_Totals_Row_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Notes alignment
        /// </summary>
        internal static string RSUI_NotesAlignment {
            get {
                return ResourceManager.GetString("RSUI_NotesAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///Background color (notes row)
        /// </summary>
        internal static string RSUI_NotesRowBackgroundColor {
            get {
                return ResourceManager.GetString("RSUI_NotesRowBackgroundColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text color (notes row)
        /// </summary>
        internal static string RSUI_NotesRowFontColor {
            get {
                return ResourceManager.GetString("RSUI_NotesRowFontColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///Background color (odd banded data rows)
        /// </summary>
        internal static string RSUI_Odd_Banded_Row_Background_Color {
            get {
                return ResourceManager.GetString("RSUI_Odd_Banded_Row_Background_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text color (odd banded data rows)
        /// </summary>
        internal static string RSUI_Odd_Banded_Row_Font_Color {
            get {
                return ResourceManager.GetString("RSUI_Odd_Banded_Row_Font_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Open
        /// </summary>
        internal static string RSUI_Open {
            get {
                return ResourceManager.GetString("RSUI_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///Open Report Style
        /// </summary>
        internal static string RSUI_Open_Report_Style {
            get {
                return ResourceManager.GetString("RSUI_Open_Report_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///Orientation
        /// </summary>
        internal static string RSUI_Orientation {
            get {
                return ResourceManager.GetString("RSUI_Orientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///Page header and footer options
        /// </summary>
        internal static string RSUI_Page_Header_and_Footer_Options {
            get {
                return ResourceManager.GetString("RSUI_Page_Header_and_Footer_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Page layout options
        /// </summary>
        internal static string RSUI_Page_Layout_Options {
            get {
                return ResourceManager.GetString("RSUI_Page_Layout_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Page margins
        /// </summary>
        internal static string RSUI_Page_Margins {
            get {
                return ResourceManager.GetString("RSUI_Page_Margins", resourceCulture);
            }
        }
        
        /// <summary>
        ///Page margins
        ///(cm)
        /// </summary>
        internal static string RSUI_Page_Margins_cm {
            get {
                return ResourceManager.GetString("RSUI_Page_Margins_cm", resourceCulture);
            }
        }
        
        /// <summary>
        ///Page margins
        ///(inches)
        /// </summary>
        internal static string RSUI_Page_Margins_inches {
            get {
                return ResourceManager.GetString("RSUI_Page_Margins_inches", resourceCulture);
            }
        }
        
        /// <summary>
        ///Page options
        /// </summary>
        internal static string RSUI_Page_Options {
            get {
                return ResourceManager.GetString("RSUI_Page_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Page size
        /// </summary>
        internal static string RSUI_Page_Size {
            get {
                return ResourceManager.GetString("RSUI_Page_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///Paste
        /// </summary>
        internal static string RSUI_Paste {
            get {
                return ResourceManager.GetString("RSUI_Paste", resourceCulture);
            }
        }
        
        /// <summary>
        ///Preferred font
        /// </summary>
        internal static string RSUI_Preferred_Font {
            get {
                return ResourceManager.GetString("RSUI_Preferred_Font", resourceCulture);
            }
        }
        
        /// <summary>
        ///Repeat header rows on every page
        /// </summary>
        internal static string RSUI_Repeat_Header_Rows_on_every_page {
            get {
                return ResourceManager.GetString("RSUI_Repeat_Header_Rows_on_every_page", resourceCulture);
            }
        }
        
        /// <summary>
        ///Report footer
        /// </summary>
        internal static string RSUI_Report_Footer {
            get {
                return ResourceManager.GetString("RSUI_Report_Footer", resourceCulture);
            }
        }
        
        /// <summary>
        ///Report footer options
        /// </summary>
        internal static string RSUI_Report_Footer_Options {
            get {
                return ResourceManager.GetString("RSUI_Report_Footer_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Report header
        /// </summary>
        internal static string RSUI_Report_Header {
            get {
                return ResourceManager.GetString("RSUI_Report_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///Report header options
        /// </summary>
        internal static string RSUI_Report_Header_Options {
            get {
                return ResourceManager.GetString("RSUI_Report_Header_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Report style files (.srp)
        /// </summary>
        internal static string RSUI_Report_Style_Types {
            get {
                return ResourceManager.GetString("RSUI_Report_Style_Types", resourceCulture);
            }
        }
        
        /// <summary>
        ///Restore Defaults
        /// </summary>
        internal static string RSUI_Restore_Defaults {
            get {
                return ResourceManager.GetString("RSUI_Restore_Defaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///Right
        /// </summary>
        internal static string RSUI_Right {
            get {
                return ResourceManager.GetString("RSUI_Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///Save
        /// </summary>
        internal static string RSUI_Save {
            get {
                return ResourceManager.GetString("RSUI_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///Save Report Style As
        /// </summary>
        internal static string RSUI_Save_Report_Style {
            get {
                return ResourceManager.GetString("RSUI_Save_Report_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///Size(points)
        /// </summary>
        internal static string RSUI_Size_pt {
            get {
                return ResourceManager.GetString("RSUI_Size_pt", resourceCulture);
            }
        }
        
        /// <summary>
        ///Start new table after (0 for single large table on report)
        /// </summary>
        internal static string RSUI_Start_new_table_after_nth_data_row {
            get {
                return ResourceManager.GetString("RSUI_Start_new_table_after_nth_data_row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Table body options
        /// </summary>
        internal static string RSUI_Table_Body_Options {
            get {
                return ResourceManager.GetString("RSUI_Table_Body_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Table options
        /// </summary>
        internal static string RSUI_Table_Options {
            get {
                return ResourceManager.GetString("RSUI_Table_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Table and title row options
        /// </summary>
        internal static string RSUI_TableAndTitleRowOptions {
            get {
                return ResourceManager.GetString("RSUI_TableAndTitleRowOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///Title row alignment
        /// </summary>
        internal static string RSUI_TitleRowAlignment {
            get {
                return ResourceManager.GetString("RSUI_TitleRowAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///Background color (title row)
        /// </summary>
        internal static string RSUI_TitleRowBackgroundColor {
            get {
                return ResourceManager.GetString("RSUI_TitleRowBackgroundColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text color (title row)
        /// </summary>
        internal static string RSUI_TitleRowFontColor {
            get {
                return ResourceManager.GetString("RSUI_TitleRowFontColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///Title row options
        /// </summary>
        internal static string RSUI_TitleRowOptions {
            get {
                return ResourceManager.GetString("RSUI_TitleRowOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///Top
        /// </summary>
        internal static string RSUI_Top {
            get {
                return ResourceManager.GetString("RSUI_Top", resourceCulture);
            }
        }
        
        /// <summary>
        ///Totals row options
        /// </summary>
        internal static string RSUI_TotalsRow_Options {
            get {
                return ResourceManager.GetString("RSUI_TotalsRow_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Background color (totals row)
        /// </summary>
        internal static string RSUI_TotalsRowBackgroundColor {
            get {
                return ResourceManager.GetString("RSUI_TotalsRowBackgroundColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text color (totals row)
        /// </summary>
        internal static string RSUI_TotalsRowFontColor {
            get {
                return ResourceManager.GetString("RSUI_TotalsRowFontColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///Use background colors
        /// </summary>
        internal static string RSUI_Use_Background_Colors {
            get {
                return ResourceManager.GetString("RSUI_Use_Background_Colors", resourceCulture);
            }
        }
        
        /// <summary>
        ///Use bold font in data rows
        /// </summary>
        internal static string RSUI_Use_Bold_Font_in_Data_Rows {
            get {
                return ResourceManager.GetString("RSUI_Use_Bold_Font_in_Data_Rows", resourceCulture);
            }
        }
        
        /// <summary>
        ///Use bold font in header rows
        /// </summary>
        internal static string RSUI_Use_Bold_Font_in_Header_Rows {
            get {
                return ResourceManager.GetString("RSUI_Use_Bold_Font_in_Header_Rows", resourceCulture);
            }
        }
        
        /// <summary>
        ///Use cell borders
        /// </summary>
        internal static string RSUI_Use_Cell_Borders {
            get {
                return ResourceManager.GetString("RSUI_Use_Cell_Borders", resourceCulture);
            }
        }
        
        /// <summary>
        ///UseBoldFontInNotesRow
        /// </summary>
        internal static string RSUI_UseBoldFontInNotesRow {
            get {
                return ResourceManager.GetString("RSUI_UseBoldFontInNotesRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///UseBoldFontInTitleRow
        /// </summary>
        internal static string RSUI_UseBoldFontInTitleRow {
            get {
                return ResourceManager.GetString("RSUI_UseBoldFontInTitleRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///UseBoldFontInTotalsRow
        /// </summary>
        internal static string RSUI_UseBoldFontInTotalsRow {
            get {
                return ResourceManager.GetString("RSUI_UseBoldFontInTotalsRow", resourceCulture);
            }
        }

        internal static string TABS_DefaultFont {
            get {
                return ResourceManager.GetString("TABS_DefaultFont", resourceCulture);
            }
        }
        
        /// <summary>
        ///Font (used for all rows)
        /// </summary>
        internal static string TABS_Summary_Font {
            get {
                return ResourceManager.GetString("TABS_Summary_Font", resourceCulture);
            }
        }
        
        /// <summary>
        ///Include header rows
        /// </summary>
        internal static string TABS_Summary_Include_Header_Row {
            get {
                return ResourceManager.GetString("TABS_Summary_Include_Header_Row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Include title row
        /// </summary>
        internal static string TABS_Summary_Include_Title_Row {
            get {
                return ResourceManager.GetString("TABS_Summary_Include_Title_Row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Show Background Colors
        /// </summary>
        internal static string TABS_Summary_Show_Background_Colors {
            get {
                return ResourceManager.GetString("TABS_Summary_Show_Background_Colors", resourceCulture);
            }
        }
        
        /// <summary>
        ///Show Border
        /// </summary>
        internal static string TABS_Summary_Show_Border {
            get {
                return ResourceManager.GetString("TABS_Summary_Show_Border", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text height for data rows
        /// </summary>
        internal static string TABS_Summary_Text_Height_for_Data_Rows {
            get {
                return ResourceManager.GetString("TABS_Summary_Text_Height_for_Data_Rows", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text height for header rows
        /// </summary>
        internal static string TABS_Summary_Text_Height_for_Header_Row {
            get {
                return ResourceManager.GetString("TABS_Summary_Text_Height_for_Header_Row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text height for notes rows
        /// </summary>
        internal static string TABS_Summary_Text_Height_for_Notes_Row {
            get {
                return ResourceManager.GetString("TABS_Summary_Text_Height_for_Notes_Row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text height for title row
        /// </summary>
        internal static string TABS_Summary_Text_Height_for_Title_Row {
            get {
                return ResourceManager.GetString("TABS_Summary_Text_Height_for_Title_Row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text height for totals rows
        /// </summary>
        internal static string TABS_Summary_Text_Height_for_Totals_Row {
            get {
                return ResourceManager.GetString("TABS_Summary_Text_Height_for_Totals_Row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Table Style Summary
        /// </summary>
        internal static string TABS_Table_Style_Summary {
            get {
                return ResourceManager.GetString("TABS_Table_Style_Summary", resourceCulture);
            }
        }
        
        /// <summary>
        ///Add header row
        /// </summary>
        internal static string TSUI_Add_Header_Row {
            get {
                return ResourceManager.GetString("TSUI_Add_Header_Row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Add title row
        /// </summary>
        internal static string TSUI_Add_Title_Row {
            get {
                return ResourceManager.GetString("TSUI_Add_Title_Row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Border color
        /// </summary>
        internal static string TSUI_Border_Color {
            get {
                return ResourceManager.GetString("TSUI_Border_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Border width
        /// </summary>
        internal static string TSUI_Border_Width {
            get {
                return ResourceManager.GetString("TSUI_Border_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///Cell vertical alignment
        /// </summary>
        internal static string TSUI_Cell_Vertical_Alignment {
            get {
                return ResourceManager.GetString("TSUI_Cell_Vertical_Alignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///Background color (data rows)
        /// </summary>
        internal static string TSUI_Data_Row_Background_Color {
            get {
                return ResourceManager.GetString("TSUI_Data_Row_Background_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Data row options
        /// </summary>
        internal static string TSUI_Data_Row_Options {
            get {
                return ResourceManager.GetString("TSUI_Data_Row_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text color (data rows)
        /// </summary>
        internal static string TSUI_Data_Row_Text_Color {
            get {
                return ResourceManager.GetString("TSUI_Data_Row_Text_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Font options
        /// </summary>
        internal static string TSUI_Font_Options {
            get {
                return ResourceManager.GetString("TSUI_Font_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Font preview
        /// </summary>
        internal static string TSUI_Font_Preview {
            get {
                return ResourceManager.GetString("TSUI_Font_Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///Font (for data rows)
        /// </summary>
        internal static string TSUI_FontForDataRows {
            get {
                return ResourceManager.GetString("TSUI_FontForDataRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///Font (header rows)
        /// </summary>
        internal static string TSUI_FontForHeaderRows {
            get {
                return ResourceManager.GetString("TSUI_FontForHeaderRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///Font (title row)
        /// </summary>
        internal static string TSUI_FontForTitleRows {
            get {
                return ResourceManager.GetString("TSUI_FontForTitleRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///ForceUpperCaseDataRows
        /// </summary>
        internal static string TSUI_ForceUpperCaseDataRows {
            get {
                return ResourceManager.GetString("TSUI_ForceUpperCaseDataRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///ForceUpperCaseHeaderRows
        /// </summary>
        internal static string TSUI_ForceUpperCaseHeaderRows {
            get {
                return ResourceManager.GetString("TSUI_ForceUpperCaseHeaderRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///ForceUpperCaseNotes
        /// </summary>
        internal static string TSUI_ForceUpperCaseNotes {
            get {
                return ResourceManager.GetString("TSUI_ForceUpperCaseNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///ForceUpperCaseTitleRows
        /// </summary>
        internal static string TSUI_ForceUpperCaseTitleRows {
            get {
                return ResourceManager.GetString("TSUI_ForceUpperCaseTitleRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///ForceUpperCaseTotalsRow
        /// </summary>
        internal static string TSUI_ForceUpperCaseTotalsRow {
            get {
                return ResourceManager.GetString("TSUI_ForceUpperCaseTotalsRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///Background color (header rows)
        /// </summary>
        internal static string TSUI_Header_Row_Background_Color {
            get {
                return ResourceManager.GetString("TSUI_Header_Row_Background_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Header row options
        /// </summary>
        internal static string TSUI_Header_Row_Options {
            get {
                return ResourceManager.GetString("TSUI_Header_Row_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text color (header rows)
        /// </summary>
        internal static string TSUI_Header_Row_Text_Color {
            get {
                return ResourceManager.GetString("TSUI_Header_Row_Text_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Horizontal cell margins
        /// </summary>
        internal static string TSUI_Horizontal_Cell_Margins {
            get {
                return ResourceManager.GetString("TSUI_Horizontal_Cell_Margins", resourceCulture);
            }
        }
        
        /// <summary>
        ///New
        /// </summary>
        internal static string TSUI_New {
            get {
                return ResourceManager.GetString("TSUI_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///New Table Style
        /// </summary>
        internal static string TSUI_New_Table_Style {
            get {
                return ResourceManager.GetString("TSUI_New_Table_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///Notes alignment
        /// </summary>
        internal static string TSUI_Notes_Alignment {
            get {
                return ResourceManager.GetString("TSUI_Notes_Alignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///Background color (notes row)
        /// </summary>
        internal static string TSUI_Notes_Background_Color {
            get {
                return ResourceManager.GetString("TSUI_Notes_Background_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Font (notes row)
        /// </summary>
        internal static string TSUI_Notes_Font {
            get {
                return ResourceManager.GetString("TSUI_Notes_Font", resourceCulture);
            }
        }
        
        /// <summary>
        ///Notes row options
        /// </summary>
        internal static string TSUI_Notes_Options {
            get {
                return ResourceManager.GetString("TSUI_Notes_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text color (notes row)
        /// </summary>
        internal static string TSUI_Notes_Text_Color {
            get {
                return ResourceManager.GetString("TSUI_Notes_Text_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Notes/totals rows options
        /// </summary>
        internal static string TSUI_Notes_Totals_Row_Options {
            get {
                return ResourceManager.GetString("TSUI_Notes_Totals_Row_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Open
        /// </summary>
        internal static string TSUI_Open {
            get {
                return ResourceManager.GetString("TSUI_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///Open Table Style
        /// </summary>
        internal static string TSUI_Open_Table_Style {
            get {
                return ResourceManager.GetString("TSUI_Open_Table_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///Restore Defaults
        /// </summary>
        internal static string TSUI_Restore_Defaults {
            get {
                return ResourceManager.GetString("TSUI_Restore_Defaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///Row height (auto fit to content)
        /// </summary>
        internal static string TSUI_Row_Height {
            get {
                return ResourceManager.GetString("TSUI_Row_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///Save
        /// </summary>
        internal static string TSUI_Save {
            get {
                return ResourceManager.GetString("TSUI_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///Save Table Style As
        /// </summary>
        internal static string TSUI_Save_Table_Style {
            get {
                return ResourceManager.GetString("TSUI_Save_Table_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///Show borders
        /// </summary>
        internal static string TSUI_Show_Borders {
            get {
                return ResourceManager.GetString("TSUI_Show_Borders", resourceCulture);
            }
        }
        
        /// <summary>
        ///Start new table every nth row (0 for single table)
        /// </summary>
        internal static string TSUI_Start_new_table_nth_row {
            get {
                return ResourceManager.GetString("TSUI_Start_new_table_nth_row", resourceCulture);
            }
        }
        
        /// <summary>
        ///Table options
        /// </summary>
        internal static string TSUI_Table_Options {
            get {
                return ResourceManager.GetString("TSUI_Table_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Table style files (.btb)
        /// </summary>
        internal static string TSUI_Table_Style_FileType {
            get {
                return ResourceManager.GetString("TSUI_Table_Style_FileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text height (cm)
        /// </summary>
        internal static string TSUI_Text_Height {
            get {
                return ResourceManager.GetString("TSUI_Text_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///Title row alignment
        /// </summary>
        internal static string TSUI_Title_Row_Alignment {
            get {
                return ResourceManager.GetString("TSUI_Title_Row_Alignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///Background color (title row)
        /// </summary>
        internal static string TSUI_Title_Row_Background_Color {
            get {
                return ResourceManager.GetString("TSUI_Title_Row_Background_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Title row options
        /// </summary>
        internal static string TSUI_Title_Row_Options {
            get {
                return ResourceManager.GetString("TSUI_Title_Row_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text color (title row)
        /// </summary>
        internal static string TSUI_Title_Row_Text_Color {
            get {
                return ResourceManager.GetString("TSUI_Title_Row_Text_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Background color (totals row)
        /// </summary>
        internal static string TSUI_TotalsRow_Background_Color {
            get {
                return ResourceManager.GetString("TSUI_TotalsRow_Background_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Font (totals row)
        /// </summary>
        internal static string TSUI_TotalsRow_Font {
            get {
                return ResourceManager.GetString("TSUI_TotalsRow_Font", resourceCulture);
            }
        }
        
        /// <summary>
        ///Totals row options
        /// </summary>
        internal static string TSUI_TotalsRow_Options {
            get {
                return ResourceManager.GetString("TSUI_TotalsRow_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///Text color (totals row)
        /// </summary>
        internal static string TSUI_TotalsRow_Text_Color {
            get {
                return ResourceManager.GetString("TSUI_TotalsRow_Text_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///Use background colors
        /// </summary>
        internal static string TSUI_Use_Background_Colors {
            get {
                return ResourceManager.GetString("TSUI_Use_Background_Colors", resourceCulture);
            }
        }
        
        /// <summary>
        ///Vertical cell margins
        /// </summary>
        internal static string TSUI_Vertical_Cell_Margins {
            get {
                return ResourceManager.GetString("TSUI_Vertical_Cell_Margins", resourceCulture);
            }
        }

        /// <summary>
        ///{0} : {1} (of {2})
        /// </summary>
        internal static string UI_CategoryName_And_Count_0_1 {
            get {
                return ResourceManager.GetString("UI_CategoryName_And_Count_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///{0}: {1}
        /// </summary>
        internal static string UI_Parameter_And_Value {
            get {
                return ResourceManager.GetString("UI_Parameter_And_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///Add Property Set
        /// </summary>
        internal static string UICaption_AddPropertySet {
            get {
                return ResourceManager.GetString("UICaption_AddPropertySet", resourceCulture);
            }
        }
        
        /// <summary>
        ///Add to Object Set
        /// </summary>
        internal static string UICaption_AddToObjectSet {
            get {
                return ResourceManager.GetString("UICaption_AddToObjectSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///Alignment Filter
        /// </summary>
        internal static string UICaption_AlignmentFilter {
            get {
                return ResourceManager.GetString("UICaption_AlignmentFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///Set Style
        /// </summary>
        internal static string UICaption_CodeSetStyle {
            get {
                return ResourceManager.GetString("UICaption_CodeSetStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///Content Filter
        /// </summary>
        internal static string UICaption_ContentFilter {
            get {
                return ResourceManager.GetString("UICaption_ContentFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///Create Autocad Table
        /// </summary>
        internal static string UICaption_CreateAcadTable {
            get {
                return ResourceManager.GetString("UICaption_CreateAcadTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///Create Object Set
        /// </summary>
        internal static string UICaption_CreateObjectSet {
            get {
                return ResourceManager.GetString("UICaption_CreateObjectSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///Create Quick Report
        /// </summary>
        internal static string UICaption_CreateQuickReport {
            get {
                return ResourceManager.GetString("UICaption_CreateQuickReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///Edit Object Set
        /// </summary>
        internal static string UICaption_EditObjectSet {
            get {
                return ResourceManager.GetString("UICaption_EditObjectSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///Edit Part Family
        /// </summary>
        internal static string UICaption_EditPartFamily {
            get {
                return ResourceManager.GetString("UICaption_EditPartFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///Edit Pipe Run
        /// </summary>
        internal static string UICaption_EditPipeRun {
            get {
                return ResourceManager.GetString("UICaption_EditPipeRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///Edit Pipe Slope
        /// </summary>
        internal static string UICaption_EditPipeSlope {
            get {
                return ResourceManager.GetString("UICaption_EditPipeSlope", resourceCulture);
            }
        }
        
        /// <summary>
        ///Layout
        /// </summary>
        internal static string UICaption_LayoutOptions {
            get {
                return ResourceManager.GetString("UICaption_LayoutOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///Object Set Item Options
        /// </summary>
        internal static string UICaption_ObjectSetItemOptions {
            get {
                return ResourceManager.GetString("UICaption_ObjectSetItemOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///Open Layout Style
        /// </summary>
        internal static string UICaption_OpenLayoutStyle {
            get {
                return ResourceManager.GetString("UICaption_OpenLayoutStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///Open Preferences File
        /// </summary>
        internal static string UICaption_OpenPreferencesFile {
            get {
                return ResourceManager.GetString("UICaption_OpenPreferencesFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///Open Report Style
        /// </summary>
        internal static string UICaption_OpenReportStyle {
            get {
                return ResourceManager.GetString("UICaption_OpenReportStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///Open Table Style
        /// </summary>
        internal static string UICaption_OpenTableStyle {
            get {
                return ResourceManager.GetString("UICaption_OpenTableStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///Output History
        /// </summary>
        internal static string UICaption_OutputHistory {
            get {
                return ResourceManager.GetString("UICaption_OutputHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///Pipe Run Filter
        /// </summary>
        internal static string UICaption_PipeRunFilter {
            get {
                return ResourceManager.GetString("UICaption_PipeRunFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///Preferences
        /// </summary>
        internal static string UICaption_Preferences {
            get {
                return ResourceManager.GetString("UICaption_Preferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///Property Set Filter
        /// </summary>
        internal static string UICaption_PropertySetFilter {
            get {
                return ResourceManager.GetString("UICaption_PropertySetFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///Report Options
        /// </summary>
        internal static string UICaption_ReportOptions {
            get {
                return ResourceManager.GetString("UICaption_ReportOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///Restore UI Settings Defaults
        /// </summary>
        internal static string UICaption_ResetUI {
            get {
                return ResourceManager.GetString("UICaption_ResetUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///Save Layout Style As
        /// </summary>
        internal static string UICaption_SaveLayoutStyleAs {
            get {
                return ResourceManager.GetString("UICaption_SaveLayoutStyleAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///Save Preferences File As
        /// </summary>
        internal static string UICaption_SavePreferencesFileAs {
            get {
                return ResourceManager.GetString("UICaption_SavePreferencesFileAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///Save Report Style As
        /// </summary>
        internal static string UICaption_SaveReportStyleAs {
            get {
                return ResourceManager.GetString("UICaption_SaveReportStyleAs", resourceCulture);
            }
        }
    }
}
