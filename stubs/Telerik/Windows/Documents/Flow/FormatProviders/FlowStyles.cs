// Stand-in for Telerik's flow documents: resolves table style values and column widths for the format writers.
using System.Collections.Generic;
using System.Linq;
using Telerik.Documents.Common.Model;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Styles;
using Telerik.Windows.Documents.Primitives;

namespace Telerik.Windows.Documents.Flow.FormatProviders
{
    internal static class FlowStyles
    {
        /// <summary>Default cell padding: 0.19 cm left and right, none above and below (in DIP).</summary>
        private static readonly Padding DefaultCellPadding = new Padding(7.2, 0, 7.2, 0);

        public static Style TableStyle(Table table) => table.Document?.StyleRepository.GetStyle(table.StyleId);

        /// <summary>
        /// Only the table style's own local values are read here, with cell padding falling back to
        /// a fixed default; a style it is based on is never consulted, unlike Telerik's style
        /// resolution, which follows the BasedOn chain.
        /// </summary>
        public static Padding CellPadding(Table table)
        {
            Style style = TableStyle(table);
            return style != null && style.TableProperties.TableCellPadding.HasLocalValue && style.TableProperties.TableCellPadding.LocalValue != null
                ? style.TableProperties.TableCellPadding.LocalValue
                : DefaultCellPadding;
        }

        public static TableBorders Borders(Table table)
        {
            Style style = TableStyle(table);
            return style != null && style.TableProperties.Borders.HasLocalValue ? style.TableProperties.Borders.LocalValue : null;
        }

        public static ThemableColor CellBackground(TableCell cell, Table table)
        {
            if (cell.Properties.BackgroundColor.HasLocalValue && cell.Properties.BackgroundColor.LocalValue != null)
            {
                return cell.Properties.BackgroundColor.LocalValue;
            }
            Style style = TableStyle(table);
            if (style == null) return null;
            if (style.TableCellProperties.BackgroundColor.HasLocalValue) return style.TableCellProperties.BackgroundColor.LocalValue;
            return style.TableProperties.BackgroundColor.HasLocalValue ? style.TableProperties.BackgroundColor.LocalValue : null;
        }

        public static VerticalAlignment CellVerticalAlignment(TableCell cell, Table table)
        {
            if (cell.Properties.VerticalAlignment.HasLocalValue) return cell.Properties.VerticalAlignment.LocalValue;
            Style style = TableStyle(table);
            return style != null && style.TableCellProperties.VerticalAlignment.HasLocalValue
                ? style.TableCellProperties.VerticalAlignment.LocalValue
                : VerticalAlignment.Top;
        }

        /// <summary>The table's width in DIP within the width available.</summary>
        public static double TableWidth(Table table, double available)
        {
            TableWidthUnit width = table.PreferredWidth;
            if (width == null || width.Type == TableWidthUnitType.Auto) return available;
            return width.Type == TableWidthUnitType.Percent ? available * width.Value / 100.0 : width.Value;
        }

        /// <summary>
        /// Column widths in DIP: each column takes the preferred width of its first single-column cell (a percent of the
        /// table or DIP); columns without one share evenly; the whole is then scaled to the table's width.
        /// </summary>
        public static double[] ColumnWidths(Table table, List<List<TableGridSlot>> grid, double tableWidth)
        {
            int count = grid.Count == 0 ? 0 : grid.Max(TableGrid.Width);
            var widths = new double[count];
            var known = new bool[count];
            foreach (List<TableGridSlot> row in grid)
            {
                foreach (TableGridSlot slot in row)
                {
                    if (slot.IsContinuation || slot.Cell.ColumnSpan != 1 || known[slot.Column]) continue;
                    TableWidthUnit width = slot.Cell.PreferredWidth;
                    if (width == null || width.Type == TableWidthUnitType.Auto) continue;
                    widths[slot.Column] = width.Type == TableWidthUnitType.Percent ? tableWidth * width.Value / 100.0 : width.Value;
                    known[slot.Column] = widths[slot.Column] > 0;
                }
            }
            int knownCount = known.Count(k => k);
            double knownSum = widths.Where((w, i) => known[i]).Sum();
            double share = knownCount == 0 ? tableWidth / System.Math.Max(1, count)
                : knownCount == count ? 0
                : System.Math.Max(knownSum / knownCount, (tableWidth - knownSum) / (count - knownCount));
            for (int i = 0; i < count; i++)
            {
                if (!known[i]) widths[i] = share;
            }
            double sum = widths.Sum();
            if (sum > 0)
            {
                for (int i = 0; i < count; i++) widths[i] = widths[i] * tableWidth / sum;
            }
            return widths;
        }

        /// <summary>The plain text of a paragraph; fields give their current result.</summary>
        public static string ParagraphText(Paragraph paragraph)
        {
            return string.Concat(paragraph.Inlines.Select(InlineText));
        }

        public static string InlineText(InlineBase inline)
        {
            switch (inline)
            {
                case Run run: return run.Text;
                default: return string.Empty;
            }
        }
    }
}
