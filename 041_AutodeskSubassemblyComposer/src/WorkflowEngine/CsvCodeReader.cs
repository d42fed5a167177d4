/*
 * Reads a whole delimited text file into rows of strings using Sylvan's CSV reader with no header
 * row, so the first line comes back as data.
 */
using Sylvan.Data.Csv;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class CsvCodeReader
    {
        public string Filename { get; set; }
        public char Delimiter { get; set; }
        public int ColumnCount { get; set; }

        public IList<string[]> ReadAll()
        {
            var ret = new List<string[]>();
            using (var csv = CsvDataReader.Create(Filename,
                new CsvDataReaderOptions
                {
                    Delimiter = Delimiter,
                    HasHeaders = false
                }))
            {
                // ReadAll overwrites ColumnCount with the reader's field count and reads that many
                // fields from every row.
                ColumnCount = csv.FieldCount;
                while (csv.Read())
                    ret.Add(Enumerable.Range(0, ColumnCount).Select(i => csv.GetString(i)).ToArray());
            }
            return ret;
        }
    }
}
