/*
 * Response body for the rainfall selection read. Both properties are required, so creators must
 * set the dynamic flag and the selection list.
 */
using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public record RainfallSelectionOutput
    {
        public required bool isDynamic { get; set; }
        public required IEnumerable<AnalysisRainfallsSelection> rainfallSelection { get; set; }
    }
}
