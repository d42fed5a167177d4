/*
 * Declares the IDF rainfall types. IDFRainfall carries only an enum of file formats.
 * IDFRainfallEvent describes one event by id, storm guid, return period and duration–intensity
 * list, and all four properties are required in initializers.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public class IDFRainfall
    {
        public IDFRainfall() { }

        public enum IDFFileFormats
        {
            Custom, NOAA, Hydraflow, SSA
        }
    }

    public class IDFRainfallEvent
    {
        public required string eventId { get; set; }
        public required string stormGuid { get; set; }
        public required double returnPeriod { get; set; }
        public required List<Autodesk_aec_water_rainfall_idf_durationIntensity_1_0_0> durationIntensities { get; set; }

    }
}
