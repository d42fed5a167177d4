/*
 * Adds the result data to export to the report panel settings.
 */
using Autodesk.Civil.IDDA.Data.Result.Exporters;

namespace Autodesk.Civil.IDDA.Data.Reporting;

public class ExportReportData : ReportPanelSettings
{
    public List<ResultExportData> resultExportData { get; set; } = new List<ResultExportData>();
}
