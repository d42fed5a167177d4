// Stand-in for the ComponentOne FlexGrid library: the classic (VSFlexGrid-style) grid.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Classic
{
    public class C1FlexGridClassic : C1FlexGridBase
    {
        private readonly Dictionary<int, string> comboLists = new Dictionary<int, string>();
        private readonly Dictionary<int, AlignmentSettings> fixedAlignment = new Dictionary<int, AlignmentSettings>();
        private readonly Dictionary<int, bool> mergeCol = new Dictionary<int, bool>();
        private readonly Dictionary<int, bool> mergeRow = new Dictionary<int, bool>();
        private EditableSettings editable = EditableSettings.flexEDKbdMouse;
        private Font boldFont;

        public C1FlexGridClassic()
        {
            Rows = 2;
            Cols = 2;
            ColWidth = new IndexedValues<int>(get_ColWidth, set_ColWidth);
            RowHeight = new IndexedValues<int>(get_RowHeight, set_RowHeight);
            ColAlignment = new IndexedValues<AlignmentSettings>(get_ColAlignment, set_ColAlignment);
            FixedAlignment = new IndexedValues<AlignmentSettings>(c => fixedAlignment.TryGetValue(c, out var a) ? a : AlignmentSettings.flexAlignLeftCenter, set_FixedAlignment);
            MergeCol = new IndexedValues<bool>(c => mergeCol.TryGetValue(c, out var m) && m, set_MergeCol);
            MergeRow = new IndexedValues<bool>(r => mergeRow.TryGetValue(r, out var m) && m, set_MergeRow);
        }

        public int Rows
        {
            get { return View.RowCount; }
            set
            {
                if (View.ColumnCount == 0) View.ColumnCount = 1;
                View.RowCount = Math.Max(0, value);
                StyleFixed();
            }
        }

        public int Cols
        {
            get { return View.ColumnCount; }
            set
            {
                View.ColumnCount = Math.Max(1, value);
                foreach (DataGridViewColumn column in View.Columns) column.SortMode = DataGridViewColumnSortMode.NotSortable;
                StyleFixed();
            }
        }

        public int FixedRows
        {
            get { return FixedRowCount; }
            set { FixedRowCount = value; StyleFixed(); }
        }

        public int FixedCols
        {
            get { return FixedColCount; }
            set { FixedColCount = value; StyleFixed(); }
        }

        /// <summary>Choices offered when the current cell is edited ("a|b|c"); "..." shows a cell button.</summary>
        public string ComboList
        {
            get { return comboLists.TryGetValue(Row, out var list) ? list : string.Empty; }
            set { comboLists[Row] = value ?? string.Empty; }
        }

        /// <summary>
        /// The real grid opens a drop-down of the "|"-separated choices while a cell is edited;
        /// this stub shows no list. It uses the stored text only to detect "..." on a double-click,
        /// and keeps one list per row that applies to every column.
        /// </summary>
        protected override string ComboListAt(int r, int c) => comboLists.TryGetValue(r, out var list) ? list : string.Empty;

        /// <summary>
        /// The real RowSel gives the far end of a selected range and can differ from Row; here it
        /// always equals Row.
        /// </summary>
        public int RowSel => Row;

        public EditableSettings Editable
        {
            get { return editable; }
            set { editable = value; View.ReadOnly = value == EditableSettings.flexEDNone; }
        }

        /// <summary>
        /// Only stored here: flexRDNone does not stop repainting as it does in the real grid.
        /// </summary>
        public RedrawSettings Redraw { get; set; } = RedrawSettings.flexRDDirect;

        public bool CellFontBold
        {
            get { var cell = CellAt(Row, Col); return cell?.Style.Font?.Bold ?? false; }
            set
            {
                var cell = CellAt(Row, Col);
                if (cell == null) return;
                if (value && boldFont == null) boldFont = new Font(Font, FontStyle.Bold);
                cell.Style.Font = value ? boldFont : null;
            }
        }

        public Color CellForeColor
        {
            get { return CellAt(Row, Col)?.Style.ForeColor ?? ForeColor; }
            set { var cell = CellAt(Row, Col); if (cell != null) cell.Style.ForeColor = value; }
        }

        public Color CellBackColor
        {
            get { return CellAt(Row, Col)?.Style.BackColor ?? BackColor; }
            set { var cell = CellAt(Row, Col); if (cell != null) cell.Style.BackColor = value; }
        }

        public IndexedValues<int> ColWidth { get; }
        public IndexedValues<int> RowHeight { get; }
        public IndexedValues<AlignmentSettings> ColAlignment { get; }
        public IndexedValues<AlignmentSettings> FixedAlignment { get; }
        public IndexedValues<bool> MergeCol { get; }
        public IndexedValues<bool> MergeRow { get; }

        public int get_ColWidth(int c) => c < View.ColumnCount ? View.Columns[c].Width : 0;

        public void set_ColWidth(int c, int width)
        {
            if (c >= View.ColumnCount) return;
            View.Columns[c].Visible = width != 0;
            if (width > 0) View.Columns[c].Width = Math.Max(2, width);
        }

        public int get_RowHeight(int r) => r < View.RowCount ? View.Rows[r].Height : 0;

        public void set_RowHeight(int r, int height)
        {
            if (r >= View.RowCount) return;
            View.Rows[r].Visible = height != 0;
            if (height > 0) View.Rows[r].Height = Math.Max(2, height);
        }

        public AlignmentSettings get_ColAlignment(int c)
        {
            if (c >= View.ColumnCount) return AlignmentSettings.flexAlignLeftCenter;
            switch (View.Columns[c].DefaultCellStyle.Alignment)
            {
                case DataGridViewContentAlignment.MiddleCenter: return AlignmentSettings.flexAlignCenterCenter;
                case DataGridViewContentAlignment.MiddleRight: return AlignmentSettings.flexAlignRightCenter;
                default: return AlignmentSettings.flexAlignLeftCenter;
            }
        }

        public void set_ColAlignment(int c, AlignmentSettings alignment)
        {
            if (c >= View.ColumnCount) return;
            View.Columns[c].DefaultCellStyle.Alignment = alignment == AlignmentSettings.flexAlignCenterCenter ? DataGridViewContentAlignment.MiddleCenter
                : alignment == AlignmentSettings.flexAlignRightCenter ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        public void set_FixedAlignment(int c, AlignmentSettings alignment) => fixedAlignment[c] = alignment;
        public void set_MergeCol(int c, bool merge) => mergeCol[c] = merge;
        public void set_MergeRow(int r, bool merge) => mergeRow[r] = merge;

        /// <summary>
        /// Only flexcpText is applied here; every other setting is ignored, whereas the real grid
        /// sets the matching cell property.
        /// </summary>
        public void set_Cell(CellPropertySettings setting, int r, int c, object value)
        {
            if (setting == CellPropertySettings.flexcpText) SetCellText(r, c, Convert.ToString(value));
        }

        /// <summary>Empties every cell.</summary>
        public void Clear()
        {
            comboLists.Clear();
            for (int r = 0; r < View.RowCount; r++)
                for (int c = 0; c < View.ColumnCount; c++)
                    View[c, r].Value = string.Empty;
        }

        /// <summary>
        /// These settings, like FixedAlignment, MergeCol and MergeRow, are only stored in this
        /// stub: no cells are merged, no outline tree is drawn and the grid's look does not change,
        /// unlike in the real grid.
        /// </summary>
        public MergeSettings MergeCells { get; set; }
        public HighLightEnum HighLight { get; set; }
        public FocusRectEnum FocusRect { get; set; }
        public ExplorerBarSettings ExplorerBar { get; set; }
        public OutlineBarSettings OutlineBar { get; set; }
        public AllowUserResizeSettings AllowUserResizing { get; set; }
        public bool AllowSelection { get; set; } = true;
        public bool AllowBigSelection { get; set; } = true;
        public bool ExtendLastCol { get; set; }
        public double AutoSearchDelay { get; set; }
        public int OutlineCol { get; set; }
        public Color BackColorSel { get; set; } = SystemColors.Highlight;
        public Color GridColorFixed { get; set; } = SystemColors.ControlDark;
        public Color SheetBorder { get; set; } = SystemColors.WindowFrame;
        public Color TreeColor { get; set; } = SystemColors.ControlDark;
        public Image NodeOpenPicture { get; set; }
        public Image NodeClosedPicture { get; set; }
        public string StyleInfo { get; set; }
        public GridTree Tree { get; } = new GridTree();
        public GridPrinter PrintParameters { get; } = new GridPrinter();

        /// <summary>Prints the grid's cells as a text table on the default printer.</summary>
        public bool PrintGrid(string title, bool promptUser, int orientation, int marginX, int marginY)
        {
            // promptUser, orientation and the margins are ignored, and true is returned; the real
            // method shows a print dialog when promptUser is true.
            using (var document = new System.Drawing.Printing.PrintDocument())
            {
                document.DocumentName = title;
                document.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    using (var font = new Font(FontFamily.GenericMonospace, 9f))
                    {
                        e.Graphics.DrawString(title, font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics) * 2;
                        for (int r = 0; r < Rows; r++)
                        {
                            var line = new System.Text.StringBuilder();
                            for (int c = 0; c < Cols; c++) line.Append(GetCellText(r, c).PadRight(14));
                            e.Graphics.DrawString(line.ToString(), font, Brushes.Black, e.MarginBounds.Left, y);
                            y += font.GetHeight(e.Graphics);
                        }
                    }
                };
                document.Print();
            }
            return true;
        }
    }
}
