// Stand-in for Telerik's spreadsheet streaming: the XLSX cell writer.
using ClosedXML.Excel;

namespace Telerik.Documents.SpreadsheetStreaming
{
    internal sealed class XlsxCellExporter : ICellExporter
    {
        private readonly IXLCell cell;

        public XlsxCellExporter(IXLCell cell)
        {
            this.cell = cell;
        }

        public void SetValue(string value)
        {
            // Text is kept as text, even where it looks like a number or date.
            cell.SetValue(value ?? string.Empty);
        }

        public void SetValue(double value)
        {
            cell.SetValue(value);
        }

        public void SetFormula(string formula)
        {
            cell.FormulaA1 = formula != null && formula.StartsWith("=") ? formula.Substring(1) : formula;
        }

        public void SetFormat(SpreadCellFormat format)
        {
            IXLStyle style = cell.Style;
            if (format.HorizontalAlignment.HasValue)
            {
                style.Alignment.Horizontal = ToHorizontal(format.HorizontalAlignment.Value);
            }
            if (format.VerticalAlignment.HasValue)
            {
                style.Alignment.Vertical = format.VerticalAlignment.Value == SpreadVerticalAlignment.Top ? XLAlignmentVerticalValues.Top
                    : format.VerticalAlignment.Value == SpreadVerticalAlignment.Center ? XLAlignmentVerticalValues.Center
                    : XLAlignmentVerticalValues.Bottom;
            }
            if (format.WrapText.HasValue) style.Alignment.WrapText = format.WrapText.Value;
            SetBorder(format.TopBorder, s => style.Border.TopBorder = s, c => style.Border.TopBorderColor = c);
            SetBorder(format.BottomBorder, s => style.Border.BottomBorder = s, c => style.Border.BottomBorderColor = c);
            SetBorder(format.LeftBorder, s => style.Border.LeftBorder = s, c => style.Border.LeftBorderColor = c);
            SetBorder(format.RightBorder, s => style.Border.RightBorder = s, c => style.Border.RightBorderColor = c);
            if (format.Fill is SpreadPatternFill fill)
            {
                // Every pattern fill is written as a solid fill in its pattern colour here;
                // Telerik writes the fill's own pattern type.
                style.Fill.PatternType = XLFillPatternValues.Solid;
                style.Fill.BackgroundColor = ToColor(fill.PatternColor);
            }
            if (format.FontFamily?.LocalValue != null) style.Font.FontName = format.FontFamily.LocalValue;
            if (format.FontSize.HasValue && format.FontSize.Value > 0) style.Font.FontSize = format.FontSize.Value;
            if (format.ForeColor != null) style.Font.FontColor = ToColor(format.ForeColor.LocalValue);
            if (format.IsBold.HasValue) style.Font.Bold = format.IsBold.Value;
            if (!string.IsNullOrEmpty(format.NumberFormat)) style.NumberFormat.Format = format.NumberFormat;
        }

        /// <summary>
        /// This does nothing, because each value and format is already written to the cell when it
        /// is set; Telerik's streaming exporter writes the cell out when it is disposed.
        /// </summary>
        public void Dispose()
        {
        }

        private static void SetBorder(SpreadBorder border, System.Action<XLBorderStyleValues> setStyle, System.Action<XLColor> setColor)
        {
            if (border == null) return;
            setStyle(ToBorderStyle(border.Style));
            if (border.Color != null) setColor(ToColor(border.Color.LocalValue));
        }

        private static XLColor ToColor(SpreadColor color) => XLColor.FromArgb(color.R, color.G, color.B);

        private static XLAlignmentHorizontalValues ToHorizontal(SpreadHorizontalAlignment alignment)
        {
            switch (alignment)
            {
                case SpreadHorizontalAlignment.Left: return XLAlignmentHorizontalValues.Left;
                case SpreadHorizontalAlignment.Center: return XLAlignmentHorizontalValues.Center;
                case SpreadHorizontalAlignment.Right: return XLAlignmentHorizontalValues.Right;
                case SpreadHorizontalAlignment.Justify: return XLAlignmentHorizontalValues.Justify;
                default: return XLAlignmentHorizontalValues.General;
            }
        }

        private static XLBorderStyleValues ToBorderStyle(SpreadBorderStyle style)
        {
            switch (style)
            {
                case SpreadBorderStyle.Thin: return XLBorderStyleValues.Thin;
                case SpreadBorderStyle.Medium: return XLBorderStyleValues.Medium;
                case SpreadBorderStyle.Thick: return XLBorderStyleValues.Thick;
                case SpreadBorderStyle.Dashed: return XLBorderStyleValues.Dashed;
                case SpreadBorderStyle.Dotted: return XLBorderStyleValues.Dotted;
                case SpreadBorderStyle.Double: return XLBorderStyleValues.Double;
                default: return XLBorderStyleValues.None;
            }
        }
    }
}
