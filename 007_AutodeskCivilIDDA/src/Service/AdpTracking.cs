/*
 * Tallies the contents of a drainage analysis input. Every drainage system adds its network
 * element counts, per-type inflow counts and per-shape cross-section counts into one
 * AnalysisObjectCounts, then each criteria rainfall adds counts by its type id. The filled counts
 * go to a new AnalysisCommand whose Reached is called once; nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.Client.DrainageWaypoints;

namespace Autodesk.Civil.IDDA.Service
{
    /// <summary>
    /// Static class to help with taking objects tracking info.
    /// </summary>
    public static class AdpTracking
    {
        /// <summary>
        /// Track information on analysis objects
        /// </summary>
        public static void TrackAnalysisObjects(Autodesk_aec_water_payload_idda_input_1_0_1 apsInput)
        {
            // One accumulator is shared by all drainage systems, so each field ends as a total
            // over the whole input rather than per system.
            var analysisObjectCounts = new AnalysisCommand.AnalysisObjectCounts();

            foreach (KeyValuePair<string, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0> drainageSystem in apsInput.DrainageSystems)
            {
                // Network
                analysisObjectCounts.connectionCount += drainageSystem.Value.Connections.Count;
                analysisObjectCounts.structureCount += drainageSystem.Value.Structures.Count;

                // inflowCount counts every inflow, including those whose type id matches none of
                // the specific buckets below, so the per-type counts can add up to less than it.
                analysisObjectCounts.inflowCount += drainageSystem.Value.Inflows.Count;

                analysisObjectCounts.swcCount += drainageSystem.Value.StormWaterControls.Count;

                // Inflows

                var inflowDictionary = drainageSystem.Value.Inflows
                    .GroupBy(inflow => inflow.Value.WaterInflow.Typeid)
                    .ToDictionary(g => g.Key, g => g.Count());

                // Inflows are grouped by their type id, and a type absent from this system yields
                // 0 from GetValueOrDefault. For example, inflows typed scs, scs and rational add 2
                // to scsCount and 1 to rationalCount.
                analysisObjectCounts.scsCount += inflowDictionary.GetValueOrDefault("autodesk.aec.water:inflow.scs-1.0.0", 0);
                analysisObjectCounts.tocCount += inflowDictionary.GetValueOrDefault("autodesk.aec.water:inflow.toc-1.0.0", 0);
                analysisObjectCounts.sbuhCount += inflowDictionary.GetValueOrDefault("autodesk.aec.water:inflow.sbuh-1.0.0", 0);
                analysisObjectCounts.swmmCount += inflowDictionary.GetValueOrDefault("autodesk.aec.water:inflow.swmm-1.0.0", 0);

                analysisObjectCounts.rationalCount += inflowDictionary.GetValueOrDefault("autodesk.aec.water:inflow.rational-1.0.0", 0);
                analysisObjectCounts.modifiedRationalCount += inflowDictionary.GetValueOrDefault("autodesk.aec.water:inflow.modifiedRational-1.0.0", 0);

                // Components
                analysisObjectCounts.baseFlowCount += inflowDictionary.GetValueOrDefault("autodesk.aec.water:component.baseFlow-1.0.0", 0);

                // The base flow and catchment counts are also looked up among inflow type ids, so
                // they only rise when an inflow carries exactly one of those ids.
                analysisObjectCounts.catchmentCount += inflowDictionary.GetValueOrDefault("autodesk.aec.water:component.catchment-1.0.1", 0);

                // Cross Sections
                var crossSectionDictionary = drainageSystem.Value.Connections
                    .Where(conn => conn.Value != null && conn.Value.WaterConnection is Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj)
                    .GroupBy(kvp => ((Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj)(object)kvp.Value.WaterConnection).Value.CrossSection.GetType().Name)
                    .ToDictionary(g => g.Key, g => g.Count());

                // Only non-null connections whose WaterConnection is a hydraulic connection are
                // grouped, keyed by the runtime class name of their cross section.
                foreach ((string? shape, int number) in crossSectionDictionary)
                {
                    // Shape totals are merged across systems: two cross sections of one class in
                    // the first system and three in the second leave 5 under that class name.
                    analysisObjectCounts.crossSectionShapesCount[shape] = analysisObjectCounts.crossSectionShapesCount.GetValueOrDefault(shape, 0) + number;
                }
            }

            #region Rainfall

            foreach (Autodesk_aec_water_baseRainfall_1_0_0_infoObj rainfall in apsInput.AnalysisCriteria.WaterAnalysisCriteria.Rainfalls)
            {
                // Type ids are matched exactly; the two known-rainfall ids share one case, and an
                // id that matches no case is skipped and changes no count.
                switch (rainfall.Typeid)
                {
                    case "autodesk.aec.water:rainfall.knownRainfall-1.0.0":
                    case "autodesk.aec.water:rainfall.knownRainfall.rainfall-1.0.0":
                        analysisObjectCounts.knownRainfallCount++;
                        Autodesk_aec_water_rainfall_knownRainfall_1_0_0 kRain = ((Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj)(object)rainfall).Value;
                        // Count number of Storm Details
                        analysisObjectCounts.knownRainfallStormsCount += kRain.StormDetails.Count;
                        // Count number of Time Depths In those Storm Details
                        analysisObjectCounts.knownRainfallTimeDepthsCount += kRain.StormDetails.Sum(storm => storm.TimeDepths.Count);
                        break;
                    case "autodesk.aec.water:distributionBasedRainfall-1.0.0":
                        analysisObjectCounts.dbrCount++;
                        Autodesk_aec_water_distributionBasedRainfall_1_0_0 dRain = ((Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj)(object)rainfall).Value;
                        // Distribution-based storms are split by whether they have a temporal
                        // pattern reference: those without count as SCS, those with count as
                        // custom, so the two added values always sum to the storm count.
                        analysisObjectCounts.dbrSCSCount += Enumerable.Count(dRain.StormDetails, storm => storm.TemporalPatternRef is null);
                        analysisObjectCounts.dbrCustomCount += Enumerable.Count(dRain.StormDetails, storm => storm.TemporalPatternRef is not null);
                        break;
                    case "autodesk.aec.water:rainfall.idf-1.0.0":
                        analysisObjectCounts.idfCount++;
                        Autodesk_aec_water_rainfall_idf_1_0_0 idfRain = ((Autodesk_aec_water_rainfall_idf_1_0_0_infoObj)(object)rainfall).Value;
                        // Count number of Storm Details
                        analysisObjectCounts.idfReturnPeriodsCount += idfRain.StormDetails.Count;
                        // Count number of Intensity Durations In those Storm Details
                        analysisObjectCounts.idfDurationIntensityCount += idfRain.StormDetails.Sum(storm => storm.DurationIntensitys.Count);
                        break;
                }
            }

            #endregion Rainfall

            AnalysisCommand drainageAnalysisCommand = new(analysisObjectCounts);
            drainageAnalysisCommand.Reached();
        }
    }
}
