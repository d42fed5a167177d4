/*
 * Copies hydraulic analysis results onto Civil 3D drainage objects inside a transaction the caller
 * supplies. Each connection summary is matched to a pipe and each structure summary to a structure
 * by GUID, through the drainage-system reader's lookup. Values are converted to feet or cubic feet
 * per second before being written. Pipes also get a return period, read once per call from the
 * label of the run's storm in its IDF rainfall set.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using Autodesk.Civil.IDDA.Data.Result;
using Autodesk.Civil.IDDA.Data.Utils;
using System.Linq;

namespace Autodesk.Civil.IDDA.Data
{
    public static class ResultApplier
    {
        /// <summary>
        /// Compared with a rainfall set's rainfallType to recognise IDF sets.
        /// </summary>
        private static readonly string IdfTypeId = new Autodesk_aec_water_rainfall_idf_1_0_0_infoObj().Typeid;

        public static void Apply(
            Autodesk_aec_water_payload_idda_results_analysisRun_1_0_0 result,
            Transaction tx)
        {
            if (result.ConnectionSummaryResults != null)
            {
                // Computed once, outside the loop, so every pipe in the run gets the same value. A
                // null rainfall id is sent as an empty string, and First throws if the repository
                // returns no overview.
                int returnPeriod = FindReturnPeriodFromIDFRainfallOverview(
                    RainfallRepositoryFactory.Create().GetRainfallSetsOverviews([result.ResultSummariesAnalysisRun.WaterResultsEventMapping.Value.RainfallId ?? ""]).First(),
                    result.ResultSummariesAnalysisRun.WaterResultsEventMapping.Value.StormId);


                foreach (var connSummary in result.ConnectionSummaryResults.Values)
                {
                    var objectId = APSDrainageSystemReader.Instance()
                        .ObjectIdLookup
                        .GetObjectIdFromGuid(connSummary.Id);
                    // GUIDs with no drawing object, or mapped to ObjectId.Null, are skipped.
                    if (objectId != null && objectId != ObjectId.Null)
                    {
                        // The as-cast gives null for any entity that is not a Pipe, and that
                        // entity is then left untouched.
                        Pipe? pipe = tx.GetObject(objectId!.Value, OpenMode.ForWrite) as Pipe;
                        if (pipe != null)
                        {
                            pipe.HydraulicGradeLineUp = UnitConversion.ConvertValueToFeet(connSummary.WaterResultSummariesConnection.Value.HydraulicGradeLineUpstream);
                            pipe.HydraulicGradeLineDown = UnitConversion.ConvertValueToFeet(connSummary.WaterResultSummariesConnection.Value.HydraulicGradeLineDownstream);
                            pipe.EnergyGradeLineUp = UnitConversion.ConvertValueToFeet(connSummary.WaterResultSummariesConnection.Value.EnergyGradeLineUpstream);
                            pipe.EnergyGradeLineDown = UnitConversion.ConvertValueToFeet(connSummary.WaterResultSummariesConnection.Value.EnergyGradeLineDownstream);
                            // Maximum flow is converted to cubic metres per second first, then to
                            // cubic feet per second.
                            pipe.FlowRate = UnitConversion.ConvertMetresCubedPerSecondToCubicFeetPerSecond(UnitConversion.ConvertValueToMetresCubedPerSecond(connSummary.WaterResultSummariesConnection.Value.MaximumFlow));
                            // Zero means no return period was found, so the pipe keeps its
                            // existing value.
                            if (returnPeriod != 0)
                                pipe.ReturnPeriod = returnPeriod;
                        }
                    }
                }
            }

            if (result.StructureSummaryResults != null)
            {
                foreach (var structSummary in result.StructureSummaryResults.Values)
                {
                    var objectId = APSDrainageSystemReader.Instance()
                        .ObjectIdLookup
                        .GetObjectIdFromGuid(structSummary.Id);
                    if (objectId != null && objectId != ObjectId.Null)
                    {
                        // Structures get only grade lines, in feet. This block runs whether or not
                        // connection results exist.
                        Structure? structure = tx.GetObject(objectId!.Value, OpenMode.ForWrite) as Structure;
                        if (structure != null)
                        {
                            structure.HydraulicGradeLine = UnitConversion.ConvertValueToFeet(structSummary.WaterResultSummariesStructure.Value.HydraulicGradeLine);
                            structure.EnergyGradeLine = UnitConversion.ConvertValueToFeet(structSummary.WaterResultSummariesStructure.Value.EnergyGradeLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 whenever no integer return period can be read: a null set, a non-IDF set, no
        /// events, no event with the given id, or a label that is not an integer.
        /// </summary>
        private static int FindReturnPeriodFromIDFRainfallOverview(RainfallSetOverviewOutput rainfallSet, string stormId)
        {
            if (rainfallSet == null)
                return 0;

            if (rainfallSet.rainfallType != IdfTypeId)
                return 0;

            if (rainfallSet.eventsOverviews == null || !rainfallSet.eventsOverviews.Any())
                return 0;

            RainfallEventOverviewOutput? storm = rainfallSet?.eventsOverviews?.FirstOrDefault(e => e.eventId == stormId);
            if (storm == null)
                return 0;

            // For example, a label of "100" gives 100, while "100-year" fails the parse and gives
            // 0.
            if (int.TryParse(storm.eventLabel, out int returnPeriod))
                return returnPeriod;

            return 0;
        }
    }
}
