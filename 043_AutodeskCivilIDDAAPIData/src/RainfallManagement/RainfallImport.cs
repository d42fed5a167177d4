/*
 * Imports rainfall sets and custom temporal patterns from a JSON export string into a rainfall
 * repository. The input is migrated first unless the caller says it already has been. It is then
 * parsed: each rainfall entry is deserialized by its "$typeid", and the custom distributions and
 * metadata are read alongside it. Every failure surfaces as RainfallImportException. In overwrite
 * mode the repository is cleared and everything is stored with its ids from the JSON. Otherwise
 * every id in the JSON is replaced with a fresh one before parsing, entries whose ids already
 * exist are skipped, and clashing labels are made unique before the new items are created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;
using Autodesk.Civil.IDDA.API.Data.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement;

public class RainfallImport : IRainfallImport
{
    /// <summary>
    /// Repository that every read, delete and create in ImportRainfallSets goes through; it is set
    /// only by the constructor.
    /// </summary>
    private IRainfallRepository dh;

    public RainfallImport(IRainfallRepository rainfallRepository)
    {
        dh = rainfallRepository;
    }

    /// <inheritdoc cref="IRainfallImport.ImportRainfallSets"/>
    public void ImportRainfallSets(string rainfallData, bool overwriteData)
    {
        ImportRainfallSets(rainfallData, overwriteData, hasMigrated: false);
    }

    /// <summary>
    /// When hasMigrated is true the string is used as given; otherwise it first passes through the
    /// migration from RainfallMigrationFactory. The two-argument overload always passes false.
    /// </summary>
    public void ImportRainfallSets(string rainfallData, bool overwriteData, bool hasMigrated)
    {
        (var rainfallInputs, var customDistributions) =
            BuildRainfallData(
                rainfallData: hasMigrated ? rainfallData : RainfallMigrationFactory.Create().MigrateRainfallData(rainfallData),
                overwriteData
            );

        // BuildRainfallData has already run at this point, so malformed input throws before
        // anything in the repository is deleted or created.
        if (overwriteData)
        {
            dh.DeleteAllRainfallData();
            dh.CreateRainfallSets(rainfallInputs);
            dh.CreateTemporalPatterns(customDistributions);
        }
        else
        {
            var existingRainfallSets = dh.GetRainfallSets();
            var existingRainfallIds = new HashSet<string>(existingRainfallSets.Select(x => x.id));
            var newRainfallInput = rainfallInputs.Where(x => !existingRainfallIds.Contains(x.id)).ToList();
            // The label set starts with the stored labels and grows with each accepted set, so new
            // labels are unique against stored sets and against each other. Example: stored
            // "Design" plus two incoming "Design" sets gives two renamed labels, and the second is
            // checked against the set that already holds the first's new label.
            var newRainfallLabels = new HashSet<string>(existingRainfallSets.Select(x => x.rainfallLabel));

            foreach (var rainfallSet in newRainfallInput)
            {
                if (newRainfallLabels.Contains(rainfallSet.rainfallLabel))
                {
                    rainfallSet.rainfallLabel = LabelUtils.GetUniqueLabel(rainfallSet.rainfallLabel, newRainfallLabels, 126);
                }
                newRainfallLabels.Add(rainfallSet.rainfallLabel);
            }

            // The create call is skipped when every incoming set was filtered out by id.
            if (newRainfallInput.Count > 0)
            {
                dh.CreateRainfallSets(newRainfallInput);
            }

            // Temporal patterns go through the same filter-by-id and unique-label steps as the
            // rainfall sets above.
            var existingCustomDistributions = dh.GetAllTemporalPatterns();
            var existingCustomDistIds = new HashSet<string>(existingCustomDistributions.Select(x => x.id));
            var newTemporalPatterns = customDistributions.Where(x => !existingCustomDistIds.Contains(x.id)).ToList();
            var newTemporalPatternLabels = new HashSet<string>(existingCustomDistributions.Select(x => x.label));

            foreach (var temporalPattern in newTemporalPatterns)
            {
                if (newTemporalPatternLabels.Contains(temporalPattern.label))
                {
                    temporalPattern.label = LabelUtils.GetUniqueLabel(temporalPattern.label, newTemporalPatternLabels, 126);
                }
                newTemporalPatternLabels.Add(temporalPattern.label);
            }

            if (newTemporalPatterns.Count > 0)
            {
                dh.CreateTemporalPatterns(newTemporalPatterns);
            }
        }
    }

    /// <summary>
    /// Maps the parsed export into repository input objects. Any exception during mapping, such as
    /// a missing metadata entry, is rethrown as a bare RainfallImportException without the original
    /// exception.
    /// </summary>
    private static (IReadOnlyList<RainfallSetInput> rainfallInput, IReadOnlyList<TemporalPattern> customDistributions)
        BuildRainfallData(string rainfallData, bool overwriteData)
    {
        (var exportData, var metadata) = DeserializeData(rainfallData, overwriteData);

        try
        {
            var rainfallInput = exportData.rainfalls.Select(rainfall => BuildRainfall(rainfall, metadata)).ToList();
            var customDistributions = exportData.customDistributions.Select(cd => BuildCustomDistribution(cd, metadata)).ToList();
            return (rainfallInput, customDistributions);
        }
        catch (Exception)
        {
            throw new RainfallImportException();
        }
    }

    /// <summary>
    /// Handles three concrete rainfall types by pattern matching. Each one's metadata is looked up
    /// by its guid, and any other type throws. The rainfall guid becomes the set id, so after
    /// regeneration it is the fresh id.
    /// </summary>
    private static RainfallSetInput BuildRainfall(Autodesk_aec_water_baseRainfall_1_0_0_infoObj rainfall, RainfallExportMetadata2025_06_13 metadata)
    {
        if (rainfall is Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj knownRainfall)
        {
            var knownRainfallMetadata = metadata.rainfalls[knownRainfall.Value.Guid];
            // Each storm detail becomes an event with a new id. Its useInAnalysis flag and label
            // come from the metadata keyed by the storm detail guid, and it gets a switched-off
            // increase-rainfall detail with value 0.
            var stormDetails = knownRainfall.Value.StormDetails.Select(stormDetail =>
            {
                var eventMetadata = GetEventMetadata(knownRainfallMetadata, stormDetail.Guid);
                return new RainfallEventInput()
                {
                    id = NewId(),
                    stormDetail = new StormDetail()
                    {
                        useInAnalysis = eventMetadata.useInAnalysis,
                        stormDetail = stormDetail
                    },
                    eventLabel = eventMetadata.eventLabel,
                    increaseRainfall = new IncreaseRainfallDetail()
                    {
                        useInAnalysis = false,
                        increaseRainfall = new Autodesk_aec_water_rainfall_increaseRainfall_1_0_0
                        {
                            Guid = NewId(),
                            IncreaseRainfallValue = 0
                        }
                    }
                };
            }).ToList();

            return new RainfallSetInput()
            {
                id = knownRainfall.Value.Guid,
                rainfallLabel = knownRainfall.Value.Label,
                rainfallType = rainfall.Typeid,
                rainfallEvents = stormDetails
            };
        }

        if (rainfall is Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj distributedRainfall)
        {
            var distributedRainfallMetadata = metadata.rainfalls[distributedRainfall.Value.Guid];
            var stormDetails = distributedRainfall.Value.StormDetails.Select(stormDetail =>
            {
                var eventMetadata = GetEventMetadata(distributedRainfallMetadata, stormDetail.Guid);
                return new RainfallEventInput()
                {
                    id = NewId(),
                    stormDetail = new StormDetail()
                    {
                        useInAnalysis = eventMetadata.useInAnalysis,
                        stormDetail = stormDetail
                    },
                    eventLabel = eventMetadata.eventLabel,
                    increaseRainfall = new IncreaseRainfallDetail()
                    {
                        useInAnalysis = false,
                        increaseRainfall = new Autodesk_aec_water_rainfall_increaseRainfall_1_0_0
                        {
                            Guid = NewId(),
                            IncreaseRainfallValue = 0
                        }
                    }
                };
            }).ToList();

            return new RainfallSetInput()
            {
                id = distributedRainfall.Value.Guid,
                rainfallLabel = distributedRainfall.Value.Label,
                rainfallType = rainfall.Typeid,
                rainfallEvents = stormDetails
            };
        }
        
        // IDF events are built without an increaseRainfall detail, unlike the other two kinds.
        if (rainfall is Autodesk_aec_water_rainfall_idf_1_0_0_infoObj idfRainfall)
        {
            var idfRainfallMetadata = metadata.rainfalls[idfRainfall.Value.Guid];
            var stormDetails = idfRainfall.Value.StormDetails.Select(stormDetail =>
            {
                var eventMetadata = GetEventMetadata(idfRainfallMetadata, stormDetail.Guid);
                return new RainfallEventInput()
                {
                    id = NewId(),
                    stormDetail = new StormDetail()
                    {
                        useInAnalysis = eventMetadata.useInAnalysis,
                        stormDetail = stormDetail
                    },
                    eventLabel = eventMetadata.eventLabel,
                };
            }).ToList();

            return new RainfallSetInput()
            {
                id = idfRainfall.Value.Guid,
                rainfallLabel = idfRainfall.Value.Label,
                rainfallType = rainfall.Typeid,
                rainfallEvents = stormDetails
            };
        }

        throw new RainfallImportException(); // Should never reach this if data is validated before formatting
    }

    /// <summary>
    /// The dictionary key is the pattern id, and label and rainfall are read from
    /// metadata.customDistributions under that same key. In merge mode this works only because
    /// RegenerateIdsInJson renames those metadata keys to match.
    /// </summary>
    private static TemporalPattern BuildCustomDistribution(
        KeyValuePair<string,Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0> customDistribution,
        RainfallExportMetadata2025_06_13 metadata)
    {
        var temporalPatternData = customDistribution.Value;
        var id = customDistribution.Key;

        return new TemporalPattern()
        {
            id = id,
            label = metadata.customDistributions[id].label,
            profileType = temporalPatternData.ProfileType,
            timeRains = temporalPatternData.TimeRains,
            rainfall = metadata.customDistributions[id].rainfall
        };
    }

    /// <summary>
    /// Checks for the key explicitly so that a storm detail with no event metadata raises
    /// RainfallImportException rather than a lookup exception.
    /// </summary>
    private static RainfallEventMetadata0 GetEventMetadata(RainfallMetadata0 metadata, string eventId)
    {
        if (!metadata.events.ContainsKey(eventId))
        {
            throw new RainfallImportException();
        }

        return metadata.events[eventId];
    }

    /// <summary>
    /// Parses the raw JSON into typed export data plus metadata. "rainfalls" and "metadata" are
    /// required, while "customDistributions" may be absent. Exceptions raised inside, including its
    /// own RainfallImportException, are replaced by a new RainfallImportException.
    /// </summary>
    private static (RainfallExportFormat2025_06_13 rainfallData, RainfallExportMetadata2025_06_13 metadata)
        DeserializeData(string rainfallData, bool overwriteData)
    {
        // Deserialize rainfalls
        // The rainfall kinds are told apart by their typeid, so each entry is deserialized by hand.
        var exportData = new RainfallExportFormat2025_06_13();
        try
        {
            var root = JObject.Parse(rainfallData);

            // Only regenerate IDs when creating new entries. Overwriting preserves existing IDs.
            if (!overwriteData)
            {
                // IDs are rewritten on the JSON tree before any typed deserialization, so every
                // object built afterwards carries the new ids.
                RegenerateIdsInJson(root);
            }

            // If "rainfalls" is missing, the cast yields null and the foreach below throws. The
            // catch turns that into RainfallImportException.
            var rainfalls = ((JArray)root["rainfalls"])!;

            foreach (var rainfallArray in rainfalls)
            {
                var rainfallType = rainfallArray!["$typeid"]?.ToString();
                // Each entry is written back to a string and deserialized into the class that
                // matches its "$typeid".
                var rainfall = rainfallArray.ToString() ?? throw new RainfallImportException();
                switch (rainfallType)
                {
                    case "autodesk.aec.water:rainfall.knownRainfall-1.0.0":
                        var knownRainfall = JsonConvert.DeserializeObject<Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj>(rainfall) 
                                            ?? throw new RainfallImportException();
                        exportData.rainfalls.Add(knownRainfall);
                        break;
                    case "autodesk.aec.water:distributionBasedRainfall-1.0.0":
                        var distributedRainfall = JsonConvert.DeserializeObject<Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj>(rainfall) 
                                                  ?? throw new RainfallImportException();
                        exportData.rainfalls.Add(distributedRainfall);
                        break;
                    case "autodesk.aec.water:rainfall.idf-1.0.0":
                        var idfRainfall = JsonConvert.DeserializeObject<Autodesk_aec_water_rainfall_idf_1_0_0_infoObj>(rainfall)
                                                  ?? throw new RainfallImportException();
                        exportData.rainfalls.Add(idfRainfall);
                        break;
                    // A missing or unrecognised "$typeid" aborts the whole import.
                    default:
                        throw new RainfallImportException();
                }
            }

            var customDistributions = (JObject)root["customDistributions"]!;
            // When the key is absent, exportData.customDistributions keeps whatever value the
            // constructor gave it.
            if (customDistributions != null)
            {
                exportData.customDistributions = customDistributions.Properties()
                    .ToDictionary(
                        prop => prop.Name,  // Use key as name
                        prop => JsonConvert.DeserializeObject<Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0>(prop.Value.ToString())
                                ?? throw new RainfallImportException()
                    );
            }

            // Metadata is mandatory because every rainfall and event lookup during mapping depends
            // on it.
            var metadataString = root["metadata"]?.ToString();
            if (metadataString == null) { throw new RainfallImportException(); }
            var metadata = JsonConvert.DeserializeObject<RainfallExportMetadata2025_06_13>(metadataString)
                           ?? throw new RainfallImportException();
            return (exportData, metadata);
        }
        catch (Exception)
        {
            throw new RainfallImportException();
        }
    }

    /// <summary>
    /// Gives fresh ids to every rainfall, storm detail and custom distribution in the tree, working
    /// in place. It then rewrites every place that refers to the old ids: event keys and rainfall
    /// keys in the metadata, custom distribution keys in the metadata, and temporalPatternRef ids
    /// in storm details.
    /// </summary>
    private static void RegenerateIdsInJson(JObject root)
    {
        // Old-to-new id maps. They are filled first and used for the reference and key rewrites
        // that follow.
        var rainfallIdMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var customDistributionIdMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        var rainfallMetadata = (JObject)root["metadata"]?["rainfalls"];
        var rainfalls = (JArray)root["rainfalls"];
        if (rainfalls != null)
        {
            foreach (var rainfallArray in rainfalls.OfType<JObject>())
            {
                var rainfallValue = (JObject)rainfallArray["$value"];
                var rainfallID = rainfallValue?["guid"]?.ToString();
                // Entries without a "$value" object or a non-blank guid are left unchanged and get
                // no mapping.
                if (rainfallValue == null || string.IsNullOrWhiteSpace(rainfallID)) { continue; }
                var newRainfallId = NewId();
                rainfallIdMap[rainfallID] = newRainfallId;

                rainfallValue["guid"] = newRainfallId;
                // guid and versionGUID are both set to the same new id.
                rainfallValue["versionGUID"] = newRainfallId;

                var eventIdMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                var stormDetails = rainfallValue["stormDetails"] as JArray;
                if (stormDetails != null)
                {
                    foreach (var stormDetail in stormDetails.OfType<JObject>())
                    {
                        var oldEventID = stormDetail["guid"]?.ToString();
                        if (string.IsNullOrWhiteSpace(oldEventID)) { continue; }
                        var newEventID = NewId();
                        eventIdMap[oldEventID] = newEventID;
                        stormDetail["guid"] = newEventID;
                    }
                }

                if (eventIdMap.Count > 0)
                {
                    // The event metadata is found under the old rainfall id. This works only
                    // because the rainfall keys in the metadata are renamed last, at the end of
                    // this method.
                    var eventsMetadata = rainfallMetadata?[rainfallID]?["events"] as JObject;
                    if (eventsMetadata != null)
                    {
                        UpdateKeys(eventsMetadata, eventIdMap);
                    }
                }
            }
        }

        var customDistributions = root["customDistributions"] as JObject;
        if (customDistributions != null)
        {
            // The properties are copied with ToList because the loop removes and re-adds
            // properties, which would break enumeration of the live collection. Renamed entries
            // move to the end of the object.
            foreach (var prop in customDistributions.Properties().ToList())
            {
                var oldId = prop.Name;
                var newId = NewId();
                customDistributionIdMap[oldId] = newId;

                var value = prop.Value;
                prop.Remove();
                customDistributions[newId] = value;
            }
        }

        // Update temporalPatternRef
        if (customDistributionIdMap.Count > 0 && rainfalls != null)
        {
            // temporalPatternRef ids that match a renamed custom distribution are pointed at its
            // new key. References not found in the map are left as they are.
            foreach (var rainfallArray in rainfalls.OfType<JObject>())
            {
                var stormDetails = ((JObject)rainfallArray["$value"])?["stormDetails"] as JArray;
                if (stormDetails == null) { continue; }
                foreach (var stormDetail in stormDetails.OfType<JObject>())
                {
                    var temporalPatternRef = stormDetail["temporalPatternRef"]?["objectId"]?["id"];
                    if (temporalPatternRef == null) { continue; }
                    var oldRef = temporalPatternRef.ToString();
                    if (string.IsNullOrWhiteSpace(oldRef)) { continue; }
                    if (customDistributionIdMap.TryGetValue(oldRef, out var newRef))
                    {
                        // Replace swaps the token inside its parent, so the storm detail now holds
                        // the new id string.
                        temporalPatternRef.Replace(newRef);
                    }
                }
            }
        }

        // Update metadata maps
        UpdateKeys((JObject)root["metadata"]?["rainfalls"], rainfallIdMap);
        // The rainfall keys are renamed here, after the event keys were updated under the old
        // rainfall ids. The custom distribution keys are renamed to match the new names in
        // "customDistributions".
        UpdateKeys((JObject)root["metadata"]?["customDistributions"], customDistributionIdMap);
    }

    /// <summary>
    /// Renames each property whose name is in the map and keeps its value. Unmapped properties are
    /// left alone, and a null object or empty map does nothing. Example: {"A1": x} with A1→B2
    /// becomes {"B2": x}.
    /// </summary>
    private static void UpdateKeys(JObject? obj, Dictionary<string, string> map)
    {
        if (obj == null || map.Count == 0) { return; }

        foreach (var prop in obj.Properties().ToList())
        {
            if (map.TryGetValue(prop.Name, out var newKey))
            {
                var value = prop.Value;
                prop.Remove();
                obj[newKey] = value;
            }
        }
    }

    /// <summary>
    /// Format "N" gives 32 hex digits without hyphens, which are then upper-cased.
    /// </summary>
    private static string NewId()
    {
        return Guid.NewGuid().ToString("N").ToUpper();
    }

}
