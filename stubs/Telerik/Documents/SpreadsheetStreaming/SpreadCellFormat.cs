// Stand-in for Telerik's spreadsheet streaming: the format of one cell; unset members are left as Excel's defaults.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public class SpreadCellFormat
    {
        public SpreadHorizontalAlignment? HorizontalAlignment { get; set; }
        public SpreadVerticalAlignment? VerticalAlignment { get; set; }
        public SpreadBorder TopBorder { get; set; }
        public SpreadBorder BottomBorder { get; set; }
        public SpreadBorder LeftBorder { get; set; }
        public SpreadBorder RightBorder { get; set; }
        public ISpreadFill Fill { get; set; }
        public SpreadThemableFontFamily FontFamily { get; set; }
        /// <summary>Font size in points.</summary>
        public double? FontSize { get; set; }
        public SpreadThemableColor ForeColor { get; set; }
        public bool? IsBold { get; set; }
        public bool? WrapText { get; set; }
        public string NumberFormat { get; set; }
    }
}
