/*
 * Builds the lookup that says how to convert each numeric result-summary field from a fixed metric
 * unit into the current units reported by UnitConversion.GetCivilUnits. The one method reads four
 * unit sets and returns a two-level dictionary: component schema name, then property name, then
 * the conversion settings for that property. Each non-null entry pairs an OriginalUnit with a
 * TargetUnit and a Precision taken from the matching unit set, plus a UnitDimension label. The map
 * is rebuilt on every call, so it reflects whatever units GetCivilUnits reports at that moment.
 */
using Autodesk.Civil.IDDA.Data.Utils;

namespace Autodesk.Civil.IDDA.Data.Result
{
    /// <summary>
    /// Holds no state. Its one method returns a new map, with new ApsUnitMapWithPrecision objects,
    /// on every call, so a caller that changes an entry does not affect the map returned by any
    /// later call.
    /// </summary>
    internal static class ApsResultsTargetDimensionMap
    {
        /// <summary>
        /// Returns five component entries keyed by the full schema identifier, including its
        /// version suffix, so a lookup must use the exact name, such as
        /// "autodesk.aec.water:component.resultSummaries.inflow-1.0.0". Inner keys are result
        /// property names and are case-sensitive under the default comparer. For example, inflow
        /// "maximumInflow" yields OriginalUnit "LiterPerSecond", TargetUnit
        /// inflowUnits.FlowRate.CurrentUnit, Precision inflowUnits.FlowRate.Precision and
        /// UnitDimension "FlowRate". A null value marks a property that is listed without
        /// conversion settings: a lookup finds the key but gets null.
        /// </summary>
        public static Dictionary<string, Dictionary<string, ApsUnitMapWithPrecision?>> GetDimensionMap()
        {

            // Tuple deconstruction is positional, so the order connection, structure, inflow, run
            // must match the order GetCivilUnits returns. Renaming or reordering these locals
            // alone would attach another component's units without any error. The run set serves
            // two components: analysisRun and stormWaterControl both take their precision and
            // target units from runUnits.
            var (connectionUnits, structureUnits, inflowUnits, runUnits) = UnitConversion.GetCivilUnits();
            // Collection initializers call Add, so a repeated outer or inner key throws
            // ArgumentException when this runs. Singular and plural names such as
            // totalDischargeVolume and totalDischargeVolumes are distinct keys. Volume uses
            // CubicMeter, FlowRate uses LiterPerSecond, Length uses Meter, Speed uses
            // MeterPerSecond (only connection maximumVelocity) and Time uses Minute (only
            // stormWaterControl halfDrainDownTime). Length entries draw on Elevation for structure
            // maximumLevel and for the stormWaterControl levels and grade lines. All other Length
            // entries draw on Distance, yet every one keeps UnitDimension "Length". Null entries
            // are status, runoffReductionRate, capacity, flowCapacity and percentageAvailable.
            return new Dictionary<string, Dictionary<string, ApsUnitMapWithPrecision?>>{

                {
                    "autodesk.aec.water:component.resultSummaries.analysisRun-1.0.0", new Dictionary<string, ApsUnitMapWithPrecision?>{
                        {"totalDischargeVolume", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"totalInflowVolume", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"maximumFloodedVolume", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"maximumVolume", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"rainfallVolume", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"totalLostVolume", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"maximumInflow", new ApsUnitMapWithPrecision{ Precision = runUnits.FlowRate.Precision, TargetUnit = runUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" }},
                        {"maximumOutflow", new ApsUnitMapWithPrecision{ Precision = runUnits.FlowRate.Precision, TargetUnit = runUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" }},
                        {"runoffReductionRate", null},
                        {"status", null}
                    }
                },
                {
                    "autodesk.aec.water:component.resultSummaries.inflow-1.0.0", new Dictionary<string, ApsUnitMapWithPrecision?>{
                        {"maximumInflow", new ApsUnitMapWithPrecision{ Precision = inflowUnits.FlowRate.Precision, TargetUnit = inflowUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" } },
                        {"totalInflowVolume", new ApsUnitMapWithPrecision{ Precision = inflowUnits.Volume.Precision, TargetUnit = inflowUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }}
                    }
                },
                {
                    "autodesk.aec.water:component.resultSummaries.connection-1.0.0", new Dictionary<string, ApsUnitMapWithPrecision?>{
                        {"maximumDepth", new ApsUnitMapWithPrecision{ Precision = connectionUnits.Distance.Precision, TargetUnit = connectionUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"totalDischargeVolume", new ApsUnitMapWithPrecision{ Precision = connectionUnits.Volume.Precision, TargetUnit = connectionUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" } },
                        {"hydraulicGradeLineUpstream", new ApsUnitMapWithPrecision{ Precision = connectionUnits.Distance.Precision, TargetUnit = connectionUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" } },
                        {"hydraulicGradeLineDownstream", new ApsUnitMapWithPrecision{ Precision = connectionUnits.Distance.Precision, TargetUnit = connectionUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" } },
                        {"energyGradeLineUpstream", new ApsUnitMapWithPrecision{ Precision = connectionUnits.Distance.Precision, TargetUnit = connectionUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" } },
                        {"energyGradeLineDownstream", new ApsUnitMapWithPrecision{ Precision = connectionUnits.Distance.Precision, TargetUnit = connectionUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" } },
                        {"maximumFlow", new ApsUnitMapWithPrecision{ Precision = connectionUnits.FlowRate.Precision, TargetUnit = connectionUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" } },
                        {"maximumVelocity", new ApsUnitMapWithPrecision{ Precision = connectionUnits.Speed.Precision, TargetUnit = connectionUnits.Speed.CurrentUnit, OriginalUnit = "MeterPerSecond", UnitDimension = "Speed" } },
                        {"status", null},
                        {"capacity", null },
                        { "flowCapacity", null }
                    }
                },
                {
                    "autodesk.aec.water:component.resultSummaries.structure-1.0.0", new Dictionary<string, ApsUnitMapWithPrecision?>{
                        {"energyGradeLine", new ApsUnitMapWithPrecision{ Precision = structureUnits.Distance.Precision, TargetUnit = structureUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" } },
                        {"hydraulicGradeLine", new ApsUnitMapWithPrecision{ Precision = structureUnits.Distance.Precision, TargetUnit = structureUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" } },
                        {"maximumDepth", new ApsUnitMapWithPrecision{ Precision = structureUnits.Distance.Precision, TargetUnit = structureUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" } },
                        {"maximumLevel", new ApsUnitMapWithPrecision{ Precision = structureUnits.Elevation.Precision, TargetUnit = structureUnits.Elevation.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" } },
                        {"maximumFloodedVolume", new ApsUnitMapWithPrecision{ Precision = structureUnits.Volume.Precision, TargetUnit = structureUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" } },
                        {"totalDischargeVolume", new ApsUnitMapWithPrecision{ Precision = structureUnits.Volume.Precision, TargetUnit = structureUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" } },
                        {"totalInflowVolume", new ApsUnitMapWithPrecision{ Precision = structureUnits.Volume.Precision, TargetUnit = structureUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" } },
                        {"maximumVolume", new ApsUnitMapWithPrecision{ Precision = structureUnits.Volume.Precision, TargetUnit = structureUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" } },
                        {"totalDischargeVolumes", new ApsUnitMapWithPrecision{ Precision = structureUnits.Volume.Precision, TargetUnit = structureUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" } },
                        {"maximumOutfallOutflow", new ApsUnitMapWithPrecision{ Precision = structureUnits.FlowRate.Precision, TargetUnit = structureUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" } },
                        {"maximumOutflow", new ApsUnitMapWithPrecision{ Precision = structureUnits.FlowRate.Precision, TargetUnit = structureUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" } },
                        {"overallMaximumInflow", new ApsUnitMapWithPrecision{ Precision = structureUnits.FlowRate.Precision, TargetUnit = structureUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" } },
                        {"maximumOutflows", new ApsUnitMapWithPrecision{ Precision = structureUnits.FlowRate.Precision, TargetUnit = structureUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" } },
                        {"maximumApproachFlow", new ApsUnitMapWithPrecision {Precision = structureUnits.FlowRate.Precision, TargetUnit = structureUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" } },
                        {"capturedFlow",new ApsUnitMapWithPrecision{ Precision = structureUnits.FlowRate.Precision, TargetUnit = structureUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" }},
                        {"bypassFlow",new ApsUnitMapWithPrecision{ Precision = structureUnits.FlowRate.Precision, TargetUnit = structureUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" }},
                        {"status", null}
                    }
                },
                {
                    "autodesk.aec.water:component.resultSummaries.stormWaterControl-1.0.0", new Dictionary<string, ApsUnitMapWithPrecision?>{
                        {"energyGradeLineDownstream", new ApsUnitMapWithPrecision{ Precision = runUnits.Elevation.Precision, TargetUnit = runUnits.Elevation.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"energyGradeLineUpstream", new ApsUnitMapWithPrecision{ Precision = runUnits.Elevation.Precision, TargetUnit = runUnits.Elevation.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"hydraulicGradeLineDownstream", new ApsUnitMapWithPrecision{ Precision = runUnits.Elevation.Precision, TargetUnit = runUnits.Elevation.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"hydraulicGradeLineUpstream", new ApsUnitMapWithPrecision{ Precision = runUnits.Elevation.Precision, TargetUnit = runUnits.Elevation.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"maximumDepth", new ApsUnitMapWithPrecision{ Precision = runUnits.Distance.Precision, TargetUnit = runUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"maximumAverageDepths", new ApsUnitMapWithPrecision{ Precision = runUnits.Distance.Precision, TargetUnit = runUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"maximumDownstreamDepth", new ApsUnitMapWithPrecision{ Precision = runUnits.Distance.Precision, TargetUnit = runUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"maximumDownstreamDepths", new ApsUnitMapWithPrecision{ Precision = runUnits.Distance.Precision, TargetUnit = runUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"maximumDownstreamLevel", new ApsUnitMapWithPrecision{ Precision = runUnits.Elevation.Precision, TargetUnit = runUnits.Elevation.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"maximumLevel", new ApsUnitMapWithPrecision{ Precision = runUnits.Elevation.Precision, TargetUnit = runUnits.Elevation.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"maximumUpstreamDepth", new ApsUnitMapWithPrecision{ Precision = runUnits.Distance.Precision, TargetUnit = runUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"maximumUpstreamDepths", new ApsUnitMapWithPrecision{ Precision = runUnits.Distance.Precision, TargetUnit = runUnits.Distance.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"maximumUpstreamLevel", new ApsUnitMapWithPrecision{ Precision = runUnits.Elevation.Precision, TargetUnit = runUnits.Elevation.CurrentUnit, OriginalUnit = "Meter", UnitDimension = "Length" }},
                        {"totalDischargeVolume", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"totalDischargeVolumes", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"maximumFloodedVolume", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"maximumVolume", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"totalInflowVolume", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"totalLostVolume", new ApsUnitMapWithPrecision{ Precision = runUnits.Volume.Precision, TargetUnit = runUnits.Volume.CurrentUnit, OriginalUnit = "CubicMeter", UnitDimension = "Volume" }},
                        {"maxInfiltration", new ApsUnitMapWithPrecision{ Precision = runUnits.FlowRate.Precision, TargetUnit = runUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" }},
                        {"maximumOutflow", new ApsUnitMapWithPrecision{ Precision = runUnits.FlowRate.Precision, TargetUnit = runUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" }},
                        {"maximumOutflows", new ApsUnitMapWithPrecision{ Precision = runUnits.FlowRate.Precision, TargetUnit = runUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" }},
                        {"maximumOutfallOutflow", new ApsUnitMapWithPrecision{ Precision = runUnits.FlowRate.Precision, TargetUnit = runUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" }},
                        {"overallMaximumInflow", new ApsUnitMapWithPrecision{ Precision = runUnits.FlowRate.Precision, TargetUnit = runUnits.FlowRate.CurrentUnit, OriginalUnit = "LiterPerSecond", UnitDimension = "FlowRate" }},
                        {"halfDrainDownTime", new ApsUnitMapWithPrecision{ Precision = runUnits.Time.Precision, TargetUnit = runUnits.Time.CurrentUnit, OriginalUnit = "Minute", UnitDimension = "Time" }},
                        {"status", null},
                        {"percentageAvailable", null}
                    }
                }
            };
        }

    }
}
