// Stand-in for Telerik's spreadsheet streaming: writes one cell's value, formula and format.
using System;

namespace Telerik.Documents.SpreadsheetStreaming
{
    public interface ICellExporter : IDisposable
    {
        void SetValue(string value);

        void SetValue(double value);

        void SetFormula(string formula);

        void SetFormat(SpreadCellFormat cellFormat);
    }
}
