/*
 * Moves outfall data between a drainage-system payload, the Civil 3D structures in the AutoCAD
 * working database, and an in-memory OutfallData override store. GetOutfalls builds one DTO per
 * outfall structure from three sources: the tailwater condition read from the database, a default
 * value that depends on the outfall type, and per-storm overrides keyed by structure id. In those
 * overrides, a row with empty rainfallId and eventId acts as the global row for the structure. The
 * stash methods keep override lists under "structureId_type" keys, so switching an outfall's type
 * can later restore them. ReconcileExternalTypeChanges calls StashOutfallType and then
 * RestoreOrClearOutfallType whenever the database type disagrees with the global row.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using Autodesk.Civil.IDDA.Data.DTOs;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.Civil.IDDA.Data.Utils {

    public static class OutfallsReader {
        /// <summary>
        /// Input for WriteOutfallsToStructure, which finds the structure by guid. elevation is read
        /// only for FixedLevel, where a null is written as 0.0. RestoreOrClearOutfallType can fill
        /// a null elevation from the stashed global FixedLevel row.
        /// </summary>
        public class TailwaterOutfall {
            public double? elevation { get; set; } = null;
            public string guid { get; set; } = string.Empty;
            /// <summary>
            /// The curve Id used for the outfall.
            /// </summary>
            public string curveId { get; set; } = string.Empty;
            public OutfallType outfallType { get; set; } = OutfallType.Freeflow;

        }

        /// <summary>
        /// One per-storm edit, addressed by outfallId plus the rainfallId and eventId pair.
        /// UpdateOutfallOverride copies newLevel and newCurveId into the matching OutfallEvent,
        /// while DeleteOutfallOverride reads only the three ids.
        /// </summary>
        public class OutfallOverride {
            public string eventId { get; set; } = string.Empty;
            public string rainfallId { get; set; } = string.Empty;
            public string outfallId { get; set; } = string.Empty;
            public string newCurveId { get; set; } = string.Empty;
            public OutfallType outfallType { get; set; }
            public double? newLevel { get; set; } = null;
        }

        public class Curve {
            public string name { get; set; } = string.Empty;
            public string description { get; set; } = string.Empty;
            public CurveContinuation curveContinuation { get; set; }
            public List<TimeElevationPoint> timeElevations { get; set; } = [];
        }

        /// <summary>
        /// The result is keyed by structure id. It holds only structures other than
        /// "BypassDummyNode" whose payload has at least one outfall detail, so a payload without
        /// such structures gives an empty dictionary. outfallOverrides.outfallEvents is read for
        /// every kept structure.
        /// </summary>
        public static Dictionary<string, OutfallDTO> GetOutfalls(
            Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds, OutfallData outfallOverrides
            ) {
            var reader = APSDrainageSystemReader.Instance();
            // ToDictionary runs the query eagerly, so every GetObject call happens before this
            // transaction is disposed without Commit, which aborts it; only reads happen inside
            // it.
            using var tx = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction();
            return ds.Structures.Values
                .Where(s => s.Id != "BypassDummyNode")
                .Select(s => new { s.Id, Obj = s.WaterStructure as Autodesk_aec_water_component_structure_1_0_1_infoObj })
                .Where(x => x.Obj?.Value?.OutfallDetails is { Count: > 0 })
                .ToDictionary(
                    x => x.Id,
                    x => {
                        // The type comes from the database structure, not the payload, so each
                        // payload detail below is still mapped by its own detail class.
                        var outfallType = ParseOutfallType(reader, tx, x.Id);
                        // A structure with no override entry gets an empty list, so every detail
                        // falls back to the default value or the payload value.
                        var outfallOverride = outfallOverrides.outfallEvents.GetValueOrDefault(x.Id) ?? [];
                        var structure = x.Obj!.Value!;
                        var outfallValue = (Autodesk_aec_water_component_connectedNode_1_0_1)structure;
                        var outfallDetails = outfallValue.OutfallDetails;
                        // defaultEval is a boxed double for FixedLevel and the global row's curve
                        // guid for VariableSurcharge. The "as double?" cast turns the guid case
                        // into null, so only a fixed level feeds a default elevation into the
                        // details.
                        var defaultEval = GetDefaultValue(x.Id, outfallType, tx, reader, outfallOverride);
                        return new OutfallDTO {
                            structureName = ((Autodesk_aec_water_component_node_1_0_0)structure).Name ?? string.Empty,
                            outfallType = outfallType,
                            outfallDetails = [.. outfallDetails.Select(detail => MapOutfallDetail(detail, outfallOverride, defaultEval as double?))],
                            defaultValue = defaultEval,
                        };
                    });
        }

        /// <summary>
        /// Every miss collapses to Freeflow: an unknown guid, an object that is not a Structure, a
        /// structure that is not an outfall, a None condition, or an unmapped condition. Callers
        /// therefore cannot tell a missing structure from a real free-flow outfall.
        /// </summary>
        private static OutfallType ParseOutfallType(
            APSDrainageSystemReader reader, Transaction tx, string structureId) {
            // GetObjectIdFromGuid yields a nullable id, which is mapped to ObjectId.Null so that
            // one comparison covers both kinds of miss.
            var autodeskObjectId = reader.ObjectIdLookup.GetObjectIdFromGuid(structureId) ?? ObjectId.Null;
            if (autodeskObjectId == ObjectId.Null)
                return OutfallType.Freeflow;

            // Get this outfall structure
            if (tx.GetObject(autodeskObjectId, OpenMode.ForRead) is Structure structure
                && structure.StructureType == PipeNetworkStructureType.OutfallStructure) {

                return structure.TailwaterCondition switch {
                    TailwaterConditionType.Normal => OutfallType.NormalDepth,
                    TailwaterConditionType.VariableSurcharge => OutfallType.VariableSurcharge,
                    TailwaterConditionType.PlotScale3DWaterSurfaceElevations => OutfallType.PlotScale3DWaterSurfaceElevations,
                    TailwaterConditionType.PointScale3DWaterSurfaceElevations => OutfallType.PointScale3DWaterSurfaceElevations,
                    TailwaterConditionType.ElevationFixed => OutfallType.FixedLevel,
                    TailwaterConditionType.Crown => OutfallType.Crown,
                    TailwaterConditionType.None => OutfallType.Freeflow,
                    _ => OutfallType.Freeflow,
                };
            };

            return OutfallType.Freeflow;
        }

        /// <summary>
        /// Returns object because the default differs by type. FixedLevel gives the structure's
        /// tailwater elevation passed through ConvertValueToMetres, VariableSurcharge gives the
        /// global row's variableSurchargeGuid, and the other listed types give null. Any enum value
        /// not listed throws NotSupportedException.
        /// </summary>
        private static object? GetDefaultValue(
            string structureId,
            OutfallType outfallType,
            Transaction tx,
            APSDrainageSystemReader reader,
            List<OutfallEvent> outfallOverride) {
            switch (outfallType) {
                case OutfallType.FixedLevel:
                    var objectId = reader.ObjectIdLookup.GetObjectIdFromGuid(structureId);
                    if (objectId is null || objectId == ObjectId.Null)
                        return null;

                    // Get this outfall structure
                    if (tx.GetObject((ObjectId)objectId!, OpenMode.ForRead) is not Structure structureFixedLevel)
                        return null;

                    return UnitConversion.ConvertValueToMetres(structureFixedLevel.TailwaterElevation);

                case OutfallType.VariableSurcharge:
                    // Only the global row counts here, and with no such row the result is null.
                    // Example: rows for storm A plus a global row holding guid G give G.
                    return outfallOverride.Where(x => x.rainfallId == string.Empty && x.eventId == string.Empty).FirstOrDefault()
                        ?.variableSurchargeGuid ?? null;

                // Intentional fall through
                case OutfallType.NormalDepth:
                case OutfallType.PlotScale3DWaterSurfaceElevations:
                case OutfallType.PointScale3DWaterSurfaceElevations:
                case OutfallType.Crown:
                case OutfallType.Freeflow:
                    return null;

                default:
                    throw new NotSupportedException($"Unsupported outfall type: {outfallType}");
            }
        }

        /// <summary>
        /// Matches per-storm overrides on both rainfallId and StormDetailId from the detail's
        /// RainfallEventReference. Free-discharge and normal-depth details carry no values, and any
        /// other detail class throws NotSupportedException.
        /// </summary>
        private static OutfallDetailDTO MapOutfallDetail(
            OutfallDetails_infoObj_base detail, List<OutfallEvent> outfallOverride, double? defaultElevation = null) {
            switch (detail) {
                case Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj:
                    return new FreeDischargeOutfallDetailDTO();

                case Autodesk_aec_water_outfall_normalDepth_1_0_0_infoObj normalDepth:
                    return new NormalDepthOutfallDetailDTO();

                case Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj fixedSurcharge:
                    var overrideEvent = outfallOverride.Find(outfall =>
                        outfall.rainfallId == fixedSurcharge.Value!.RainfallEventReference.RainfallId &&
                        outfall.eventId == fixedSurcharge.Value.RainfallEventReference.StormDetailId);
                    // The level is chosen in this order: the matching override's fixedSurcharge,
                    // then defaultElevation, then the payload Level. Example: an override row with
                    // a null fixedSurcharge and a default of 12.5 yields 12.5. It still reports
                    // isOverridden true, because the flag only tracks whether a matching row
                    // exists.
                    return new FixedSurchargeOutfallDetailDTO {
                        level = overrideEvent?.fixedSurcharge ?? defaultElevation ??
                            fixedSurcharge!.Value!.Level,
                        eventId = fixedSurcharge.Value!.RainfallEventReference.StormDetailId ?? string.Empty,
                        rainfallId = fixedSurcharge.Value.RainfallEventReference.RainfallId ?? string.Empty,
                        isOverridden = overrideEvent != null };

                case Autodesk_aec_water_outfall_variableSurcharge_1_0_0_infoObj variableSurcharge:
                    // hasOverride reflects an exact storm match only. The global fallback below
                    // supplies a curve without marking the detail as overridden.
                    var hasOverride = outfallOverride.Any(outfall => outfall.rainfallId == variableSurcharge.Value!.RainfallEventReference.RainfallId &&
                                                                     outfall.eventId == variableSurcharge.Value.RainfallEventReference.StormDetailId);
                    var rainfallEventReference = outfallOverride.Where(outfall => outfall.rainfallId == variableSurcharge.Value!.RainfallEventReference.RainfallId &&
                                                                               outfall.eventId == variableSurcharge.Value.RainfallEventReference.StormDetailId).FirstOrDefault();

                    // With neither an exact row nor a global row, curveId becomes an empty string.
                    if (rainfallEventReference is null) {
                        rainfallEventReference = outfallOverride.Where(outfall => outfall.rainfallId == string.Empty &&
                                                                           outfall.eventId == string.Empty).FirstOrDefault();
                    }

                    return new VariableSurchargeOutfallDetailDTO {
                        curveId = rainfallEventReference?.variableSurchargeGuid ?? string.Empty,
                        eventId = variableSurcharge!.Value!.RainfallEventReference.StormDetailId ?? string.Empty,
                        rainfallId = variableSurcharge.Value.RainfallEventReference.RainfallId ?? string.Empty,
                        isOverridden = hasOverride };

                default:
                    throw new NotSupportedException("Unsupported outfall detail type: " + detail.GetType().Name);
            }
        }


        /// <summary>
        /// Reads the current outfall type from the AutoCAD structure tailwater condition.
        /// </summary>
        public static OutfallType ReadCurrentOutfallType(string structureId) {
            var reader = APSDrainageSystemReader.Instance();
            // The transaction only brackets the read in ParseOutfallType and is aborted on
            // dispose.
            using var transaction = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction();

            return ParseOutfallType(reader, transaction, structureId);
        }

        /// <summary>
        /// Writes the outfall type back to the AutoCAD Structure.
        /// </summary>
        public static bool WriteOutfallsToStructure(TailwaterOutfall outfall) {
            var reader = APSDrainageSystemReader.Instance();

            using var transaction = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction();
            // An unresolved guid returns false before anything is opened for write.
            var autodeskObjectId = reader.ObjectIdLookup.GetObjectIdFromGuid(outfall.guid) ?? ObjectId.Null;
            if (autodeskObjectId == ObjectId.Null) {
                return false;
            }

            // Open structure for write
            if (transaction.GetObject(autodeskObjectId, OpenMode.ForWrite) is Structure structure) {
                // Writing any tailwater type first makes the structure an outfall.
                // ParseOutfallType needs this to read the condition back instead of returning
                // Freeflow.
                structure.StructureType = PipeNetworkStructureType.OutfallStructure;

                switch (outfall.outfallType) {
                    case OutfallType.VariableSurcharge:
                        structure.TailwaterCondition = TailwaterConditionType.VariableSurcharge;
                        break;
                    case OutfallType.FixedLevel:
                        structure.TailwaterCondition = TailwaterConditionType.ElevationFixed;
                        // A null elevation is written as 0.0. The value passes through
                        // ConvertValueToFeet here, while the read paths use ConvertValueToMetres.
                        structure.TailwaterElevation = UnitConversion.ConvertValueToFeet(outfall.elevation ?? 0.0);
                        break;
                    case OutfallType.NormalDepth:
                        structure.TailwaterCondition = TailwaterConditionType.Normal;
                        break;
                    case OutfallType.PlotScale3DWaterSurfaceElevations:
                        structure.TailwaterCondition = TailwaterConditionType.PlotScale3DWaterSurfaceElevations;
                        break;
                    case OutfallType.PointScale3DWaterSurfaceElevations:
                        structure.TailwaterCondition = TailwaterConditionType.PointScale3DWaterSurfaceElevations;
                        break;
                    case OutfallType.Crown:
                        structure.TailwaterCondition = TailwaterConditionType.Crown;
                        break;
                    case OutfallType.Freeflow:
                    // Types not listed above are written as None, which ParseOutfallType reads
                    // back as Freeflow.
                    default:
                        structure.TailwaterCondition = TailwaterConditionType.None;
                        break;
                }

                // Commit happens only on this path. Returning false below leaves the transaction
                // uncommitted, so it is aborted on dispose.
                transaction.Commit();
                return true;
            }

            return false;
        }


        /// <summary>
        /// Save any outfall override for the current outfall type.
        /// </summary>
        public static void StashOutfallType(
            OutfallData outfallData, string structureId, OutfallType oldType,
            double? liveElevation = null) {
            // "guid_type" format string must be used for the dict key, matching the JS frontend stash generation.
            var dictionaryKey = $"{structureId}_{oldType}";

            // There are three branches. Existing non-empty events are copied into the stash; the
            // list is new, but the OutfallEvent objects are shared with outfallEvents. Otherwise,
            // a FixedLevel outfall with a live elevation stashes one global row. Otherwise, any
            // stale entry under the key is removed. outfallEvents itself is never changed here.
            // Example: id "s1" with oldType FixedLevel uses the key "s1_FixedLevel".
            if (outfallData.outfallEvents.TryGetValue(structureId, out var existingEvents) && existingEvents.Count > 0) {
                // There are existing global overrides.
                var updatedEvents = new List<OutfallEvent>(existingEvents);

                // If the outright fixed elevation data is absent, but we are currently FixedLevel,
                // resolve this by extracting the default fixed surcharge elevation, if it exists.
                if (oldType == OutfallType.FixedLevel && liveElevation.HasValue) {
                    // Remove the stale global default row before stashing.
                    updatedEvents.RemoveAll(e =>
                        e.rainfallId == string.Empty &&
                        e.eventId == string.Empty &&
                        e.outfallType == OutfallType.FixedLevel);
                    // Inserted at index 0 after the old global FixedLevel rows are removed, so the
                    // stash holds exactly one such row with the live elevation.
                    // RestoreOrClearOutfallType later reads that row back.
                    updatedEvents.Insert(0, new OutfallEvent {
                        rainfallId = string.Empty,
                        eventId = string.Empty,
                        fixedSurcharge = liveElevation.Value,
                        outfallType = OutfallType.FixedLevel,
                    });
                }

                outfallData.outfallStash[dictionaryKey] = updatedEvents;
            } else if (oldType == OutfallType.FixedLevel && liveElevation.HasValue) {
                // Nothing in the stash but we are currently FixedLevel,
                // resolve this by extracting the default fixed surcharge elevation.
                outfallData.outfallStash[dictionaryKey] = [
                    new OutfallEvent {
                        rainfallId = string.Empty,
                        eventId = string.Empty,
                        fixedSurcharge = liveElevation!.Value,
                        outfallType = OutfallType.FixedLevel,
                    }
                ];
            } else {
                // Nothing in the dictionary, just remove any existing entry for this key
                outfallData.outfallStash.Remove(dictionaryKey);
            }
        }

        /// <summary>
        /// Read back the current fixed elevation from the AutoCAD structure.
        /// </summary>
        public static double? ReadCurrentElevation(string structureId) {
            var reader = APSDrainageSystemReader.Instance();
            using var transaction = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction();

            // A null id or ObjectId.Null means the guid is unknown and gives null, as does an
            // object that is not a Structure. The elevation is read whatever the tailwater
            // condition is.
            var autodeskObjectId = reader.ObjectIdLookup.GetObjectIdFromGuid(structureId);
            if (autodeskObjectId is null || autodeskObjectId == ObjectId.Null)
                return null;

            return transaction.GetObject((ObjectId)autodeskObjectId!, OpenMode.ForRead) is Structure structure
                 ? (double?)UnitConversion.ConvertValueToMetres(structure.TailwaterElevation)
                 : (double?)null;
        }

        /// <summary>
        /// Restore previously stashed outfall value into the reconstructed dictionary
        /// or otherwise, clear out possible overrides which aren't of this type.
        /// </summary>
        public static void RestoreOrClearOutfallType(
            OutfallData outfallData, string structureId, OutfallType newType,
            OutfallType? oldType = null, TailwaterOutfall? incoming = null) {
            // "guid_type" format string must be used for the dict key, matching the JS frontend stash generation.
            var dictionaryKey = $"{structureId}_{newType}";

            // A stash hit replaces the structure's whole event list with a copy and consumes the
            // stash key, so a second restore for the same type goes to the else branch.
            if (outfallData.outfallStash.TryGetValue(dictionaryKey, out var stashedData)) {
                // Restore the outfalls and remove the stash element
                outfallData.outfallEvents[structureId] = [.. stashedData];
                outfallData.outfallStash.Remove(dictionaryKey);

                // Populate the fixed elevation from the stash, if not already extracted from AutoCAD
                if (newType == OutfallType.FixedLevel && incoming is not null) {
                    // ??= keeps an elevation already read from the database; only a null is filled
                    // from the stashed global FixedLevel row.
                    incoming.elevation ??= stashedData.Find(e =>
                        e.rainfallId == string.Empty &&
                        e.eventId == string.Empty &&
                        e.outfallType == OutfallType.FixedLevel)?.fixedSurcharge;
                }

            } else {
                // Nothing in the stash.
                if (oldType is not null && outfallData.outfallEvents.TryGetValue(structureId, out var activeEvents)) {
                    // RULE 1: Clear and empty out any events which match the old type.
                    var cleanedEvents = activeEvents
                        .Where(e => e.outfallType != oldType.Value)
                        .ToList();

                    // Example: events [global FixedLevel, storm-specific VariableSurcharge] with
                    // oldType FixedLevel keep only the VariableSurcharge row. If every row matched
                    // oldType, the list is replaced by one global row of the new type.
                    if (cleanedEvents.Count > 0) {
                        outfallData.outfallEvents[structureId] = cleanedEvents;
                    } else {
                        // Nothing left, initialize to blank rows for new type
                        outfallData.outfallEvents[structureId] = [
                            new OutfallEvent {
                                rainfallId = string.Empty,
                                eventId = string.Empty,
                                outfallType = newType,
                            }];
                    }
                } else {
                    // NULL fallback:  Nothing left, initialize to blank rows for new type
                    outfallData.outfallEvents[structureId] = [
                        new OutfallEvent {
                            rainfallId = string.Empty,
                            eventId = string.Empty,
                            outfallType = newType,
                        }];
                }
            }
        }

        /// <summary>
        /// Check for and resolve any out of band type changes since backend stashing or eviction isn't dispatched through this module.
        /// Update override dictionaries to reflect underlying AutoCAD structure type
        /// if the current override dictionaries suggest a different type.
        /// </summary>
        public static bool ReconcileExternalTypeChanges(
            OutfallData outfallData, IEnumerable<string> structureIds) {
            var reader = APSDrainageSystemReader.Instance();
            using var transaction = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction();
            var overridesResolved = false;
            // Structures with no events, no global row, or no entry in the reader's DrainageSystem
            // are skipped. The global row's outfallType is taken as the type the overrides were
            // built for.
            foreach (var strId in structureIds) {
                if (!outfallData.outfallEvents.TryGetValue(strId, out var events)) {
                    continue;
                }

                var graphTypeEntry = events.Find(e => e.rainfallId == string.Empty && e.eventId == string.Empty);
                if (graphTypeEntry is null || !reader.DrainageSystem.Structures.ContainsKey(strId)) {
                    continue;
                }

                // When the database type differs, the current list is stashed under the old type
                // and then replaced from the new type's stash, or cleared. Because the global row
                // was found, the events list is non-empty, so StashOutfallType always takes its
                // copying branch and no live elevation is needed.
                var actualDbType = ParseOutfallType(reader, transaction, strId);
                if (actualDbType != graphTypeEntry.outfallType) {
                    StashOutfallType(outfallData, strId, graphTypeEntry.outfallType);
                    RestoreOrClearOutfallType(outfallData, strId, actualDbType,
                        oldType: graphTypeEntry.outfallType, incoming: null);
                    overridesResolved = true;
                }
            }

            // True when the overrides of at least one structure were rewritten.
            return overridesResolved;
        }

        /// <summary>
        /// Purge destroyed variable surcharge curve references from active events and workspace stashing dictionaries.
        /// Called after destroying Hydrographs curves.
        /// </summary>
        public static void PurgeCurveId(OutfallData outfallData, string curveId) {
            // Keys are copied to a list first so that entries can be reassigned inside the loop.
            // Event lists emptied by the purge stay in outfallEvents as empty lists, whereas
            // emptied stash lists are removed below.
            foreach (var outfallStr in outfallData.outfallEvents.Keys.ToList()) {
                // Purge any overrides with that curveId (e.g. curve being deleted)
                outfallData.outfallEvents[outfallStr] = outfallData.outfallEvents[outfallStr]
                    .Where(e => e.variableSurchargeGuid != curveId)
                    .ToList();
            }

            // Investigate any stashed values and purge any curves + empty stashes
            foreach (var stashKey in outfallData.outfallStash.Keys.ToList()) {
                outfallData.outfallStash[stashKey] = outfallData.outfallStash[stashKey]
                    .Where(e => e.variableSurchargeGuid != curveId)
                    .ToList();

                if (outfallData.outfallStash[stashKey].Count == 0) {
                    outfallData.outfallStash.Remove(stashKey);
                }
            }
        }
        public static void UpdateOutfallOverride(OutfallData outfallOverrides, OutfallOverride overrideData){
           {
            // Rows are matched by rainfallId and eventId. A match has both fixedSurcharge and
            // variableSurchargeGuid overwritten, even with null, and keeps its outfallType, while
            // a new row takes its outfallType from the override. The list is changed in place, so
            // every holder of it sees the change.
            if (outfallOverrides.outfallEvents.TryGetValue(overrideData.outfallId, out var outfallEvents)) {
                var existingEvent = outfallEvents.Find(x =>
                    x.rainfallId == overrideData.rainfallId &&
                    x.eventId == overrideData.eventId);
                if(existingEvent != null) {
                    existingEvent.fixedSurcharge = overrideData.newLevel;
                    existingEvent.variableSurchargeGuid = overrideData.newCurveId;
                } else {
                    outfallEvents.Add(new OutfallEvent
                    {
                        rainfallId = overrideData.rainfallId,
                        eventId = overrideData.eventId,
                        fixedSurcharge = overrideData.newLevel,
                        variableSurchargeGuid = overrideData.newCurveId,
                        outfallType = overrideData.outfallType
                    });
                }
            } else {
                // An unknown outfallId starts a new list that holds just this row.
                outfallOverrides.outfallEvents[overrideData.outfallId] = [new OutfallEvent {
                    rainfallId = overrideData.rainfallId,
                    eventId = overrideData.eventId,
                    fixedSurcharge = overrideData.newLevel,
                    variableSurchargeGuid = overrideData.newCurveId,
                    outfallType = overrideData.outfallType
                }];
            }
            }
        }

        /// <summary>
        /// Delete a storm override entry in memory.
        /// </summary>
        public static void DeleteOutfallOverride(OutfallData outfallOverrides,
            OutfallOverride overrideData) {
            if (outfallOverrides.outfallEvents.TryGetValue(overrideData.outfallId, out var events)) {
                // Only the first row matching both ids is removed; with no match, nothing changes.
                var eventToRemove = events.Find(x => x.rainfallId == overrideData.rainfallId && x.eventId == overrideData.eventId);
                if (eventToRemove is not null) {
                    events.Remove(eventToRemove);
                    // An emptied list drops the key entirely, so GetOutfalls later treats the
                    // structure as having no overrides.
                    if (events.Count == 0) {
                        outfallOverrides.outfallEvents.Remove(overrideData.outfallId);
                    }
                }
      }
        }
    }
}
