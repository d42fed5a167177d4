using Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters;
using ClosedXML.Excel;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters
{
    /// <summary>
    /// The result tables of one rainfall event as the page lays them out (names, column order,
    /// headers and translated texts), ready to be written as worksheets.
    /// </summary>
    public class ResultExportData
    {
        public RainfallEventInfo? rainfallEventInfo { get; set; }
        public CellTranslations cellTranslations { get; set; } = new CellTranslations();
        public Dictionary<string, string> statusTranslations { get; set; } = [];
        public ResultTable<NetworkResult> network { get; set; } = new();
        public ResultTable<ConnectionResult> connections { get; set; } = new();
        public ResultTable<InflowResult> inflows { get; set; } = new();
        public ResultTable<StructureResult> structures { get; set; } = new();
        public ResultTable<SwcResult> swcs { get; set; } = new();

        /// <summary>Writes the result tables as a workbook at the given path.</summary>
        public void Export(string path)
        {
            using var workbook = new XLWorkbook();
            new ResultDataExport().Export(workbook, this);
            if (workbook.Worksheets.Count == 0)
                workbook.AddWorksheet(string.IsNullOrEmpty(network.name) ? "Results" : network.name);
            workbook.SaveAs(path);
        }
    }

    /// <summary>The rainfall and storm event a set of results belongs to, with their labels.</summary>
    public class RainfallEventInfo
    {
        public string RainfallId { get; set; } = string.Empty;
        public string EventId { get; set; } = string.Empty;
        public string RainfallLabel { get; set; } = string.Empty;
        public string EventLabel { get; set; } = string.Empty;
        /// <summary>Empty when the event has no rainfall increase applied.</summary>
        public string IncreaseRainfallId { get; set; } = string.Empty;
    }

    /// <summary>Which translated text a missing string cell shows.</summary>
    public enum StringCellType
    {
        NotAvailable,
        NetworkName,
        Connection,
    }

    /// <summary>Whether a structure or storage overflowed during the event.</summary>
    public enum FloodStatus
    {
        None,
        Surcharged,
        Flooded,
    }

    public class ConnectionResult
    {
        public string name { get; set; } = string.Empty;
        [StringCellAtributte(StringCellType.Connection)] public string? startStructure { get; set; }
        [StringCellAtributte(StringCellType.Connection)] public string? endStructure { get; set; }
        public double? maxFlow { get; set; }
        public double? maxVelocity { get; set; }
        public double? maxDepth { get; set; }
        public double? capacity { get; set; }
        public double? flowCapacity { get; set; }
        public double? hglUpstream { get; set; }
        public double? hglDownstream { get; set; }
        public double? eglUpstream { get; set; }
        public double? eglDownstream { get; set; }
        public double? totalDischargeVolume { get; set; }
    }

    public class StructureResult
    {
        public string name { get; set; } = string.Empty;
        public double? maxInflow { get; set; }
        public double? maxOutflow { get; set; }
        public double? maxDepth { get; set; }
        public double? maxLevel { get; set; }
        public double? hgl { get; set; }
        public double? egl { get; set; }
        public double? maxFloodedVolume { get; set; }
        public FloodStatus status { get; set; }
    }

    public class SwcResult
    {
        public string name { get; set; } = string.Empty;
        public double? maxInflow { get; set; }
        public double? maxOutflow { get; set; }
        public double? maxDepth { get; set; }
        public double? maxLevel { get; set; }
        public double? maxVolume { get; set; }
        public FloodStatus status { get; set; }
    }
}
