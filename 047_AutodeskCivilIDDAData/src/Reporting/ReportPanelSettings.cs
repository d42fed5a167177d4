/*
 * Holds the report export settings: where the report goes, which events it covers, and which
 * sections and columns it includes, with defaults for a new panel.
 */
namespace Autodesk.Civil.IDDA.Data.Reporting;

public class ReportPanelSettings
{
    public ExportPaths exportPaths { get; set; } = new ExportPaths();

    public string exportEventsSelection { get; set; } = "allUsed";

    public ExportOptionsSelection exportOptionsSelection { get; set; } = new ExportOptionsSelection();
}

public class ExportPaths
{
    /// <summary>
    /// Uses the local date at construction, so each new instance is named with the day it was
    /// created.
    /// </summary>
    public string folderName { get; set; } = DateTime.Now.ToString("yyyy-MM-dd") + "_Drainage Analysis Report";

    public string folderPath { get; set; } = string.Empty;
}

public class ExportOptionsSelection
{
    public bool analysisCriteria { get; set; } = true;

    public bool inputData { get; set; } = true;

    public bool analysisResults { get; set; } = true;

    public string analysisResultsColumns { get; set; } = "currentColumns";

    public bool includeGraphs { get; set; } = true;
}
