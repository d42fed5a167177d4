// Stand-in for the host CAD program's API: a table entity (rows, columns, cells, style).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Table : BlockReference
    {
        [DrawingField]
        private List<Row> rows = new List<Row> { new Row(0.25) };
        [DrawingField]
        private List<Column> columns = new List<Column> { new Column(2.5) };
        [DrawingField]
        private List<List<Cell>> cells = new List<List<Cell>> { new List<Cell> { new Cell() } };

        public Table() { }

        public ObjectId TableStyle { get; set; }
        public bool BreakEnabled { get; set; }

        public string TableStyleName => TableStyle.IsNull ? "Standard" : (database?.Find(TableStyle.OldId) as TableStyle)?.Name ?? "Standard";

        public RowsCollection Rows => new RowsCollection(rows);

        public ColumnsCollection Columns => new ColumnsCollection(columns);

        public CellRange Cells => new CellRange(this);

        /// <summary>Total width; setting it scales every column alike.</summary>
        public double Width
        {
            get => columns.Sum(c => c.Width);
            set
            {
                double w = Width;
                if (w > 0)
                    columns.ForEach(c => c.Width *= value / w);
            }
        }

        /// <summary>Total height; setting it scales every row alike.</summary>
        public double Height
        {
            get => rows.Sum(r => r.Height);
            set
            {
                double h = Height;
                if (h > 0)
                    rows.ForEach(r => r.Height *= value / h);
            }
        }

        internal Cell CellAt(int row, int column)
        {
            if (row < 0 || row >= rows.Count || column < 0 || column >= columns.Count)
                throw new Exception(ErrorStatus.InvalidIndex);
            var cell = cells[row][column];
            cell.Owner = this;
            cell.RowIndex = row;
            cell.ColumnIndex = column;
            return cell;
        }

        public void InsertRows(int row, double height, int rowsToInsert)
        {
            for (int i = 0; i < rowsToInsert; i++)
            {
                rows.Insert(row, new Row(height));
                cells.Insert(row, columns.Select(_ => new Cell()).ToList());
            }
        }

        public void DeleteRows(int row, int rowsToDelete)
        {
            rows.RemoveRange(row, rowsToDelete);
            cells.RemoveRange(row, rowsToDelete);
        }

        public void InsertColumns(int col, double width, int columnsToInsert)
        {
            for (int i = 0; i < columnsToInsert; i++)
            {
                columns.Insert(col, new Column(width));
                foreach (var r in cells)
                    r.Insert(col, new Cell());
            }
        }

        public void DeleteColumns(int col, int columnsToDelete)
        {
            columns.RemoveRange(col, columnsToDelete);
            foreach (var r in cells)
                r.RemoveRange(col, columnsToDelete);
        }

        public void SetRowHeight(double height) => rows.ForEach(r => r.Height = height);

        public void SetColumnWidth(double width) => columns.ForEach(c => c.Width = width);

        /// <summary>
        /// Empty in this stub, so rows and columns keep whatever sizes were set, whereas AutoCAD
        /// recomputes the table's layout from its contents here.
        /// </summary>
        public void GenerateLayout() { }

        /// <summary>The table hangs down and to the right of its position.</summary>
        public override Extents3d GeometricExtents
            => new Extents3d(new Point3d(Position.X, Position.Y - Height, Position.Z), new Point3d(Position.X + Width, Position.Y, Position.Z));

        protected override void AfterClone()
        {
            base.AfterClone();
            rows = rows.Select(r => new Row(r.Height) { Style = r.Style }).ToList();
            columns = columns.Select(c => new Column(c.Width) { Style = c.Style }).ToList();
            cells = cells.Select(r => r.Select(c => { var n = new Cell { Style = c.Style, BlockTableRecordId = c.BlockTableRecordId }; n.Value = c.Value; return n; }).ToList()).ToList();
        }
    }
}
