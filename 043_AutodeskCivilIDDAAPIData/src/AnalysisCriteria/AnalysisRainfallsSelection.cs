/*
 * One rainfall picked for analysis, with its label, id, type and event overviews; all four members
 * are required, so each must be set when the record is created.
 */
using Autodesk.Civil.IDDA.API.Data.RainfallManagement;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
public record AnalysisRainfallsSelection
{
    public required string rainfallLabel { get; set; }
    public required string rainfallId { get; set; }

    public required string rainfallType { get; set; }

    public required IEnumerable<RainfallEventOverviewOutput> eventOverviews { get; set; }
}
