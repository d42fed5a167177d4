/*
 * Shows one region report in a DataGridView whose columns come from headers that a derived grid
 * builds. LoadReport keeps the report, clears the grid and calls InitializeReportHeader to set
 * _headers. It then adds each header as a column, sizes the header row by the number of levels and
 * calls PopulateDataRows. When the headers have two levels, OnCellPainting paints the spanned
 * header cells itself: the column title goes in the lower half and the span title across the upper
 * half.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Civil.BrileTra
{
    using Autodesk.Civil.BrileTra.ViewModel;

    /// <summary>
    /// Grid of one region report. LoadReport takes the report, lets the derived grid build its
    /// headers, adds them as the columns and fills the rows. With two header levels the upper
    /// level shows the span titles over the columns each span covers.
    /// </summary>
    public abstract class AeccReportGrid : DataGridView
    {
        /// <summary>
        /// Set by the derived grid in InitializeReportHeader; if it stays null, the grid gets no
        /// columns and no span painting.
        /// </summary>
        protected AeccReportHeaders _headers;
        protected RegionReportBase _dataSource;

        protected AeccReportGrid()
        {
            // Rows come only from the report, so the user can't add, delete or resize them.
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        public RegionReportBase ReportDataSource => _dataSource;

        public AeccReportHeaders ReportHeaders => _headers;

        public void LoadReport(RegionReportBase report)
        {
            _dataSource = report;
            Rows.Clear();
            Columns.Clear();
            // Runs after the clear so the derived grid builds headers for the new report, which is
            // null when there is no current region.
            InitializeReportHeader();
            if (_headers != null)
            {
                foreach (AeccReportHeader header in _headers.Headers)
                {
                    Columns.Add(header);
                }
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                // Each header level gets one fixed band: a 13-pixel font with two levels gives (13
                // + 8) * 2 = 42 pixels.
                ColumnHeadersHeight = (Font.Height + 8) * _headers.HeaderLevels;
            }
            PopulateDataRows();
        }

        protected abstract void InitializeReportHeader();

        public abstract void PopulateDataRows();

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            AeccReportSpanInfo span;
            // Only header cells (row -1) of columns listed in a span are painted here, and only
            // with two or more levels; every other cell keeps the default painting.
            if (e.RowIndex != -1 || e.ColumnIndex < 0 || _headers == null || _headers.HeaderLevels < 2 ||
                !_headers.SpanColumns.TryGetValue(e.ColumnIndex, out span))
            {
                return;
            }

            // Lower half: the column's own title; upper half: the span title, drawn once over
            // the visible columns of the span.
            Rectangle cellBounds = e.CellBounds;
            int upper = cellBounds.Height / 2;
            e.PaintBackground(cellBounds, false);
            Rectangle lower = new Rectangle(cellBounds.X, cellBounds.Y + upper, cellBounds.Width, cellBounds.Height - upper);
            TextRenderer.DrawText(e.Graphics, Columns[e.ColumnIndex].HeaderText, Font, lower, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
            using (Pen pen = new Pen(GridColor))
            {
                e.Graphics.DrawLine(pen, cellBounds.Left, cellBounds.Top + upper, cellBounds.Right, cellBounds.Top + upper);
            }
            // Only the span's first visible column draws the span title, sized to the summed width
            // of the span's visible columns, so hidden columns leave no gap.
            if (e.ColumnIndex == FirstVisibleColumnInSpan(span))
            {
                int width = 0;
                for (int i = span.Left; i <= span.Right && i < Columns.Count; i++)
                {
                    if (Columns[i].Visible)
                        width += Columns[i].Width;
                }
                Rectangle title = new Rectangle(cellBounds.X, cellBounds.Y, width, upper);
                e.Graphics.SetClip(new Rectangle(cellBounds.X, cellBounds.Y, DisplayRectangle.Width, upper));
                TextRenderer.DrawText(e.Graphics, span.Title, Font, title, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
                e.Graphics.ResetClip();
            }
            // Stops the grid's own painting of this header cell.
            e.Handled = true;
        }

        private int FirstVisibleColumnInSpan(AeccReportSpanInfo span)
        {
            for (int i = span.Left; i <= span.Right && i < Columns.Count; i++)
            {
                if (Columns[i].Visible)
                    return i;
            }
            return -1;
        }
    }
}
