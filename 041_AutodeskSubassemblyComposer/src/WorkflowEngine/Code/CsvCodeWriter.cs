/*
 * Writes a list of CodeItem objects to the file named by Filename as CSV rows with no header line.
 * Sylvan's AsDataReader adapter feeds the list into the CSV writer, and the using block disposes
 * the writer when the copy ends.
 */
using Sylvan.Data;
using Sylvan.Data.Csv;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Code
{
    public class CsvCodeWriter
    {
        public string Filename { get; set; }

        public void Write(IList<CodeItem> codes)
        {
            var r = codes.AsDataReader();
            using (var csv = CsvDataWriter.Create(Filename, new CsvDataWriterOptions() { WriteHeaders = false }))
            {
                // copy data from source to csv writer 
                csv.Write(r);
            }
        }
    }
}
