/*
 * Holds drainage analysis preferences: environment, language, unit system and units, server
 * region, theme, table and report panel settings, and whether validation warnings are skipped.
 */
using Autodesk.Civil.IDDA.Data.Reporting;
using Autodesk.Civil.IDDA.Data.Utils;
using Autodesk.Civil.IDDA.Mgd;

namespace Autodesk.Civil.IDDA.Data
{
    internal class DrainageAnalysisPreferences
    {
        public EnvironmentType envType { get; set; }
        /// <summary>
        /// language, unitSystem, serverRegion and skipValidationWarnings are required, so every
        /// object initializer must set them.
        /// </summary>
        public required string language { get; set; }
        public required string unitSystem { get; set; }
        public CivilUnits units { get; set; } = new CivilUnits();
        public required string serverRegion { get; set; }
        public string theme { get; set; } = string.Empty;
        /// <summary>
        /// Table settings are untyped and default to an empty anonymous object.
        /// </summary>
        public object tableSettings { get; set; } = new { };
        public ReportPanelSettings reportPanelSettings { get; set; } = new ReportPanelSettings();
        public required bool skipValidationWarnings { get; set; }
    }
}
