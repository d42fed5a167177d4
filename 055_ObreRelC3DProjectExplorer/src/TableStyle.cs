using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Contains all formatting instructions regarding
    /// how the QTO will look when it is inserted into a drawing.
    /// </summary>
    [Serializable]
    public sealed class TableStyle : IEquatable<TableStyle>
    {
        /// <summary>
        /// The font to use for the table, including all rows.
        /// </summary>
        public String PreferredFont { get; set; }

        /// <summary>
        /// The font to use specifically for the header row.
        /// </summary>
        public String PreferredHeaderFont { get; set; }

        /// <summary>
        /// The font to use specifically for the title row.
        /// </summary>
        public String PreferredTitleFont { get; set; }

        /// <summary>
        /// The horizontal alignment to use for the title row.
        /// </summary>
        public System.Windows.Forms.HorizontalAlignment TitleRowAlignment { get; set; }

        /// <summary>
        /// The vertical alignment to use for the cells.
        /// </summary>
        public VerticalAlignment CellVerticalAlignment { get; set; }

        /// <summary>
        /// The width of the table borders
        /// </summary>
        public LineWeight BorderWidth { get; set; }

        /// <summary>
        /// The font size of the title row
        /// </summary>
        public double FontSizeTitleRow { get; set; }

        /// <summary>
        /// The font size of the header row
        /// </summary>
        public double FontSizeHeaderRow { get; set; }

        /// <summary>
        /// The font size of the data rows
        /// </summary>
        public double FontSizeDataRows { get; set; }

        /// <summary>
        /// The height, in inches, of the title row.
        /// </summary>
        public double RowHeightTitleRow { get; set; }

        /// <summary>
        /// The height, in inches, of the header row.
        /// </summary>
        public double RowHeightHeaderRow { get; set; }

        /// <summary>
        /// The height, in inches, of the data rows.
        /// </summary>
        public double RowHeightDataRows { get; set; }

        /// <summary>
        /// True if table title row should be included in the table.
        /// </summary>
        public bool ShowTitleRow { get; set; }

        /// <summary>
        /// True if the borders around the table should be included in the table.
        /// </summary>
        public bool ShowBorder { get; set; }

        /// <summary>
        /// True if background colors should be set for rows.
        /// </summary>
        public bool ShowBackground { get; set; }

        /// <summary>
        /// True if the header row should be included in the table.
        /// </summary>
        public bool ShowHeaderRow { get; set; }

        /// <summary>
        /// True if the title should be forced to upper case.
        /// </summary>
        public bool ForceUpperCaseTitleRow { get; set; }

        /// <summary>
        /// True if the header row should be forced to upper case.
        /// </summary>
        public bool ForceUpperCaseHeaderRow { get; set; }

        /// <summary>
        /// True if the entire inserted table should be forced to
        /// all upper case regardless.
        /// </summary>
        public bool ForceUpperCase { get; set; }

        /// <summary>
        /// The number of inches in between the sides of the cell border,
        /// and the beginning of the text.
        /// </summary>
        public double CellMarginVertical { get; set; }

        /// <summary>
        /// The number of inches in between the bottom and top of the cell border,
        /// and the text.
        /// </summary>
        public double CellMarginHorizontal { get; set; }

        /// <summary>
        /// The maximum number of rows to display on a single acad table.
        /// </summary>
        public int MaximumRowsPerAcadTable { get; set; }

        /// <summary>
        /// The color that should be used for text as it is inserted into data rows.
        /// </summary>
        public CvxColorInfo FgColorDataRows { get; set; }

        /// <summary>
        /// The color that should be used for background color as it is inserted into data rows.
        /// </summary>
        public CvxColorInfo BgColorDataRows { get; set; }

        /// <summary>
        /// The color that should be used as the border color.
        /// </summary>
        public CvxColorInfo BorderColor { get; set; }

        /// <summary>
        /// The color that should be used for text as it is inserted into header row.
        /// </summary>
        public CvxColorInfo FgColorHeaderRow { get; set; }

        /// <summary>
        /// The color that should be used for background color as it is inserted into header row.
        /// </summary>
        public CvxColorInfo BgColorHeaderRow { get; set; }

        /// <summary>
        /// The color that should be used for text as it is inserted into title row.
        /// </summary>
        public CvxColorInfo FgColorTitleRow { get; set; }

        /// <summary>
        /// The color that should be used for background color as it is inserted into title row.
        /// </summary>
        public CvxColorInfo BgColorTitleRow { get; set; }


        /// <summary>
        /// The font to use for the notes row.
        /// </summary>
        public String PreferredNotesFont { get; set; }

        /// <summary>
        /// The horizontal alignment to use for the notes row.
        /// </summary>
        public HorizontalAlignment NotesAlignment { get; set; }

        /// <summary>
        /// The font size for the notes rows.
        /// </summary>
        public double FontSizeNotes { get; set; }

        /// <summary>
        /// The height for the notes rows.
        /// </summary>
        public double RowHeightNotes { get; set; }

        /// <summary>
        /// True if notes row should be forced to upper case.
        /// </summary>
        public bool ForceUpperCaseNotes { get; set; }

        /// <summary>
        /// The color that should be used for the notes rows text.
        /// </summary>
        public CvxColorInfo FgColorNotes { get; set; }

        /// <summary>
        /// The color that should be used for the notes rows background.
        /// </summary>
        public CvxColorInfo BgColorNotes { get; set; }




        /// <summary>
        /// The font to use for the totals row.
        /// </summary>
        public String PreferredTotalsRowFont { get; set; }

        /// <summary>
        /// The font size for the totals row.
        /// </summary>
        public double FontSizeTotalsRow { get; set; }

        /// <summary>
        /// The height for the totals rows.
        /// </summary>
        public double RowHeightTotalsRow { get; set; }

        /// <summary>
        /// The color that should be used for the totals rows text.
        /// </summary>
        public CvxColorInfo FgColorTotalsRow { get; set; }

        /// <summary>
        /// The color that should be used for the totals rows background.
        /// </summary>
        public CvxColorInfo BgColorTotalsRow { get; set; }

        /// <summary>
        /// True if totals row should be forced to upper case.
        /// </summary>
        public bool ForceUpperCaseTotalsRow { get; set; }

        /// <summary>
        /// The constructor and ResetTableStyle both call initialize(), so a new style and a reset
        /// style always hold the same defaults.
        /// </summary>
        internal TableStyle()
        {
            initialize();
        }

        internal void ResetTableStyle()
        {
            initialize();
        }

        /// <summary>
        /// Every property is assigned here. Each colour gets a fresh object, so a style built or
        /// reset this way never shares colour instances with another style.
        /// </summary>
        private void initialize()
        {
            // Every font defaults to the same localized name. The default font therefore follows
            // the UI language rather than a fixed value.
            PreferredTitleFont = Localizer.GetString("TABS_DefaultFont");
            PreferredHeaderFont = Localizer.GetString("TABS_DefaultFont");
            PreferredFont = Localizer.GetString("TABS_DefaultFont");

            TitleRowAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            // ByBlock lets the border weight come from the block or table that contains it, rather
            // than a fixed weight.
            BorderWidth = LineWeight.ByBlock;

            CellVerticalAlignment = VerticalAlignment.Center;
            // Sizes step down from title to header to data rows: 3.0, 2.5 and 2.0.
            FontSizeTitleRow = 3.0;
            FontSizeHeaderRow = 2.5;
            FontSizeDataRows = 2.0;

            // Each row height is twice its font size, giving 6/3, 5/2.5 and 4/2. This leaves room
            // for the cell margins set below.
            RowHeightTitleRow = 6.0;
            RowHeightHeaderRow = 5.0;
            RowHeightDataRows = 4.0;

            ShowTitleRow = true;
            ShowBorder = true;
            ShowBackground = true;
            ShowHeaderRow = true;

            ForceUpperCaseTitleRow = false;
            ForceUpperCaseHeaderRow = false;
            ForceUpperCase = false;

            // The vertical margin of 1.0 fits inside the smallest row height used here, which is
            // the notes row at 3.0.
            CellMarginVertical = 1.0;
            CellMarginHorizontal = 2.0;

            // Light text on dark grey backgrounds. Data rows are darkest at 60, the header is 75
            // and the title is 100, so the rows stay apart when ShowBackground is on.
            FgColorDataRows = new CvxColorInfo(Color.FromArgb(255, 255, 255));
            BgColorDataRows = new CvxColorInfo(Color.FromArgb(60, 60, 60));
            BorderColor = new CvxColorInfo(Color.FromArgb(255, 255, 255));
            FgColorHeaderRow = new CvxColorInfo(Color.FromArgb(255, 255, 255));
            BgColorHeaderRow = new CvxColorInfo(Color.FromArgb(75, 75, 75));
            FgColorTitleRow = new CvxColorInfo(Color.FromArgb(255, 255, 255));
            BgColorTitleRow = new CvxColorInfo(Color.FromArgb(100, 100, 100));

            // Tables with more data rows than this are meant to be split across several AutoCAD
            // tables.
            MaximumRowsPerAcadTable = 1000;

            //Notes Style
            PreferredNotesFont = Localizer.GetString("TABS_DefaultFont");
            NotesAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            ForceUpperCaseNotes = false;
            // Notes are the smallest text at 1.5 in a 3.0 row, keeping the same two-to-one ratio.
            FontSizeNotes = 1.5;
            RowHeightNotes = 3.0;
            // Notes text is 225 grey rather than pure white, so it reads as secondary to the data.
            FgColorNotes = new CvxColorInfo(Color.FromArgb(225, 225, 225));
            BgColorNotes = new CvxColorInfo(Color.FromArgb(60, 60, 60));

            //TotalsStyle (RowsStyle)
            PreferredTotalsRowFont = Localizer.GetString("TABS_DefaultFont");
            ForceUpperCaseTotalsRow = false;
            // The totals row matches the data rows in size and height (2.0 and 4.0) but uses the
            // header's background of 75.
            FontSizeTotalsRow = 2.0;
            RowHeightTotalsRow = 4.0;
            FgColorTotalsRow = new CvxColorInfo(Color.FromArgb(255, 255, 255));
            BgColorTotalsRow = new CvxColorInfo(Color.FromArgb(75, 75, 75));

        }

        /// <summary>
        /// Both XML paths and Clone go through XmlSerializer. It builds the object with the
        /// parameterless constructor and then sets only the elements found in the XML, so any
        /// property missing from an older file keeps the default from initialize().
        /// </summary>
        private static bool readPropertiesFromXmlFile(String strFilePath,
            ref TableStyle inwardOptions)
        {
            Boolean boolReturnValue = false;

            try
            {
                // The default namespace "TableStyle.v5" is written into every saved file. A file
                // is only read back when the reader uses the same namespace string, so the write
                // and read sides must always change together.
                var soapSerializer =
#pragma warning disable SYSLIB0050
                    new XmlSerializer(typeof(TableStyle),
                    "TableStyle.v5");
#pragma warning restore SYSLIB0050

                using (FileStream fileStreamReader = new FileStream(strFilePath,
                       FileMode.Open,
                       FileAccess.Read, FileShare.Read))
                {
                    // On success the caller's reference is replaced with a new instance. On any
                    // exception the catch leaves it exactly as it was passed in.
                    inwardOptions = (TableStyle)soapSerializer.Deserialize(fileStreamReader);
                }

                // This is reached only when the file was opened and fully deserialized. A missing
                // file, a locked file or bad XML all end with a false result.
                boolReturnValue = true;
            }
            catch { }

            return boolReturnValue;
        }

        private Boolean writePropertiesToXmlFile(String strFilePath)
        {
            Boolean boolReturnValue = false;

            try
            {
                var soapSerializer =
#pragma warning disable SYSLIB0050
                    new XmlSerializer(
                    typeof(TableStyle),
                     "TableStyle.v5");
#pragma warning restore SYSLIB0050

                // StreamWriter creates the file or overwrites it. A failed write can leave a
                // partial file behind, and the method still just returns false.
                using (TextWriter textWriter = new StreamWriter(strFilePath))
                {
                    soapSerializer.Serialize(textWriter, this);
                }

                // True means the whole object graph was serialized and the writer was disposed,
                // which flushes it to disk.
                boolReturnValue = true;
            }
            catch { }

            return boolReturnValue;
        }

        /// <summary>
        /// This wraps the private reader. The result lands only in inwardOptions, and this instance
        /// is not touched.
        /// </summary>
        internal Boolean ReadTableStyleFromFile(String strFilePath,
            ref TableStyle inwardOptions)
        {
            return readPropertiesFromXmlFile(strFilePath,
                ref inwardOptions);
        }

        internal Boolean WriteTableStyleToFile(String strFilePath)
        {
            return writePropertiesToXmlFile(strFilePath);
        }

        /// <summary>
        /// Properties are compared one at a time, and the first difference returns false. A new
        /// property has to be added here as well, or two styles differing only in that property
        /// will count as equal.
        /// </summary>
        public bool Equals(TableStyle other)
        {
            if (this.PreferredTitleFont != other.PreferredTitleFont) { return false; }
            if (this.PreferredHeaderFont != other.PreferredHeaderFont) { return false; }
            if (this.PreferredFont != other.PreferredFont) { return false; }
            if (this.TitleRowAlignment != other.TitleRowAlignment) { return false; }
            if (this.CellVerticalAlignment != other.CellVerticalAlignment) { return false; }
            if (this.BorderWidth != other.BorderWidth) { return false; }
            // Doubles are compared exactly, so 2.5 and 2.5000001 count as different styles.
            if (this.FontSizeTitleRow != other.FontSizeTitleRow) { return false; }
            if (this.FontSizeHeaderRow != other.FontSizeHeaderRow) { return false; }
            if (this.FontSizeDataRows != other.FontSizeDataRows) { return false; }
            if (this.RowHeightTitleRow != other.RowHeightTitleRow) { return false; }
            if (this.RowHeightHeaderRow != other.RowHeightHeaderRow) { return false; }
            if (this.RowHeightDataRows != other.RowHeightDataRows) { return false; }
            if (this.ShowTitleRow != other.ShowTitleRow) { return false; }
            if (this.ShowBorder != other.ShowBorder) { return false; }
            if (this.ShowBackground != other.ShowBackground) { return false; }
            if (this.ShowHeaderRow != other.ShowHeaderRow) { return false; }
            if (this.ForceUpperCaseTitleRow != other.ForceUpperCaseTitleRow) { return false; }
            if (this.ForceUpperCaseHeaderRow != other.ForceUpperCaseHeaderRow) { return false; }
            if (this.ForceUpperCase != other.ForceUpperCase) { return false; }
            if (this.CellMarginVertical != other.CellMarginVertical) { return false; }
            if (this.CellMarginHorizontal != other.CellMarginHorizontal) { return false; }
            // Colours are compared by their ToArgb() result rather than by reference. Two
            // separately built colour objects holding the same colour therefore match.
            if (!this.FgColorDataRows.ToArgb().Equals(other.FgColorDataRows.ToArgb())) { return false; }
            if (!this.BgColorDataRows.ToArgb().Equals(other.BgColorDataRows.ToArgb())) { return false; }
            if (!this.BorderColor.ToArgb().Equals(other.BorderColor.ToArgb())) { return false; }
            if (!this.FgColorHeaderRow.ToArgb().Equals(other.FgColorHeaderRow.ToArgb())) { return false; }
            if (!this.FgColorTitleRow.ToArgb().Equals(other.FgColorTitleRow.ToArgb())) { return false; }
            if (!this.BgColorHeaderRow.ToArgb().Equals(other.BgColorHeaderRow.ToArgb())) { return false; }
            if (!this.BgColorTitleRow.ToArgb().Equals(other.BgColorTitleRow.ToArgb())) { return false; }
            if (this.MaximumRowsPerAcadTable != other.MaximumRowsPerAcadTable) { return false; }
            if (this.PreferredNotesFont != other.PreferredNotesFont) { return false; }
            if (this.NotesAlignment != other.NotesAlignment) { return false; }
            if (this.FontSizeNotes != other.FontSizeNotes) { return false; }
            if (this.RowHeightNotes != other.RowHeightNotes) { return false; }
            if (this.ForceUpperCaseNotes != other.ForceUpperCaseNotes) { return false; }
            if (!this.FgColorNotes.ToArgb().Equals(other.FgColorNotes.ToArgb())) { return false; }
            if (!this.BgColorNotes.ToArgb().Equals(other.BgColorNotes.ToArgb())) { return false; }
            if (this.PreferredTotalsRowFont != other.PreferredTotalsRowFont) { return false; }
            if (this.FontSizeTotalsRow != other.FontSizeTotalsRow) { return false; }
            if (this.RowHeightTotalsRow != other.RowHeightTotalsRow) { return false; }
            if (!this.FgColorTotalsRow.ToArgb().Equals(other.FgColorTotalsRow.ToArgb())) { return false; }
            if (!this.BgColorTotalsRow.ToArgb().Equals(other.BgColorTotalsRow.ToArgb())) { return false; }
            if (this.ForceUpperCaseTotalsRow != other.ForceUpperCaseTotalsRow) { return false; }
            return true;
        }

        /// <summary>
        /// This builds a text summary that covers only the five text heights with their fonts and
        /// the four show flags. Colours, margins, alignments and upper-case rules are left out.
        /// </summary>
        internal String ToSummary()
        {
            StringBuilder b = new StringBuilder();

            b.AppendLine(Localizer.GetString("TABS_Table_Style_Summary"));
            // "F1" with the invariant culture gives one decimal and a dot on every machine. For
            // example, 3 becomes "3.0" and 2.5 becomes "2.5", even where the UI culture uses a
            // decimal comma.
            b.AppendLine(string.Format("  {0}: {1}, {2}",
                Localizer.GetString("TABS_Summary_Text_Height_for_Title_Row"),
                FontSizeTitleRow.ToString("F1", CultureInfo.InvariantCulture),
                PreferredTitleFont.ToString()));

            b.AppendLine(string.Format("  {0}: {1}, {2}",
                Localizer.GetString("TABS_Summary_Text_Height_for_Header_Row"),
                FontSizeHeaderRow.ToString("F1", CultureInfo.InvariantCulture),
                PreferredHeaderFont.ToString()));

            b.AppendLine(string.Format("  {0}: {1}, {2}",
                Localizer.GetString("TABS_Summary_Text_Height_for_Data_Rows"),
    FontSizeDataRows.ToString("F1", CultureInfo.InvariantCulture),
            PreferredFont.ToString()));

            b.AppendLine(string.Format("  {0}: {1}, {2}",
                Localizer.GetString("TABS_Summary_Text_Height_for_Notes_Row"),
    FontSizeNotes.ToString("F1", CultureInfo.InvariantCulture),
            PreferredNotesFont.ToString()));

            b.AppendLine(string.Format("  {0}: {1}, {2}",
                Localizer.GetString("TABS_Summary_Text_Height_for_Totals_Row"),
    FontSizeTotalsRow.ToString("F1", CultureInfo.InvariantCulture),
            PreferredTotalsRowFont.ToString()));

            // Flags are shown as text through CvxStringConversions rather than through
            // bool.ToString().
            b.AppendLine(string.Format("  {0}: {1}",
                Localizer.GetString("TABS_Summary_Include_Title_Row"),
                CvxStringConversions.ConvertBooleanToString(ShowTitleRow)));

            b.AppendLine(string.Format("  {0}: {1}",
                Localizer.GetString("TABS_Summary_Include_Header_Row"),
                CvxStringConversions.ConvertBooleanToString(ShowHeaderRow)));

            b.AppendLine(string.Format("  {0}: {1}",
                Localizer.GetString("TABS_Summary_Show_Border"),
                CvxStringConversions.ConvertBooleanToString(ShowBorder)));

            b.AppendLine(string.Format("  {0}: {1}",
                Localizer.GetString("TABS_Summary_Show_Background_Colors"),
                CvxStringConversions.ConvertBooleanToString(ShowBackground)));

            return b.ToString();
        }

        /// <summary>
        /// Round-tripping through XML gives a deep copy, so the colour objects are not shared with
        /// the source. Only properties the serializer writes are carried over.
        /// </summary>
        internal TableStyle Clone()
        {
            // Clone via XML serialization.
            using (MemoryStream ms = new MemoryStream())
            {
#pragma warning disable SYSLIB0050 // Type or member is obsolete
                // This serializer has no default namespace. That is consistent here because the
                // same instance both writes and reads the stream.
                XmlSerializer serializer = new XmlSerializer(typeof(TableStyle));
#pragma warning restore SYSLIB0050 // Type or member is obsolete

                serializer.Serialize(ms, this);
                // The stream is rewound so that Deserialize reads from the first byte instead of
                // the end just written.
                ms.Position = 0;

                return (TableStyle)serializer.Deserialize(ms);
            }
        }
    }
}
