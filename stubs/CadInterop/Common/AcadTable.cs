// Stand-in for the host CAD program's COM interop: a table, wrapping the drawing table.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Interop.Common
{
    /// <summary>
    /// Merged ranges, cell content colours and the three suppression flags are only recorded by
    /// this stub, keyed by table id or held by the wrapper, whereas the host applies them to the
    /// table itself.
    /// </summary>
    public class AcadTable : AcadEntity, IAcadTable
    {
        // Merged ranges and cell colours are kept with the wrapper's table, by its id.
        private static readonly Dictionary<ObjectId, List<int[]>> merged = new Dictionary<ObjectId, List<int[]>>();
        private static readonly Dictionary<ObjectId, Dictionary<long, AcadAcCmColor>> colours = new Dictionary<ObjectId, Dictionary<long, AcadAcCmColor>>();

        public AcadTable(ObjectId id) : base(id) { }

        private Table Table => (Table)Read();

        public int Rows => Table.Rows.Count;

        public int Columns => Table.Columns.Count;

        public void SetText(int row, int col, string pStr)
        {
            ((Table)Write()).Cells[row, col].TextString = pStr;
        }

        public string GetText(int row, int col) => Table.Cells[row, col].TextString;

        public void SetRowHeight(int row, double height)
        {
            ((Table)Write()).Rows[row].Height = height;
        }

        public void SetColumnWidth(int col, double width)
        {
            ((Table)Write()).Columns[col].Width = width;
        }

        public void MergeCells(int minRow, int maxRow, int minCol, int maxCol)
        {
            if (!merged.TryGetValue(ObjectId, out var ranges))
                merged[ObjectId] = ranges = new List<int[]>();
            ranges.Add(new[] { minRow, maxRow, minCol, maxCol });
        }

        public void UnmergeCells(int minRow, int maxRow, int minCol, int maxCol)
        {
            if (merged.TryGetValue(ObjectId, out var ranges))
                ranges.RemoveAll(r => r[0] == minRow && r[1] == maxRow && r[2] == minCol && r[3] == maxCol);
        }

        /// <summary>The merged ranges: top row, bottom row, left column, right column.</summary>
        public IList<int[]> MergedRanges => merged.TryGetValue(ObjectId, out var ranges) ? ranges : new List<int[]>();

        public void SetCellContentColor(int row, int col, AcadAcCmColor color)
        {
            if (!colours.TryGetValue(ObjectId, out var byCell))
                colours[ObjectId] = byCell = new Dictionary<long, AcadAcCmColor>();
            byCell[((long)row << 32) | (uint)col] = color;
        }

        public AcadAcCmColor GetCellContentColor(int row, int col) =>
            colours.TryGetValue(ObjectId, out var byCell) && byCell.TryGetValue(((long)row << 32) | (uint)col, out var c) ? c : TrueColor;

        /// <summary>
        /// These flags live on this wrapper alone, so a fresh wrapper of the same table reads
        /// false.
        /// </summary>
        public bool RegenerateTableSuppressed { get; set; }

        public bool TitleSuppressed { get; set; }

        public bool HeaderSuppressed { get; set; }

        public string StyleName
        {
            get => Table.TableStyleName;
            set
            {
                var table = (Table)Write();
                var dictionaryId = table.Database.TableStyleDictionaryId;
                if (dictionaryId.IsNull)
                    return;
                var dictionary = (DBDictionary)dictionaryId.GetObject(OpenMode.ForRead);
                if (dictionary.Contains(value))
                    table.TableStyle = dictionary.GetAt(value);
            }
        }
    }
}
