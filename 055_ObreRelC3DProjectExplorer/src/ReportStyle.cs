/*
 * Holds every formatting choice for a report in one serializable settings object: CSV delimiter,
 * JSON encoding, page layout, logo, and fonts, colours and flags per table row kind (title,
 * header, data, notes, totals). Defaults come from initialize, which the constructor runs;
 * ResetReportStyle also fills the header and footer field lists. Files are read and written with
 * XmlSerializer under the "ReportStyle.v5" namespace. Reading rejects field lists of odd length.
 * Equals compares settings value by value, ToSummary builds a short localized text description,
 * and Clone makes an independent copy by an XML round trip through memory.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// The header and footer field lists store fields as flat label/value pairs: even indexes hold
    /// a label and the following odd index holds its value. Code here that counts fields
    /// (ToSummary) and validates files (readPropertiesFromXmlFile) depends on that pairing.
    /// </summary>
    [Serializable]
    public sealed class ReportStyle : IEquatable<ReportStyle>
    {
        # region constructor

        /// <summary>
        /// The constructor runs only initialize, so a new instance has default scalar settings but
        /// empty header and footer field lists. XmlSerializer adds deserialized list items to these
        /// existing collections, so starting empty means a loaded file's fields are not mixed with
        /// built-in defaults.
        /// </summary>
        internal ReportStyle()
        {
            this.initialize();
        }

        # endregion

        # region properties

        public CsvValueDelimiter CsvDelimitCharacter { get; set; }
        public CvxJsonEncodingType JsonEncodingType { get; set; }

        public bool ShowReportHeader { get; set; }
        public bool ShowReportFooter { get; set; }
        /// <summary>
        /// Defaults to 1000 in initialize; no range check is made here, so zero or negative values
        /// are accepted and stored.
        /// </summary>
        public int MaximumRowsPerReportTable { get; set; }
        public string LogoFilePath { get; set; }
        public bool ShowLogo { get; set; }
        public System.Windows.Forms.HorizontalAlignment LogoAlignment { get; set; }
        public double LogoWidthInCm { get; set; }
        public bool ShowPageHeader { get; set; }
        public bool ShowPageFooter { get; set; }
        /// <summary>
        /// Page header and footer texts may contain brace tokens such as {Drawing_Name} or
        /// {Page_Number}; this class stores them as literal text and replaces none of them.
        /// </summary>
        public string PageHeaderText { get; set; }
        public string PageFooterText { get; set; }
        public double PageMarginTopInCm { get; set; }
        public double PageMarginBottomInCm { get; set; }
        public double PageMarginLeftInCm { get; set; }
        public double PageMarginRightInCm { get; set; }
        public PageOrientation PageOrientation { get; set; }
        public PageSize PageSize { get; set; }
        public PageUnit PageUnits { get; set; }
        public System.Windows.Forms.HorizontalAlignment PageHeaderAlignment { get; set; }
        public System.Windows.Forms.HorizontalAlignment PageFooterAlignment { get; set; }

        public TableBorderWidth TableBorderWidth { get; set; }
        public bool TableBorderIsShown { get; set; }
        public bool TableBackgroundIsShown { get; set; }
        public double CellMarginTopInCm { get; set; }
        public double CellMarginBottomInCm { get; set; }
        public double CellMarginLeftInCm { get; set; }
        public double CellMarginRightInCm { get; set; }
        public VerticalAlignment CellVerticalAlignment { get; set; }
        public CvxColorInfo TableBorderColor { get; set; }

        public int TitleRowFontSize { get; set; }
        public string TitleRowFont { get; set; }
        public bool TitleRowIsShown { get; set; }
        public System.Windows.Forms.HorizontalAlignment TitleRowAlignment { get; set; }
        public bool TitleRowForceUpperCase { get; set; }
        public bool TitleRowIsBold { get; set; }
        public CvxColorInfo TitleRowFgColor { get; set; }
        public CvxColorInfo TitleRowBgColor { get; set; }

        public int FontHeaderSize { get; set; }
        public bool ForceUpperCaseHeaderRows { get; set; }
        public string PreferredHeaderFont { get; set; }
        public bool TableHeaderRowIsShown { get; set; }
        public bool TableHeaderRowIsRepeated { get; set; }
        public bool TableHeaderRowIsBold { get; set; }
        public CvxColorInfo TableFgColorHeaderRow { get; set; }
        public CvxColorInfo TableBgColorHeaderRow { get; set; }

        public int FontSize { get; set; }
        public bool ForceUpperCase { get; set; }
        public string PreferredFont { get; set; }
        public bool TableDataRowsAreBold { get; set; }
        public CvxColorInfo TableFgColorOddRows { get; set; }
        public CvxColorInfo TableBgColorOddRows { get; set; }
        public CvxColorInfo TableFgColorEvenRows { get; set; }
        public CvxColorInfo TableBgColorEvenRows { get; set; }

        public int FontSizeNotesRow { get; set; }
        public bool ForceUpperCaseNotesRow { get; set; }
        public string PreferredNotesFont { get; set; }
        public bool TableNotesRowIsBold { get; set; }
        public System.Windows.Forms.HorizontalAlignment NotesRowAlignment { get; set; }
        public CvxColorInfo TableBgColorNotesRow { get; set; }
        public CvxColorInfo TableFgColorNotesRow { get; set; }

        public int FontSizeTotalsRow { get; set; }
        public bool ForceUpperCaseTotalsRow { get; set; }
        public string PreferredTotalsRowFont { get; set; }
        public bool TableTotalsRowIsBold { get; set; }
        public CvxColorInfo TableFgColorTotalsRow { get; set; }
        public CvxColorInfo TableBgColorTotalsRow { get; set; }

        /// <summary>
        /// Getter-only collections cannot be swapped for new instances, so reset and load paths
        /// clear and refill these same objects.
        /// </summary>
        public Collection<string> ReportHeaderFields { get; } = new Collection<string>();
        public Collection<string> ReportFooterFields { get; } = new Collection<string>();

        # endregion

        # region methods

        /// <summary>
        /// Runs in this order because initialize clears both lists first. InitializeListVariables
        /// only appends, so running the two in the opposite order, or running
        /// InitializeListVariables alone on a filled style, would leave duplicate entries.
        /// </summary>
        internal void ResetReportStyle()
        {
            this.initialize();
            this.InitializeListVariables();
        }

        /// <summary>
        /// Appends five label/value pairs to the header list (10 entries) and one pair to the
        /// footer list (2 entries), keeping both counts even so they pass the parity check applied
        /// when a file is read. Labels are localized at call time, so the stored strings depend on
        /// the active language. Values are literal tokens.
        /// </summary>
        internal void InitializeListVariables()
        {
            this.ReportHeaderFields.Add(Localizer.GetString("REPS_Drawing"));
            this.ReportHeaderFields.Add("{Drawing_Name}.dwg");
            this.ReportHeaderFields.Add(Localizer.GetString("REPS_Drawing_Path"));
            this.ReportHeaderFields.Add("{Drawing_Path}");
            this.ReportHeaderFields.Add(Localizer.GetString("REPS_Report_Date"));
            this.ReportHeaderFields.Add("{Report_Date}");
            this.ReportHeaderFields.Add(Localizer.GetString("REPS_Reported_By"));
            this.ReportHeaderFields.Add("{User_Name}");
            this.ReportHeaderFields.Add(Localizer.GetString("REPS_Report_Version"));
            this.ReportHeaderFields.Add("{Report_Version} ({Report_Revision})");
            this.ReportFooterFields.Add(Localizer.GetString("REPS_END_OF_REPORT"));
            // An empty value keeps the footer entry a complete pair, so the footer list holds 2
            // entries and ToSummary reports 2 / 2 = 1 field.
            this.ReportFooterFields.Add("");
        }

        /// <summary>
        /// Sets every scalar setting to its default and empties both field lists without refilling
        /// them. Each colour property receives a newly constructed CvxColorInfo, so a style never
        /// shares colour objects with another instance through this method. Font names come from
        /// the localizer, so defaults can differ by language.
        /// </summary>
        private void initialize()
        {
            this.CsvDelimitCharacter = CsvValueDelimiter.CommaDelimited;
            this.JsonEncodingType = CvxJsonEncodingType.Default;
            this.LogoFilePath = string.Empty;
            this.PreferredHeaderFont = Localizer.GetString("REPS_DefaultFont");
            this.PreferredFont = Localizer.GetString("REPS_DefaultFont");
            this.ShowLogo = false;
            this.ForceUpperCaseHeaderRows = false;
            this.ForceUpperCase = false;
            this.LogoAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.PageHeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.PageFooterAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.TableBorderWidth = TableBorderWidth.OnePoint;
            this.CellVerticalAlignment = VerticalAlignment.Top;
            this.PageOrientation = PageOrientation.Portrait;
            this.MaximumRowsPerReportTable = 1000;
            this.FontHeaderSize = 11;
            this.FontSize = 10;
            this.PageSize = PageSize.Letter;
            this.PageUnits = PageUnit.Cm;
            this.ShowReportHeader = true;
            this.ShowReportFooter = false;
            this.ShowPageHeader = true;
            this.ShowPageFooter = true;
            this.TableBorderIsShown = true;
            this.TableBackgroundIsShown = true;
            this.TableHeaderRowIsShown = true;
            this.TableHeaderRowIsRepeated = true;
            this.TableHeaderRowIsBold = true;
            this.TableDataRowsAreBold = false;
            this.PageMarginTopInCm = 1.0;
            this.PageMarginBottomInCm = 1.0;
            this.PageMarginLeftInCm = 1.0;
            this.PageMarginRightInCm = 1.0;
            this.CellMarginTopInCm = 0.1;
            this.CellMarginBottomInCm = 0.1;
            this.CellMarginLeftInCm = 0.2;
            this.CellMarginRightInCm = 0.2;
            this.LogoWidthInCm = 5.0;
            // Clearing here and not refilling is what lets the constructor serve XmlSerializer.
            // Callers that want the default fields must go through ResetReportStyle.
            this.ReportHeaderFields.Clear();
            this.ReportFooterFields.Clear();
            this.PageHeaderText = "{Drawing_Name}.dwg";
            // The localized template's {0} and {1} placeholders receive the literal strings
            // "{Page_Number}" and "{Page_Count}". For a template such as "Page {0} of {1}", the
            // stored text would read "Page {Page_Number} of {Page_Count}".
            this.PageFooterText = string.Format(Localizer.GetString("REPS_Page_X_of_Y"), "{Page_Number}", "{Page_Count}");
            this.TableFgColorOddRows = new CvxColorInfo(System.Drawing.Color.FromArgb(0, 0, 0));
            // Odd data rows get a light grey background (242,242,242) and even rows white
            // (255,255,255), giving alternating row shading when backgrounds are shown.
            this.TableBgColorOddRows = new CvxColorInfo(System.Drawing.Color.FromArgb(242, 242, 242));
            this.TableFgColorEvenRows = new CvxColorInfo(System.Drawing.Color.FromArgb(0, 0, 0));
            this.TableBgColorEvenRows = new CvxColorInfo(System.Drawing.Color.FromArgb(255, 255, 255));
            this.TableBorderColor = new CvxColorInfo(System.Drawing.Color.FromArgb(188, 188, 188));
            this.TableFgColorHeaderRow = new CvxColorInfo(System.Drawing.Color.FromArgb(0, 0, 0));
            this.TableBgColorHeaderRow = new CvxColorInfo(System.Drawing.Color.FromArgb(220, 220, 220));
            this.TitleRowFontSize = 12;
            this.TitleRowFont = Localizer.GetString("REPS_DefaultFont");
            this.TitleRowIsShown = true;
            this.TitleRowAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.TitleRowForceUpperCase = false;
            this.TitleRowIsBold = false;
            this.TitleRowFgColor = new CvxColorInfo(System.Drawing.Color.FromArgb(0, 0, 0));
            this.TitleRowBgColor = new CvxColorInfo(System.Drawing.Color.FromArgb(200, 200, 200));
            this.PreferredNotesFont = Localizer.GetString("REPS_DefaultFont");
            this.FontSizeNotesRow = 9;
            this.TableFgColorNotesRow = new CvxColorInfo(System.Drawing.Color.FromArgb(0, 0, 0));
            this.TableBgColorNotesRow = new CvxColorInfo(System.Drawing.Color.FromArgb(220, 220, 220));
            this.TableNotesRowIsBold = false;
            this.ForceUpperCaseNotesRow = false;
            this.NotesRowAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.PreferredTotalsRowFont = Localizer.GetString("REPS_DefaultFont");
            this.FontSizeTotalsRow = 10;
            this.TableFgColorTotalsRow = new CvxColorInfo(System.Drawing.Color.FromArgb(0, 0, 0));
            this.TableBgColorTotalsRow = new CvxColorInfo(System.Drawing.Color.FromArgb(220, 220, 220));
            this.TableTotalsRowIsBold = false;
            // The totals row is the only row kind whose upper-case flag defaults to true; title,
            // header, data and notes rows all default to false.
            this.ForceUpperCaseTotalsRow = true;
        }

        /// <summary>
        /// Loads a style from an XML file into the caller's reference and reports success. Any
        /// exception is swallowed and yields false, with no detail of what failed. If
        /// deserialization itself throws, inwardOptions keeps whatever the caller passed in.
        /// </summary>
        private static bool readPropertiesFromXmlFile(string strFilePath, ref ReportStyle inwardOptions)
        {
            bool blnSuccess = false;

            try
            {
                // The default namespace must match the one used when writing, so files written
                // with a different namespace fail to deserialize and the method returns false.
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ReportStyle), "ReportStyle.v5");
                // Opened read-only with FileShare.Read, so other readers can have the file open at
                // the same time. A missing file throws, which the catch turns into false.
                using (var fileStream = new System.IO.FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // Assignment happens before the parity check, so on an odd-length list the
                    // caller's reference already points at the loaded object even though the
                    // method returns false.
                    inwardOptions = (ReportStyle)serializer.Deserialize(fileStream);
                }

                // Because fields are label/value pairs, an odd count means an entry is missing.
                // For example, 9 header entries leave a label without its value, and the whole
                // load is reported as failed.
                if (inwardOptions.ReportHeaderFields.Count % 2 != 0
                    || inwardOptions.ReportFooterFields.Count % 2 != 0)
                {
                    // uneven number of fields, suggesting corrupt array values
                    blnSuccess = false;
                }
                else
                {
                    blnSuccess = true;
                }
            }
            catch
            {
                // will return false
            }
            return blnSuccess;
        }

        /// <summary>
        /// Serializes this instance as XML under the "ReportStyle.v5" namespace. Any exception,
        /// such as an invalid path or a denied write, is caught and reported only as false.
        /// </summary>
        private bool _writePropertiesToXmlFile(string strFilePath)
        {
            bool blnSuccess = false;

            try
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ReportStyle), "ReportStyle.v5");
                // StreamWriter with just a path creates the file or overwrites an existing one,
                // writing UTF-8 text.
                using (var textWriter = new System.IO.StreamWriter(strFilePath))
                {
                    serializer.Serialize(textWriter, this);
                }
                blnSuccess = true;
            }
            catch
            {
                // will return false
            }
            return blnSuccess;
        }

        /// <summary>
        /// Instance entry point that forwards to the static reader. The current instance's own
        /// values play no part in the result; only the ref argument is updated.
        /// </summary>
        internal bool ReadReportStyleFromFile(string strFilePath, ref ReportStyle inwardOptions)
        {
            return readPropertiesFromXmlFile(strFilePath, ref inwardOptions);
        }

        internal bool WriteReportStyleToFile(string strFilePath)
        {
            return this._writePropertiesToXmlFile(strFilePath);
        }

        /// <summary>
        /// Compares settings one property at a time and returns false at the first difference, so
        /// the order of checks only affects speed, not the result. Enums, booleans and integers use
        /// value equality. Strings use ordinal, case-sensitive equality, so font names differing
        /// only in letter case count as different.
        /// </summary>
        public bool Equals(ReportStyle other)
        {
            if (this.CsvDelimitCharacter != other.CsvDelimitCharacter) return false;
            if (this.JsonEncodingType != other.JsonEncodingType) return false;
            
            if (this.LogoFilePath != other.LogoFilePath) return false;
            if (this.PreferredHeaderFont != other.PreferredHeaderFont) return false;
            if (this.PreferredFont != other.PreferredFont) return false;

            if (this.ShowLogo != other.ShowLogo) return false;
            if (this.ForceUpperCaseHeaderRows != other.ForceUpperCaseHeaderRows) return false;
            if (this.ForceUpperCase != other.ForceUpperCase) return false;

            if (this.LogoAlignment != other.LogoAlignment) return false;
            if (this.PageOrientation != other.PageOrientation) return false;
            if (this.PageSize != other.PageSize) return false;
            if (this.PageUnits != other.PageUnits) return false;
            if (this.PageHeaderAlignment != other.PageHeaderAlignment) return false;
            if (this.PageFooterAlignment != other.PageFooterAlignment) return false;
            if (this.CellVerticalAlignment != other.CellVerticalAlignment) return false;

            if (this.TableBorderWidth != other.TableBorderWidth) return false;

            if (this.MaximumRowsPerReportTable != other.MaximumRowsPerReportTable) return false;
            if (this.FontHeaderSize != other.FontHeaderSize) return false;
            if (this.FontSize != other.FontSize) return false;

            if (this.ShowReportHeader != other.ShowReportHeader) return false;
            if (this.ShowReportFooter != other.ShowReportFooter) return false;
            if (this.ShowPageHeader != other.ShowPageHeader) return false;
            if (this.ShowPageFooter != other.ShowPageFooter) return false;

            if (this.TableBorderIsShown != other.TableBorderIsShown) return false;
            if (this.TableBackgroundIsShown != other.TableBackgroundIsShown) return false;
            if (this.TableHeaderRowIsShown != other.TableHeaderRowIsShown) return false;
            if (this.TableHeaderRowIsRepeated != other.TableHeaderRowIsRepeated) return false;
            if (this.TableHeaderRowIsBold != other.TableHeaderRowIsBold) return false;
            if (this.TableDataRowsAreBold != other.TableDataRowsAreBold) return false;

            // Doubles are compared exactly: margins of 1.0 and 1.0000001 count as different
            // styles, which matters if values pass through arithmetic or UI conversion before
            // comparison.
            if (this.PageMarginTopInCm != other.PageMarginTopInCm) return false;
            if (this.PageMarginBottomInCm != other.PageMarginBottomInCm) return false;
            if (this.PageMarginLeftInCm != other.PageMarginLeftInCm) return false;
            if (this.PageMarginRightInCm != other.PageMarginRightInCm) return false;
            if (this.CellMarginTopInCm != other.CellMarginTopInCm) return false;
            if (this.CellMarginBottomInCm != other.CellMarginBottomInCm) return false;
            if (this.CellMarginLeftInCm != other.CellMarginLeftInCm) return false;
            if (this.CellMarginRightInCm != other.CellMarginRightInCm) return false;

            if (this.LogoWidthInCm != other.LogoWidthInCm) return false;

            // SequenceEqual is order-sensitive, so the same label/value pairs in a different order
            // make the styles unequal.
            if (!this.ReportHeaderFields.SequenceEqual(other.ReportHeaderFields)) return false;
            if (!this.ReportFooterFields.SequenceEqual(other.ReportFooterFields)) return false;

            if (this.PageHeaderText != other.PageHeaderText) return false;
            if (this.PageFooterText != other.PageFooterText) return false;

            // Colours are compared through their packed ARGB integers rather than by CvxColorInfo
            // reference, so two separately created colour objects with the same channels compare
            // equal.
            if (!this.TableFgColorOddRows.ToArgb().Equals(other.TableFgColorOddRows.ToArgb())) return false;
            if (!this.TableBgColorOddRows.ToArgb().Equals(other.TableBgColorOddRows.ToArgb())) return false;
            if (!this.TableFgColorEvenRows.ToArgb().Equals(other.TableFgColorEvenRows.ToArgb())) return false;
            if (!this.TableBgColorEvenRows.ToArgb().Equals(other.TableBgColorEvenRows.ToArgb())) return false;
            if (!this.TableBorderColor.ToArgb().Equals(other.TableBorderColor.ToArgb())) return false;
            if (!this.TableFgColorHeaderRow.ToArgb().Equals(other.TableFgColorHeaderRow.ToArgb())) return false;
            if (!this.TableBgColorHeaderRow.ToArgb().Equals(other.TableBgColorHeaderRow.ToArgb())) return false;

            if (this.TitleRowFontSize != other.TitleRowFontSize) return false;
            if (this.TitleRowFont != other.TitleRowFont) return false;
            if (this.TitleRowIsShown != other.TitleRowIsShown) return false;
            if (this.TitleRowAlignment != other.TitleRowAlignment) return false;
            if (this.TitleRowForceUpperCase != other.TitleRowForceUpperCase) return false;
            if (this.TitleRowIsBold != other.TitleRowIsBold) return false;
            if (!this.TitleRowFgColor.ToArgb().Equals(other.TitleRowFgColor.ToArgb())) return false;
            if (!this.TitleRowBgColor.ToArgb().Equals(other.TitleRowBgColor.ToArgb())) return false;

            if (this.FontSizeNotesRow != other.FontSizeNotesRow) return false;
            if (this.PreferredNotesFont != other.PreferredNotesFont) return false;
            if (!this.TableFgColorNotesRow.ToArgb().Equals(other.TableFgColorNotesRow.ToArgb())) return false;
            if (!this.TableBgColorNotesRow.ToArgb().Equals(other.TableBgColorNotesRow.ToArgb())) return false;
            if (this.TableNotesRowIsBold != other.TableNotesRowIsBold) return false;
            if (this.ForceUpperCaseNotesRow != other.ForceUpperCaseNotesRow) return false;
            if (this.NotesRowAlignment != other.NotesRowAlignment) return false;

            if (this.PreferredTotalsRowFont != other.PreferredTotalsRowFont) return false;
            if (this.FontSizeTotalsRow != other.FontSizeTotalsRow) return false;
            if (!this.TableFgColorTotalsRow.ToArgb().Equals(other.TableFgColorTotalsRow.ToArgb())) return false;
            if (!this.TableBgColorTotalsRow.ToArgb().Equals(other.TableBgColorTotalsRow.ToArgb())) return false;
            if (this.TableTotalsRowIsBold != other.TableTotalsRowIsBold) return false;
            if (this.ForceUpperCaseTotalsRow != other.ForceUpperCaseTotalsRow) return false;

            return true;
        }

        /// <summary>
        /// Builds a multi-line, localized description covering page size and orientation, three
        /// font lines, and the state of the report and page headers and footers. Each detail line
        /// is indented two spaces and uses a "label: value" layout. Font sizes get a "pt" suffix;
        /// for example, the default data row gives "&lt;font&gt;, 10pt.".
        /// </summary>
        internal string ToSummary()
        {
            StringBuilder s = new StringBuilder();

            s.AppendLine(Localizer.GetString("REPS_Report_Style_Summary"));
            s.AppendLine(string.Format("  {0}: {1}", Localizer.GetString("REPS_Page_Size"), CvxLocalize.PageSizesEnumToText(this.PageSize, this.PageUnits)));
            s.AppendLine(string.Format("  {0}: {1}", Localizer.GetString("REPS_Page_Orientation"), CvxLocalize.PageOrientationEnumToText(this.PageOrientation)));

            s.AppendLine(string.Format("  {0}: {1}, {2}{3}.", Localizer.GetString("REPS_TitleRowFont"), this.TitleRowFont.ToString(), this.TitleRowFontSize.ToString(), "pt"));
            s.AppendLine(string.Format("  {0}: {1}, {2}{3}.", Localizer.GetString("REPS_HeaderRowsFont"), this.PreferredHeaderFont.ToString(), this.FontHeaderSize.ToString(), "pt"));
            s.AppendLine(string.Format("  {0}: {1}, {2}{3}.", Localizer.GetString("REPS_DataRowsFont"), this.PreferredFont.ToString(), this.FontSize.ToString(), "pt"));

            // Field count is list length divided by two because entries are label/value pairs.
            // With the default 10 header entries this shows 5. An odd length from a hand-built
            // list is rounded down, so 3 entries would show 1.
            if (this.ShowReportHeader)
                s.AppendLine(string.Format("  {0}: {1}", Localizer.GetString("REPS_Report_Header"), string.Format(Localizer.GetString("REPS_X_Fields"), (this.ReportHeaderFields.Count / 2).ToString())));
            else
                s.AppendLine(string.Format("  {0}: {1}", Localizer.GetString("REPS_Report_Header"), Localizer.GetString("EUI_No")));
            if (this.ShowReportFooter)
                s.AppendLine(string.Format("  {0}: {1}", Localizer.GetString("REPS_Report_Footer"), string.Format(Localizer.GetString("REPS_X_Fields"), (this.ReportFooterFields.Count / 2).ToString())));
            else
                s.AppendLine(string.Format("  {0}: {1}", Localizer.GetString("REPS_Report_Footer"), Localizer.GetString("EUI_No")));
            // Page header and footer texts are shown in quotes with their brace tokens unreplaced.
            // A hidden section prints the localized "no" word instead.
            if (this.ShowPageHeader)
                s.AppendLine(string.Format("  {0}: \"{1}\"", Localizer.GetString("REPS_Page_Header"), this.PageHeaderText.ToString()));
            else
                s.AppendLine(string.Format("  {0}: {1}", Localizer.GetString("REPS_Page_Header"), Localizer.GetString("EUI_No")));
            if (this.ShowPageFooter)
                s.AppendLine(string.Format("  {0}: \"{1}\"", Localizer.GetString("REPS_Page_Footer"), this.PageFooterText.ToString()));
            else
                s.AppendLine(string.Format("  {0}: {1}", Localizer.GetString("REPS_Page_Footer"), Localizer.GetString("EUI_No")));

            return s.ToString();
        }

        /// <summary>
        /// Makes a deep copy by serializing to memory and deserializing back. The copy has its own
        /// field lists and colour objects, so editing it does not change this instance. Only state
        /// that XmlSerializer writes out carries over to the copy.
        /// </summary>
        internal ReportStyle Clone()
        {
            using (var serializerStream = new MemoryStream())
            {
                // No namespace is given here, unlike the file methods. This is consistent because
                // the same serializer both writes and reads the stream.
                var serializer = new XmlSerializer(typeof(ReportStyle));
                serializer.Serialize(serializerStream, this);
                // The stream must be rewound to the start after writing; otherwise Deserialize
                // would begin reading at the end of the data and fail.
                serializerStream.Position = 0;
                return (ReportStyle)serializer.Deserialize(serializerStream);
            }
        }

        # endregion

    }
}
