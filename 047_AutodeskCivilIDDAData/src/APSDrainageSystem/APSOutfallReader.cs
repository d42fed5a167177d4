/*
 * Turns Civil 3D outfall settings into lists of outfall records for the analysis model: free
 * discharge, normal depth, fixed surcharge or variable surcharge. One overload reads a storm water
 * control's outfall detail. The other reads a pipe network structure and picks the record kind
 * from its tailwater condition, making one record per rainfall event, or a single record with
 * empty event references when there are no events. Surcharge levels come from per-event overrides
 * in the mapping input, the structure's own elevation, or the highest crown among pipes and
 * channels linked to the given inlets, resolved through the object id cache. Undefined and beyond
 * conditions also log a warning in a shared static list.
 */
using AutoCAD = Autodesk.AutoCAD;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.Data.Utils;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem
{
    internal class APSOutfallReader
    {
        /// <summary>
        /// Yields at most one record: a free-discharge entry when the control has an outfall detail
        /// of type FreeDischarge. A null detail or any other type gives an empty list.
        /// </summary>
        public static List<OutfallDetails_infoObj_base> ReadOutfallDetails(StormWaterControl swcData)
        {
            List<OutfallDetails_infoObj_base> outfalls = new List<OutfallDetails_infoObj_base>();
            OutfallDetail outfallDetails = swcData.GetOutfallDetail();

            if (outfallDetails != null && outfallDetails.OutfallType == OutfallDetailOutfallType.FreeDischarge)
            {
                Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj freeDischargeInfoObj = new Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj()
                {
                    Value = new Autodesk_aec_water_outfall_freeDischarge_1_0_0()
                };

                outfalls.Add(freeDischargeInfoObj);
            }

            return outfalls;
        }

        /// <summary>
        /// The isOutfall flag only matters for structures whose type is not Outfall. It turns them
        /// into a single free-discharge record. For real outfall structures the record kind depends
        /// on the tailwater condition alone.
        /// </summary>
        public static List<OutfallDetails_infoObj_base> ReadOutfallDetails(StructureRef structureData, bool isOutfall, StructureMappingInput referenceData, ICollection<Autodesk_aec_water_inlet_inletDetails_1_0_0> inletDetails, OidCache oidCache)
        {
            List<OutfallDetails_infoObj_base> outfalls = new List<OutfallDetails_infoObj_base>();
            bool structureIsOutfall = structureData.Structure.StructureType == PipeNetworkStructureType.Outfall;

            // Any structure flagged as an outfall but not typed as one gets a plain free-discharge
            // record, whatever its tailwater settings say.
            if (!structureIsOutfall && isOutfall)
            {
                Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj freeDischargeInfoObj = new Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj()
                {
                    Value = new Autodesk_aec_water_outfall_freeDischarge_1_0_0()
                };

                outfalls.Add(freeDischargeInfoObj);

                return outfalls;
            }

            // A structure that is neither typed nor flagged as an outfall contributes nothing, so
            // callers get an empty list rather than null.
            if (!structureIsOutfall)
            {
                return outfalls;
            }

            // Each condition maps to its own branch below. Any value not listed, or a maximum
            // crown condition with no connected pipe or channel, falls through to free discharge
            // with no warning.
            TailwaterConditionType tailwaterCondition = structureData.Structure.TailwaterCondition;
            // double.MinValue marks that no crown level was found. The crown walk only runs for
            // the MaximumCrown condition, so the other conditions skip the cache lookups.
            double crownLevel = tailwaterCondition == TailwaterConditionType.MaximumCrown ? GetMaximumCrownLevel(inletDetails, oidCache) : double.MinValue;
            if (tailwaterCondition == TailwaterConditionType.Fixed)
            {
                double structureTailwaterElevation = structureData.Structure.TailwaterElevation;
                // Overrides for this structure are keyed by (rainfall id, event id). ToDictionary
                // throws ArgumentException if the same pair appears twice. A structure with no
                // override list gets an empty dictionary.
                Dictionary<(string rainfallId, string eventId), double?> outfallEventsDictionary = referenceData.OutfallOverrides.outfallEvents.GetValueOrDefault(structureData.Guid, new List<OutfallEvent>()).ToDictionary(x => (x.rainfallId, x.eventId), x => x.fixedSurcharge);

                // With no rainfall events, one record is still emitted with empty event
                // references, using the structure's tailwater elevation. The overrides are not
                // consulted here.
                if (!referenceData.AllRainfallsAndEvents.Any())
                {
                    Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj fixedSurchargeInfoObj = new Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj()
                    {
                        Value = new Autodesk_aec_water_outfall_fixedSurcharge_1_0_0()
                        {
                            Level = UnitConversion.ConvertValueToMetres(structureTailwaterElevation),
                            RainfallEventReference = new Autodesk_aec_water_outfall_rainfallEventReference_1_0_0()
                            {
                                StormDetailId = string.Empty,
                                RainfallId = string.Empty,
                                IncreaseRainfallId = string.Empty
                            }
                        }
                    };

                    outfalls.Add(fixedSurchargeInfoObj);
                }

                foreach (var rainfallAndEvent in referenceData.AllRainfallsAndEvents)
                {
                    string rainfallId = rainfallAndEvent.rainfallId;
                    string rainfallEvent = rainfallAndEvent.rainfallEvent;
                    string increaseId = rainfallAndEvent.increaseId;

                    // TryGetValue leaves outfallLevel null when this event has no override, so the
                    // structure elevation is used instead.
                    outfallEventsDictionary.TryGetValue((rainfallId, rainfallEvent), out double? outfallLevel);
                    // An override level is taken as stored. Only the structure elevation goes
                    // through ConvertValueToMetres. For example, with no override and an elevation
                    // of 12.5 drawing units, the record gets the metre equivalent of 12.5.
                    double outfallValue = outfallLevel != null ? outfallLevel ?? 0.0 : UnitConversion.ConvertValueToMetres(structureTailwaterElevation);
                    Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj fixedSurchargeInfoObj = new Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj()
                    {
                        Value = new Autodesk_aec_water_outfall_fixedSurcharge_1_0_0()
                        {
                            Level = outfallValue,
                            RainfallEventReference = new Autodesk_aec_water_outfall_rainfallEventReference_1_0_0()
                            {
                                StormDetailId = rainfallEvent,
                                RainfallId = rainfallId,
                                IncreaseRainfallId = increaseId
                            }
                        }
                    };

                    outfalls.Add(fixedSurchargeInfoObj);
                }
            }
            else if (tailwaterCondition == TailwaterConditionType.MaximumCrown && crownLevel != double.MinValue)
            {

                // Every record in this branch, with or without events, carries the same crown
                // level converted to metres. No per-event overrides apply.
                if (!referenceData.AllRainfallsAndEvents.Any())
                {
                    Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj fixedSurchargeInfoObj = new Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj()
                    {
                        Value = new Autodesk_aec_water_outfall_fixedSurcharge_1_0_0()
                        {
                            Level = UnitConversion.ConvertValueToMetres(crownLevel),
                            RainfallEventReference = new Autodesk_aec_water_outfall_rainfallEventReference_1_0_0()
                            {
                                StormDetailId = string.Empty,
                                RainfallId = string.Empty,
                                IncreaseRainfallId = string.Empty
                            }
                        }
                    };

                    outfalls.Add(fixedSurchargeInfoObj);
                }

                foreach (var rainfallAndEvent in referenceData.AllRainfallsAndEvents)
                {
                    string rainfallId = rainfallAndEvent.rainfallId;
                    string rainfallEvent = rainfallAndEvent.rainfallEvent;
                    string increaseId = rainfallAndEvent.increaseId;

                    Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj fixedSurchargeInfoObj = new Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj()
                    {
                        Value = new Autodesk_aec_water_outfall_fixedSurcharge_1_0_0()
                        {
                            Level = UnitConversion.ConvertValueToMetres(crownLevel),
                            RainfallEventReference = new Autodesk_aec_water_outfall_rainfallEventReference_1_0_0()
                            {
                                StormDetailId = rainfallEvent,
                                RainfallId = rainfallId,
                                IncreaseRainfallId = increaseId
                            }
                        }
                    };

                    outfalls.Add(fixedSurchargeInfoObj);
                }
            }
            else if (tailwaterCondition == TailwaterConditionType.Normal)
            {
                Autodesk_aec_water_outfall_normalDepth_1_0_0_infoObj normalDepthInfoObj = new Autodesk_aec_water_outfall_normalDepth_1_0_0_infoObj()
                {
                    Value = new Autodesk_aec_water_outfall_normalDepth_1_0_0()
                };

                outfalls.Add(normalDepthInfoObj);
            }
            else if (tailwaterCondition == TailwaterConditionType.NotDefined)
            {
                Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj freeDischargeInfoObj = new Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj()
                {
                    Value = new Autodesk_aec_water_outfall_freeDischarge_1_0_0()
                };

                outfalls.Add(freeDischargeInfoObj);

                OutfallTypeWarnings.Outfalls.Add((structureData.Guid, outfalls.Count - 1, OutfallType.NotDefined));
            }
            else if (tailwaterCondition == TailwaterConditionType.Beyond)
            {
                Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj freeDischargeInfoObj = new Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj()
                {
                    Value = new Autodesk_aec_water_outfall_freeDischarge_1_0_0()
                };

                outfalls.Add(freeDischargeInfoObj);

                OutfallTypeWarnings.Outfalls.Add((structureData.Guid, outfalls.Count - 1, OutfallType.Beyond));
            }
            else if (tailwaterCondition == TailwaterConditionType.OutOfVolume)
            {
                // The same override list as the fixed case, but mapped to the hydrograph guid for
                // each event instead of a level.
                Dictionary<(string rainfallId, string eventId), string> outfallEventsDictionary = referenceData.OutfallOverrides.outfallEvents.GetValueOrDefault(structureData.Guid, new List<OutfallEvent>()).ToDictionary(x => (x.rainfallId, x.eventId), x => x.variableSurchargeGuid);

                // The entry keyed by two empty ids acts as the structure's default level curve. It
                // is used when an event has no curve of its own.
                outfallEventsDictionary.TryGetValue((string.Empty, string.Empty), out string? outfallLevelCurveId);

                if (!referenceData.AllRainfallsAndEvents.Any())
                {
                    // When the default curve id is missing or unknown, a new empty hydrograph is
                    // used, so LevelCurve is never null.
                    Autodesk_aec_water_outfall_variableSurcharge_1_0_0_infoObj variableSurchargeInfoObj = new Autodesk_aec_water_outfall_variableSurcharge_1_0_0_infoObj()
                    {
                        Value = new Autodesk_aec_water_outfall_variableSurcharge_1_0_0()
                        {
                            LevelCurve = referenceData.OutfallOverrides.hydrographData.GetValueOrDefault(outfallLevelCurveId ?? "") ?? new Autodesk_aec_water_outfall_hydrograph_1_0_0(),
                            RainfallEventReference = new Autodesk_aec_water_outfall_rainfallEventReference_1_0_0()
                            {
                                StormDetailId = string.Empty,
                                RainfallId = string.Empty,
                                IncreaseRainfallId = string.Empty
                            }
                        }
                    };

                    outfalls.Add(variableSurchargeInfoObj);
                }

                foreach (var rainfallAndEvent in referenceData.AllRainfallsAndEvents)
                {
                    string rainfallId = rainfallAndEvent.rainfallId;
                    string rainfallEvent = rainfallAndEvent.rainfallEvent;
                    string increaseId = rainfallAndEvent.increaseId;

                    // An event-specific curve id wins. A null or empty id falls back to the
                    // default curve. If neither resolves, the record gets an empty hydrograph
                    // below.
                    outfallEventsDictionary.TryGetValue((rainfallId, rainfallEvent), out string? eventOutfall);
                    Autodesk_aec_water_outfall_hydrograph_1_0_0? hydrographData = null;
                    if (!string.IsNullOrEmpty(eventOutfall))
                    {
                        hydrographData = referenceData.OutfallOverrides.hydrographData.GetValueOrDefault(eventOutfall);
                    }
                    else
                    {
                        hydrographData = referenceData.OutfallOverrides.hydrographData.GetValueOrDefault(outfallLevelCurveId ?? "");
                    }
                    
                    Autodesk_aec_water_outfall_variableSurcharge_1_0_0_infoObj variableSurchargeInfoObj = new Autodesk_aec_water_outfall_variableSurcharge_1_0_0_infoObj()
                    {
                        Value = new Autodesk_aec_water_outfall_variableSurcharge_1_0_0()
                        {
                            LevelCurve = hydrographData ?? new Autodesk_aec_water_outfall_hydrograph_1_0_0(),
                            RainfallEventReference = new Autodesk_aec_water_outfall_rainfallEventReference_1_0_0()
                            {
                                StormDetailId = rainfallEvent,
                                RainfallId = rainfallId,
                                IncreaseRainfallId = increaseId
                            }
                        }
                    };

                    outfalls.Add(variableSurchargeInfoObj);
                }
            }
            else
            {
                // Reached for unlisted conditions and for MaximumCrown with no crown level. No
                // warning is logged here.
                Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj freeDischargeInfoObj = new Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj()
                {
                    Value = new Autodesk_aec_water_outfall_freeDischarge_1_0_0()
                };

                outfalls.Add(freeDischargeInfoObj);
            }

            return outfalls;
        }

        /// <summary>
        /// Returns the highest crown, meaning end level plus section height, over every pipe and
        /// channel connected to any of the given inlets, in drawing units. Items whose guid doesn't
        /// resolve to an ObjectId, or whose class is neither Pipe nor Channel, are skipped. If
        /// nothing qualifies, double.MinValue comes back as the "none found" marker. For example, a
        /// pipe with end invert 10.0 and inner height 0.6 gives 10.6. A channel ending at 10.2 with
        /// depth 0.5 gives 10.7, so the result is 10.7.
        /// </summary>
        private static double GetMaximumCrownLevel(ICollection<Autodesk_aec_water_inlet_inletDetails_1_0_0> inletDetails, OidCache oidCache)
        {
            double maxLevel = double.MinValue;
            foreach (var inlet in inletDetails)
            {
                foreach (var connectedItem in inlet.ConnectedItemsReference)
                {
                    // A guid the cache can't map becomes ObjectId.Null and is skipped by the check
                    // below.
                    AutoCAD.DatabaseServices.ObjectId objectId = oidCache.GetObjectIdFromGuid(connectedItem.ObjectId.Id) ?? AutoCAD.DatabaseServices.ObjectId.Null;
                    if (objectId != AutoCAD.DatabaseServices.ObjectId.Null)
                    {
                        // The class check before opening ensures each object is opened with its
                        // matching type.
                        if (objectId.ObjectClass == AutoCAD.Runtime.RXObject.GetClass(typeof(Pipe)))
                        {
                            Pipe pipe = oidCache.Get<Pipe>(objectId, AutoCAD.DatabaseServices.OpenMode.ForRead);
                            // The attribute value is unboxed straight to double, so it must come
                            // back as a boxed double.
                            double connectPipeEndInvertLevel = (double)DatabaseUtils.GetAttribute(pipe, C3dEntityPipeAttributesIds.EndInvertElevation);
                            double pipeHeight = pipe.InnerHeight;
                            double totalHeight = connectPipeEndInvertLevel + pipeHeight;

                            if (totalHeight > maxLevel)
                            {
                                maxLevel = totalHeight;
                            }
                        }
                        else if (objectId.ObjectClass == AutoCAD.Runtime.RXObject.GetClass(typeof(Channel)))
                        {
                            Channel channel = oidCache.Get<Channel>(objectId, AutoCAD.DatabaseServices.OpenMode.ForRead);
                            if (channel != null)
                            {
                                // The channel's crown is its end elevation plus the section height
                                // worked out from its design cross-section.
                                double channelHeight = GetChannelHeight(channel);
                                double totalHeight = channel.EndElevation + channelHeight;
                                if (totalHeight > maxLevel)
                                {
                                    maxLevel = totalHeight;
                                }
                            }
                        }
                    }
                }
            }
            return maxLevel;
        }

        /// <summary>
        /// Gives the vertical size of a channel section: the stored height or depth for the
        /// standard shapes, the Y span of the profile points for custom sections, and 0 for any
        /// other section type. A 0 makes the crown equal the channel's end elevation.
        /// </summary>
        private static double GetChannelHeight(Channel channel)
        {
            ChannelDesignCrossSection xsData = channel.CrossSectionData;

            switch (xsData)
            {
                case ChannelDesignCrossSectionRectangular rectangular:
                    return rectangular.Height;

                case ChannelDesignCrossSectionTrapezoidal trapezoidal:
                    return trapezoidal.Depth;

                case ChannelDesignCrossSectionTriangular triangular:
                    return triangular.Height;

                case ChannelDesignCrossSectionCustom custom:
                    // The min and max start at opposite extremes, so the first point sets both.
                    // With no points the subtraction gives negative infinity, and that channel
                    // can't raise the maximum crown.
                    double ydMin = double.MaxValue, ydMax = double.MinValue;
                    foreach (AutoCAD.Geometry.Point2d point in custom.Points)
                    {
                        if (point.Y < ydMin) ydMin = point.Y;
                        if (point.Y > ydMax) ydMax = point.Y;
                    }
                    // For example, points with Y values 0.0, 1.5 and 0.2 give 1.5 - 0.0 = 1.5.
                    return ydMax - ydMin;

                default:
                    break;
            }

            return 0.0;
        }
    }
}
