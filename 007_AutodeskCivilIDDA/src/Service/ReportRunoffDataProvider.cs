/*
 * Builds runoff hydrograph chart series for a report, one per catchment inflow, for a single
 * rainfall and storm event. GetRunoffData works out shared analysis options once: the urban creep
 * setting, a sample interval capped at 5, and a run time looked up from the selected rainfall
 * event. It then walks the inflows and picks a builder for each catchment based on the runtime
 * type of its runoff details. Each builder fills an anonymous request, serializes it to JSON, and
 * sends it to RunoffClient.CreateAndGetHydrograph. It then pairs the converted flow values with a
 * time axis made from the same interval and run time. The rational builders send IDF
 * duration-intensity pairs, while the TOC, SBUH and SCS builders send the hyetograph id read from
 * RainfallRunoffClient.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters;
using Autodesk.Civil.IDDA.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Autodesk.Civil.IDDA.Service
{
    /// <summary>
    /// Holds no fields of its own. The only outside state it reads is
    /// RainfallRunoffClient.HyetographId and the drawing unit used for the flow label.
    /// </summary>
    public static class ReportRunoffDataProvider
    {
        /// <summary>
        /// rainfallId picks a rainfall by Guid and eventId picks a storm within it. If either
        /// matches nothing, the run time falls back to 0. An exception from the service or from an
        /// unsupported SCS enum value ends the call, and no partial list is returned.
        /// </summary>
        public static List<RunoffChartData> GetRunoffData(IDictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> inflows, Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1 analysisCriteria, string rainfallId, string eventId, CancellationToken token)
        {
            var runoffData = new List<RunoffChartData>();

            // Computed once and shared by every catchment, so all charts use the same time axis. A
            // null urban creep option or value becomes its default. The interval is capped at 5:
            // an OutputInterval of 10 becomes 5, while 2 stays 2.
            var analysisOptions = new AnalysisOptions(
                analysisCriteria.WaterAnalysisCriteria.UrbanCreepOption.GetValueOrDefault(),
                analysisCriteria.WaterAnalysisCriteria.UrbanCreep.GetValueOrDefault(),
                Math.Min(analysisCriteria.WaterAnalysisCriteria.OutputInterval, 5),
                GetRuntimeFromRainfalls(analysisCriteria.WaterAnalysisCriteria.Rainfalls, rainfallId, eventId));

            // Output order follows the order in which the dictionary enumerates its values.
            foreach (var inflow in inflows.Values.Select(x => x.WaterInflow).ToList())
            {
                // Checked once per inflow before its request is built. A hydrograph call that is
                // already running is not passed the token.
                token.ThrowIfCancellationRequested();

                // Inflows that are not catchments produce no chart entry.
                if (inflow is Autodesk_aec_water_component_catchment_1_0_1_infoObj catchmentInflow)
                {
                    var runoffDetails = catchmentInflow.Value.RunOffDetails;

                    switch (runoffDetails)
                    {
                        case Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0_infoObj tocRunoffDetails:
                            {
                                var runoffChartData = GetTocRunoffData(catchmentInflow.Value.Name, tocRunoffDetails.Value, analysisOptions, catchmentInflow.Value.Area);
                                // Every branch adds a new RunoffChartData built from the six
                                // properties of the builder's result, rather than adding the
                                // returned object itself.
                                runoffData.Add(new RunoffChartData(runoffChartData.InflowName, runoffChartData.RunoffType, runoffChartData.XValues, runoffChartData.YValues, runoffChartData.XLabel, runoffChartData.YLabel));
                            }
                            break;
                        case Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0_infoObj modifiedRationalRunoffDetails:
                            {
                                // Takes every IDF rainfall whose Guid equals rainfallId, flattens
                                // their storm details, and keeps the first one whose Guid equals
                                // eventId. When nothing matches, a default-constructed storm
                                // detail is passed on instead of null.
                                var stormDetail = analysisCriteria.WaterAnalysisCriteria.Rainfalls.OfType<Autodesk_aec_water_rainfall_idf_1_0_0_infoObj>().Where(idfRainfall => idfRainfall.Value != null && string.Equals(idfRainfall.Value.Guid, rainfallId)).SelectMany(idfRainfall => idfRainfall.Value.StormDetails).FirstOrDefault(sd => sd.Guid == eventId) ?? new Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0();

                                var runoffChartData = GetModifiedRationalRunoffData(catchmentInflow.Value.Name, modifiedRationalRunoffDetails.Value, analysisOptions, catchmentInflow.Value.Area, stormDetail);
                                runoffData.Add(new RunoffChartData(runoffChartData.InflowName, runoffChartData.RunoffType, runoffChartData.XValues, runoffChartData.YValues, runoffChartData.XLabel, runoffChartData.YLabel));
                            }
                            break;
                        case Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0_infoObj rationalRunoffDetails:
                            {
                                // Uses the same storm lookup as the modified rational branch. Its
                                // duration-intensity pairs become the request's point series.
                                var stormDetail = analysisCriteria.WaterAnalysisCriteria.Rainfalls.OfType<Autodesk_aec_water_rainfall_idf_1_0_0_infoObj>().Where(idfRainfall => idfRainfall.Value != null && string.Equals(idfRainfall.Value.Guid, rainfallId)).SelectMany(idfRainfall => idfRainfall.Value.StormDetails).FirstOrDefault(sd => sd.Guid == eventId) ?? new Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0();

                                var runoffChartData = GetRationalRunoffData(catchmentInflow.Value.Name, rationalRunoffDetails.Value, analysisOptions, catchmentInflow.Value.Area, stormDetail);
                                runoffData.Add(new RunoffChartData(runoffChartData.InflowName, runoffChartData.RunoffType, runoffChartData.XValues, runoffChartData.YValues, runoffChartData.XLabel, runoffChartData.YLabel));
                            }
                            break;
                        case Autodesk_aec_water_runoffDetails_sbuh_1_0_0_infoObj sbuhRunoffDetails:
                            {
                                var runoffChartData = GetSbuhRunoffData(catchmentInflow.Value.Name, sbuhRunoffDetails.Value, analysisOptions, catchmentInflow.Value.Area);
                                runoffData.Add(new RunoffChartData(runoffChartData.InflowName, runoffChartData.RunoffType, runoffChartData.XValues, runoffChartData.YValues, runoffChartData.XLabel, runoffChartData.YLabel));
                            }
                            break;
                        case Autodesk_aec_water_runoffDetails_scs_1_0_0_infoObj scsRunoffDetails:
                            {
                                var runoffChartData = GetScsRunoffData(catchmentInflow.Value.Name, scsRunoffDetails.Value, analysisOptions, catchmentInflow.Value.Area);
                                runoffData.Add(new RunoffChartData(runoffChartData.InflowName, runoffChartData.RunoffType, runoffChartData.XValues, runoffChartData.YValues, runoffChartData.XLabel, runoffChartData.YLabel));
                            }
                            break;
                        // Runoff detail types not listed above are skipped without error.
                        default:
                            break;
                    }
                }
            }

            return runoffData;
        }

        /// <summary>
        /// In this builder and the four below, the analysis-wide urbanCreepAnalysisValue replaces
        /// the catchment's own UrbanCreep only when the analysis option is Custom. Any other option
        /// sends the catchment value.
        /// </summary>
        private static RunoffChartData GetTocRunoffData(string inflowName, Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0 runoffDetail, AnalysisOptions analysisOptions, double area)
        {
            // Newtonsoft turns these member names into JSON field names, so renaming a member
            // changes what the service receives. Note that subOption carries
            // SummerRunoffCoefficient.
            var request = new
            {
                method = "TOC",
                timeOfConcentration = runoffDetail.TimeOfConcentration,
                urbanCreep = analysisOptions.urbanCreepOption == Autodesk_aec_water_component_analysisCriteria_1_0_1UrbanCreepOption.Custom ? analysisOptions.urbanCreepAnalysisValue : runoffDetail.UrbanCreep,
                imperviousPercentage = runoffDetail.ImperviousPercentage,
                catchmentArea = area,
                subOption = runoffDetail.SummerRunoffCoefficient,
                sampleInterval = analysisOptions.sampleInterval,
                analysisRunTime = analysisOptions.analysisRunTime,
                hyetographId = RainfallRunoffClient.HyetographId
            };

            // The call is synchronous. The returned flows are enumerated once, by the Select
            // below.
            var response = RunoffClient.CreateAndGetHydrograph(Newtonsoft.Json.JsonConvert.SerializeObject(request));

            var xAxisLabel = $"{Resources.Resources.TIME} ({Resources.Resources.TIME_UNIT_MINUTE})";
            // The time axis depends only on interval and run time, not on how many flow values
            // come back.
            var xAxisData = GetTimeValues(analysisOptions.sampleInterval, analysisOptions.analysisRunTime);

            var yAxisLabel = $"{Resources.Resources.FLOW} ({GetFlowUnit()})";
            // Every returned value (L/s) goes through ConvertValueToCubicFeetPerSecond, which gives
            // it in the unit GetFlowUnit puts in the label.
            var yAxisData = response.Select(Data.Utils.UnitConversion.ConvertValueToCubicFeetPerSecond).ToList();

            var runoffType = Resources.Resources.RUNOFF_TYPE_TOC;
            return new RunoffChartData(inflowName, runoffType, xAxisData, yAxisData, xAxisLabel, yAxisLabel);
        }

        /// <summary>
        /// Sends no hyetograph id. The rainfall arrives as IDF points instead, together with the
        /// catchment's own DurationOfPeak.
        /// </summary>
        private static RunoffChartData GetModifiedRationalRunoffData(string inflowName, Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0 runoffDetail, AnalysisOptions analysisOptions, double area, Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0 idfStormDetail)
        {
            // Both lists are sorted by duration with the same stable OrderBy, so Zip pairs each
            // duration with its own intensity. For example, stored pairs (10, 4.0) and (5, 6.0)
            // are sent as points (5, 6.0) then (10, 4.0).
            var durations = idfStormDetail.DurationIntensitys.OrderBy(di => di.Duration).Select(di => di.Duration).ToList();
            var intensities = idfStormDetail.DurationIntensitys.OrderBy(di => di.Duration).Select(di => di.Intensity).ToList();
            var pointSeries = durations.Zip(intensities, (duration, intensity) => new { xValue = duration, yValue = intensity }).ToArray();

            var request = new
            {
                method = "ModifiedRationalStatic",
                timeOfConcentration = runoffDetail.TimeOfConcentration,
                urbanCreep = analysisOptions.urbanCreepOption == Autodesk_aec_water_component_analysisCriteria_1_0_1UrbanCreepOption.Custom ? analysisOptions.urbanCreepAnalysisValue : runoffDetail.UrbanCreep,
                recessionLimbMultiplier = runoffDetail.RecessionLimbMultiplier,
                catchmentArea = area,
                runoffCoefficient = runoffDetail.RunoffCoefficient,
                sampleInterval = analysisOptions.sampleInterval,
                analysisRunTime = analysisOptions.analysisRunTime,
                coefficientFactor = runoffDetail.CoefficientFactor,
                durationOfPeak = runoffDetail.DurationOfPeak,
                pointSeries = pointSeries
            };

            var response = RunoffClient.CreateAndGetHydrograph(Newtonsoft.Json.JsonConvert.SerializeObject(request));

            var xAxisLabel = $"{Resources.Resources.TIME} ({Resources.Resources.TIME_UNIT_MINUTE})";
            var xAxisData = GetTimeValues(analysisOptions.sampleInterval, analysisOptions.analysisRunTime);

            var yAxisLabel = $"{Resources.Resources.FLOW} ({GetFlowUnit()})";
            var yAxisData = response.Select(Data.Utils.UnitConversion.ConvertValueToCubicFeetPerSecond).ToList();

            var runoffType = Resources.Resources.RUNOFF_TYPE_MODIFIED_RATIONAL;
            return new RunoffChartData(inflowName, runoffType, xAxisData, yAxisData, xAxisLabel, yAxisLabel);
        }

        /// <summary>
        /// Sends the same "ModifiedRationalStatic" request as the modified rational builder. The
        /// only differences are that durationOfPeak is fixed at 1 instead of read from the
        /// catchment, and the chart is labelled with the rational runoff type.
        /// </summary>
        private static RunoffChartData GetRationalRunoffData(string inflowName, Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0 runoffDetail, AnalysisOptions analysisOptions, double area, Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0 idfStormDetail)
        {
            // Builds the same sorted duration-intensity pairing as the modified rational builder,
            // from the storm detail chosen by the caller.
            var durations = idfStormDetail.DurationIntensitys.OrderBy(di => di.Duration).Select(di => di.Duration).ToList();
            var intensities = idfStormDetail.DurationIntensitys.OrderBy(di => di.Duration).Select(di => di.Intensity).ToList();
            var pointSeries = durations.Zip(intensities, (duration, intensity) => new { xValue = duration, yValue = intensity }).ToArray();

            var request = new
            {
                method = "ModifiedRationalStatic",
                timeOfConcentration = runoffDetail.TimeOfConcentration,
                urbanCreep = analysisOptions.urbanCreepOption == Autodesk_aec_water_component_analysisCriteria_1_0_1UrbanCreepOption.Custom ? analysisOptions.urbanCreepAnalysisValue : runoffDetail.UrbanCreep,
                recessionLimbMultiplier = runoffDetail.RecessionLimbMultiplier,
                catchmentArea = area,
                runoffCoefficient = runoffDetail.RunoffCoefficient,
                sampleInterval = analysisOptions.sampleInterval,
                analysisRunTime = analysisOptions.analysisRunTime,
                coefficientFactor = runoffDetail.CoefficientFactor,
                durationOfPeak = 1,
                pointSeries = pointSeries
            };

            var response = RunoffClient.CreateAndGetHydrograph(Newtonsoft.Json.JsonConvert.SerializeObject(request));

            var xAxisLabel = $"{Resources.Resources.TIME} ({Resources.Resources.TIME_UNIT_MINUTE})";
            var xAxisData = GetTimeValues(analysisOptions.sampleInterval, analysisOptions.analysisRunTime);

            var yAxisLabel = $"{Resources.Resources.FLOW} ({GetFlowUnit()})";
            var yAxisData = response.Select(Data.Utils.UnitConversion.ConvertValueToCubicFeetPerSecond).ToList();

            var runoffType = Resources.Resources.RUNOFF_TYPE_RATIONAL;
            return new RunoffChartData(inflowName, runoffType, xAxisData, yAxisData, xAxisLabel, yAxisLabel);
        }

        /// <summary>
        /// The SBUH request carries the previous curve number, time of concentration, impervious
        /// percentage and area. The rainfall is referenced through the shared hyetograph id, so
        /// whatever value that holds when the request is built is what gets sent.
        /// </summary>
        private static RunoffChartData GetSbuhRunoffData(string inflowName, Autodesk_aec_water_runoffDetails_sbuh_1_0_0 runoffDetail, AnalysisOptions analysisOptions, double area)
        {
            // The member names here are also the JSON field names the service reads.
            // previousCurveNumber comes straight from the catchment's runoff details.
            var request = new
            {
                method = "SBUH",
                previousCurveNumber = runoffDetail.PreviousCurveNumber,
                timeOfConcentration = runoffDetail.TimeOfConcentration,
                urbanCreep = analysisOptions.urbanCreepOption == Autodesk_aec_water_component_analysisCriteria_1_0_1UrbanCreepOption.Custom ? analysisOptions.urbanCreepAnalysisValue : runoffDetail.UrbanCreep,
                imperviousPercentage = runoffDetail.ImperviousPercentage,
                catchmentArea = area,
                sampleInterval = analysisOptions.sampleInterval,
                analysisRunTime = analysisOptions.analysisRunTime,
                hyetographId = RainfallRunoffClient.HyetographId
            };

            var response = RunoffClient.CreateAndGetHydrograph(Newtonsoft.Json.JsonConvert.SerializeObject(request));

            var xAxisLabel = $"{Resources.Resources.TIME} ({Resources.Resources.TIME_UNIT_MINUTE})";
            var xAxisData = GetTimeValues(analysisOptions.sampleInterval, analysisOptions.analysisRunTime);

            var yAxisLabel = $"{Resources.Resources.FLOW} ({GetFlowUnit()})";
            var yAxisData = response.Select(Data.Utils.UnitConversion.ConvertValueToCubicFeetPerSecond).ToList();

            var runoffType = Resources.Resources.RUNOFF_TYPE_SBUH;
            return new RunoffChartData(inflowName, runoffType, xAxisData, yAxisData, xAxisLabel, yAxisLabel);
        }

        /// <summary>
        /// Both SCS enums are turned into strings before serialization. An unmapped value throws
        /// NotImplementedException out of GetRunoffData, so one bad catchment stops the whole
        /// report list.
        /// </summary>
        private static RunoffChartData GetScsRunoffData(string inflowName, Autodesk_aec_water_runoffDetails_scs_1_0_0 runoffDetail, AnalysisOptions analysisOptions, double area)
        {
            // Both depth and fraction are sent whatever initAbstractionType is, and shapeFactor is
            // sent alongside shapeType in the same way.
            var request = new
            {
                method = "SCS",
                timeOfConcentration = runoffDetail.TimeOfConcentration,
                urbanCreep = analysisOptions.urbanCreepOption == Autodesk_aec_water_component_analysisCriteria_1_0_1UrbanCreepOption.Custom ? analysisOptions.urbanCreepAnalysisValue : runoffDetail.UrbanCreep,
                imperviousPercentage = runoffDetail.ImperviousPercentage,
                catchmentArea = area,
                previousCurveNumber = runoffDetail.PreviousCurveNumber,
                initAbstractionType = MapScsInitAbstractionTypes(runoffDetail.InitAbstractionType),
                initAbstractionDepth = runoffDetail.InitAbstractionDepth,
                initAbstractionFraction = runoffDetail.InitAbstractionFraction,
                shapeType = MapScsShapeTypes(runoffDetail.ShapeType),
                shapeFactor = runoffDetail.ShapeFactor,
                sampleInterval = analysisOptions.sampleInterval,
                analysisRunTime = analysisOptions.analysisRunTime,
                hyetographId = RainfallRunoffClient.HyetographId
            };

            var response = RunoffClient.CreateAndGetHydrograph(Newtonsoft.Json.JsonConvert.SerializeObject(request));

            var xAxisLabel = $"{Resources.Resources.TIME} ({Resources.Resources.TIME_UNIT_MINUTE})";
            var xAxisData = GetTimeValues(analysisOptions.sampleInterval, analysisOptions.analysisRunTime);

            var yAxisLabel = $"{Resources.Resources.FLOW} ({GetFlowUnit()})";
            var yAxisData = response.Select(Data.Utils.UnitConversion.ConvertValueToCubicFeetPerSecond).ToList();

            var runoffType = Resources.Resources.RUNOFF_TYPE_SCS;
            return new RunoffChartData(inflowName, runoffType, xAxisData, yAxisData, xAxisLabel, yAxisLabel);
        }

        /// <summary>
        /// Keeps the rainfalls whose Guid equals rainfallId, and the first one of a known,
        /// distribution-based or IDF type gives the run time. Known and distribution-based storms
        /// give their RunTime. An IDF storm gives the Duration of the last DurationIntensitys entry
        /// in stored order, which is not necessarily the largest: entries (5, 10, 60) give 60, but
        /// (60, 5) give 5. When no rainfall or storm matches, FirstOrDefault on the doubles yields
        /// 0.
        /// </summary>
        private static double GetRuntimeFromRainfalls(List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> rainfalls, string rainfallId, string eventId)
        {
            // The Where filter also rejects entries whose Value is null, which is what lets the
            // Select below read Value without a null check.
            return rainfalls
                    .Where(r => r switch
                    {
                        Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj knownRainfall when knownRainfall.Value != null && string.Equals(knownRainfall.Value.Guid, rainfallId) => true,
                        Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj distributionBasedRainfall when distributionBasedRainfall.Value != null && string.Equals(distributionBasedRainfall.Value.Guid, rainfallId) => true,
                        Autodesk_aec_water_rainfall_idf_1_0_0_infoObj idfRainfall when idfRainfall.Value != null && string.Equals(idfRainfall.Value.Guid, rainfallId) => true,

                        _ => false
                    })
                    .Select(r => r switch
                    {
                        Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj knownRainfall =>
                            knownRainfall.Value.StormDetails.FirstOrDefault(sd => sd.Guid == eventId)?.RunTime ?? 0,
                        Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj distributionBasedRainfall =>
                            distributionBasedRainfall.Value.StormDetails.FirstOrDefault(sd => sd.Guid == eventId)?.RunTime ?? 0,
                        Autodesk_aec_water_rainfall_idf_1_0_0_infoObj idfRainfall =>
                            idfRainfall.Value.StormDetails.FirstOrDefault(sd => sd.Guid == eventId)?.DurationIntensitys.LastOrDefault()?.Duration ?? 0,

                        _ => 0d
                    })
                    .FirstOrDefault();
        }

        /// <summary>
        /// A Feet drawing unit labels flow as cubic feet per second. Every other drawing unit gets
        /// the litres-per-second label. The unit is read again on each call.
        /// </summary>
        private static string GetFlowUnit()
        {
            var drawingUnits = Data.Utils.UnitConversion.GetDrawingUnit();
            return drawingUnits != Autodesk.Civil.DrawingUnitType.Feet ? Resources.Resources.FLOW_L_PER_SECOND : Resources.Resources.FLOW_FT3_PER_SECOND;
        }

        /// <summary>
        /// Produces multiples of sampleInterval from 0 up to the largest one not above runTime.
        /// With runTime 60 and interval 5, i runs 0..12, giving 13 values 0, 5, …, 60. With runTime
        /// 62, 62/5 = 12.4 gives the same 13 values, ending at 60. A runTime of 0 gives the single
        /// value [0].
        /// </summary>
        private static List<double> GetTimeValues(double sampleInterval, double runTime)
        {
            var intervals = new List<double>();

            // The bound is recomputed as a double each pass, and i converts to double for the
            // comparison, so a fractional quotient just drops the last partial step.
            for (int i = 0; i <= runTime / sampleInterval; i++)
            {
                intervals.Add(i * sampleInterval);
            }

            return intervals;
        }

        /// <summary>
        /// Maps the enum to the text the request carries. Only Depth and Fraction are mapped; any
        /// other value throws.
        /// </summary>
        private static string MapScsInitAbstractionTypes(Autodesk_aec_water_runoffDetails_scs_1_0_0InitAbstractionType initAbstractionType)
        {
            return initAbstractionType switch
            {
                Autodesk_aec_water_runoffDetails_scs_1_0_0InitAbstractionType.Depth => "Depth",
                Autodesk_aec_water_runoffDetails_scs_1_0_0InitAbstractionType.Fraction => "Fraction",
                _ => throw new NotImplementedException("Unsupported SCS Init Abstraction type"),
            };
        }

        /// <summary>
        /// Only Curvilinear and Triangular are mapped; any other shape value throws
        /// NotImplementedException, which GetRunoffData does not catch.
        /// </summary>
        private static string MapScsShapeTypes(Autodesk_aec_water_runoffDetails_scs_1_0_0ShapeType shapeType)
        {
            return shapeType switch
            {
                Autodesk_aec_water_runoffDetails_scs_1_0_0ShapeType.Curvilinear => "Curvilinear",
                Autodesk_aec_water_runoffDetails_scs_1_0_0ShapeType.Triangular => "Triangular",
                _ => throw new NotImplementedException("Unsupported SCS Shape type"),
            };
        }
    }
}
