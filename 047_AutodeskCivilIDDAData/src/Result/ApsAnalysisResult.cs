using Autodesk.Civil.IDDA.API.Data.RainfallManagement;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Autodesk.Civil.IDDA.Data.Result
{
    /// <summary>
    /// The result summary of an analysis as the service sends it, plus the labels of the rainfalls
    /// and storm events it refers to, read from the drawing's rainfall library so the page can name
    /// each run.
    /// </summary>
    public class ApsAnalysisResult
    {
        [JsonProperty("$APS.JSON")]
        public string ApsJson { get; set; } = "1.0.0";

        [JsonProperty("$typeid")]
        public string Typeid { get; set; } = "autodesk.aec.water.payload:idda.results-1.0.0";

        [JsonProperty("$value")]
        public Autodesk_aec_water_payload_idda_results_1_0_0 Value { get; set; } = new();

        [JsonProperty("labelsMap")]
        public ResultLabelsMap LabelsMap { get; set; } = new();

        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            LabelsMap = ReloadRainfallsLabelMap();
        }

        /// <summary>
        /// Labels of the rainfalls and events the runs name, from the working drawing's library;
        /// a rainfall the library no longer holds gets no entry.
        /// </summary>
        public ResultLabelsMap ReloadRainfallsLabelMap()
        {
            var map = new ResultLabelsMap();
            var rainfallIds = Value.AnalysisRuns.Values
                .Select(run => run.ResultSummariesAnalysisRun?.WaterResultsEventMapping?.Value?.RainfallId)
                .Where(id => !string.IsNullOrEmpty(id))
                .Distinct()
                .Cast<string>()
                .ToList();
            if (rainfallIds.Count == 0)
                return map;

            IEnumerable<RainfallSetOverviewOutput> overviews;
            try
            {
                overviews = RainfallRepositoryFactory.Create().GetRainfallSetsOverviews(rainfallIds).ToList();
            }
            catch (Exception)
            {
                return map;
            }

            foreach (var overview in overviews.Where(o => o != null))
            {
                map.Rainfalls[overview.rainfallId] = overview.rainfallLabel;
                foreach (var ev in overview.eventsOverviews ?? [])
                    map.Events[ev.eventId] = ev.eventLabel;
            }
            return map;
        }
    }

    /// <summary>Rainfall and storm event labels keyed by their ids.</summary>
    public class ResultLabelsMap
    {
        [JsonProperty("rainfalls")]
        public Dictionary<string, string> Rainfalls { get; set; } = new();

        [JsonProperty("events")]
        public Dictionary<string, string> Events { get; set; } = new();
    }
}
