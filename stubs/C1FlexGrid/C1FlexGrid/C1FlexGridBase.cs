// Stand-in for the ComponentOne FlexGrid library: the grid control, on a WinForms DataGridView.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Unlike the ComponentOne grid, which paints its own cells, this stub hosts a WinForms
    /// DataGridView and maps the grid's cursor, cell text and edit events onto it.
    /// </summary>
    public class C1FlexGridBase : UserControl, System.ComponentModel.ISupportInitialize
    {
        private int row;
        private int col;
        private bool raising;

        public C1FlexGridBase()
        {
            View = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                ColumnHeadersVisible = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                MultiSelect = false,
            };
            Controls.Add(View);
            View.CellEnter += (s, e) =>
            {
                if (raising) return;
                row = e.RowIndex;
                col = e.ColumnIndex;
                OnEnterCell(EventArgs.Empty);
            };
            View.CellBeginEdit += (s, e) =>
            {
                var args = new RowColEventArgs(e.RowIndex, e.ColumnIndex);
                BeforeEdit?.Invoke(this, args);
                e.Cancel = args.Cancel || e.RowIndex < FixedRowCount || e.ColumnIndex < FixedColCount;
            };
            View.CellEndEdit += (s, e) => AfterEdit?.Invoke(this, new RowColEventArgs(e.RowIndex, e.ColumnIndex));
            View.CellClick += (s, e) => OnClick(EventArgs.Empty);
            // The real grid draws a button in a cell whose combo list is "..." and raises
            // CellButtonClick when that button is clicked; this stub draws no button and raises
            // the event on a double-click of the cell instead.
            View.CellDoubleClick += (s, e) =>
            {
                if (ComboListAt(e.RowIndex, e.ColumnIndex) == "...")
                    CellButtonClick?.Invoke(this, new RowColEventArgs(e.RowIndex, e.ColumnIndex));
            };
        }

        public void BeginInit() => View.SuspendLayout();

        public void EndInit() => View.ResumeLayout();

        /// <summary>The grid underneath.</summary>
        protected DataGridView View { get; }

        protected int FixedRowCount { get; set; } = 1;
        protected int FixedColCount { get; set; } = 1;

        public event RowColEventHandler BeforeEdit;
        public event RowColEventHandler AfterEdit;
        public event RowColEventHandler CellButtonClick;
        public event EventHandler EnterCell;

        protected virtual void OnEnterCell(EventArgs e) => EnterCell?.Invoke(this, e);

        protected virtual string ComboListAt(int r, int c) => string.Empty;

        /// <summary>The current row; setting it moves the cursor without raising EnterCell.</summary>
        public int Row
        {
            get { return row; }
            set { row = value; MoveView(); }
        }

        /// <summary>The current column.</summary>
        public int Col
        {
            get { return col; }
            set { col = value; MoveView(); }
        }

        private void MoveView()
        {
            if (row < 0 || col < 0 || row >= View.RowCount || col >= View.ColumnCount) return;
            if (!View.Columns[col].Visible || !View.Rows[row].Visible) return;
            raising = true;
            try { View.CurrentCell = View[col, row]; }
            catch (InvalidOperationException) { }
            finally { raising = false; }
        }

        protected DataGridViewCell CellAt(int r, int c)
        {
            if (r < 0 || c < 0) return null;
            if (r >= View.RowCount || c >= View.ColumnCount) return null;
            return View[c, r];
        }

        public string GetCellText(int r, int c)
        {
            var cell = CellAt(r, c);
            return cell?.Value == null ? string.Empty : Convert.ToString(cell.Value);
        }

        public void SetCellText(int r, int c, string value)
        {
            var cell = CellAt(r, c);
            if (cell != null) cell.Value = value ?? string.Empty;
        }

        /// <summary>The text of the current cell.</summary>
        public override string Text
        {
            get { return GetCellText(row, col); }
            set { SetCellText(row, col, value); }
        }

        protected void StyleFixed()
        {
            for (int r = 0; r < View.RowCount; r++)
                for (int c = 0; c < View.ColumnCount; c++)
                {
                    bool isFixed = r < FixedRowCount || c < FixedColCount;
                    View[c, r].Style.BackColor = isFixed ? SystemColors.Control : SystemColors.Window;
                    View[c, r].ReadOnly = isFixed;
                }
        }
    }
}
