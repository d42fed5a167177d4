/*
 * Base of the input dialogs: the constructor builds a grid with one unsortable column per name
 * given, a result label, and OK and Cancel buttons. On load, the subclass's Fill puts its stored
 * values in the grid and Compute shows what they give; Compute runs again after each cell edit. OK
 * calls Keep and closes with DialogResult.OK only when Keep returns true, while Cancel closes
 * without calling Keep.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Express
{
    /// <summary>A dialog that edits a table of numbers and keeps it on OK.</summary>
    internal abstract class TableForm : Form
    {
        internal readonly DataGridView Table = new DataGridView();
        internal readonly Label Result = new Label();
        internal readonly Button OKBUT = new Button();
        internal readonly Button CANCELBUT = new Button();

        protected TableForm(string title, params string[] columns)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(520, 360);
            Table.Location = new Point(8, 8);
            Table.Size = new Size(504, 270);
            // Each subclass adds rows to match the arrays it indexes by row, so the grid offers no
            // extra blank row.
            Table.AllowUserToAddRows = false;
            Table.RowHeadersVisible = true;
            foreach (string column in columns)
            {
                int index = Table.Columns.Add(column, column);
                // Sorting is off so that grid row i keeps matching array entry i.
                Table.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            Result.Location = new Point(8, 286);
            Result.Size = new Size(504, 34);
            OKBUT.Text = "OK";
            OKBUT.Location = new Point(356, 326);
            OKBUT.Click += (s, e) => { if (Keep()) { DialogResult = DialogResult.OK; Close(); } };
            CANCELBUT.Text = "Cancel";
            CANCELBUT.Location = new Point(437, 326);
            CANCELBUT.DialogResult = DialogResult.Cancel;
            CancelButton = CANCELBUT;
            Controls.AddRange(new Control[] { Table, Result, OKBUT, CANCELBUT });
            Table.CellEndEdit += (s, e) => Compute();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Fill();
            Compute();
        }

        /// <summary>Puts the current values in the table.</summary>
        protected abstract void Fill();

        /// <summary>Shows what the values give.</summary>
        protected virtual void Compute()
        {
        }

        /// <summary>Keeps the values; false keeps the dialog open.</summary>
        protected abstract bool Keep();

        protected float Cell(int row, int column)
        {
            object value = Table[column, row].Value;
            // The indexer takes the column first. A null cell value becomes an empty string before
            // it is parsed with the current culture.
            return Module1.HHVal(Convert.ToString(value, CultureInfo.CurrentCulture));
        }

        protected void SetCell(int row, int column, float value, string format = "0.###")
        {
            // A zero value shows as a blank cell.
            Table[column, row].Value = value == 0 ? string.Empty : value.ToString(format);
        }
    }
}
