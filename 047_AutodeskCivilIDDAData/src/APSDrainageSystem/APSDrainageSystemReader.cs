/*
 * Builds a hydraulic analysis payload for one drainage network in a Civil 3D drawing and
 * serializes it to JSON. ReadFromDatabase first clears the previous result and indexes the end
 * connections of every channel. It then walks the network breadth-first from a start element,
 * splits the reached elements into catchments and everything else, and passes each one to a
 * type-specific reader that writes into the shared drainage system object. After those readers
 * run, virtual nodes are added for multi-slope channels, one dummy node receives bypass flows, and
 * base flows become inflows. The singleton keeps the last result, the set of reached ObjectIds and
 * an ObjectId lookup cache, which the public members and SerializeToJson read afterwards.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data;
using Autodesk.Civil.IDDA.Data.Utils;
using Autodesk.Civil.Runtime;
using Channel = Autodesk.Civil.DatabaseServices.Channel;
using Newtonsoft.Json;
#pragma warning disable CA1724

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

/// <summary>
/// A single shared instance holds the result of the most recent ReadFromDatabase call, and each
/// read replaces that result instead of adding to it.
/// </summary>
public class APSDrainageSystemReader
{
    /// <summary>
    /// Set on the first call to Instance and reused after that; nothing in this class resets it.
    /// </summary>
    private static APSDrainageSystemReader _instance;
    /// <summary>
    /// Root of the payload, with DrainageSystems, AnalysisCriteria and Name stored on its Value;
    /// SerializeToJson writes this object under the "input" key.
    /// </summary>
    private InputTopClass _inputTopClass = new();
    /// <summary>
    /// The drainage system that one read fills; ReadFromDatabase registers this same object in the
    /// payload before any reader writes to it, so both references see the same data.
    /// </summary>
    private Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 _drainageSystem = new();
    /// <summary>
    /// Object IDs for certain civil elements that are required
    /// to be cached and shared later.
    /// </summary>
    private IObjectIdReadonlyLookup _oidCache = new OidCache();

    /// <summary>
    /// Represents a connection between channels.
    /// </summary>
    private readonly ConcurrentDictionary<ObjectId, ChannelConnection> _channelConnections = new();

    /// <summary>
    /// The ObjectIds for certain civil elements that are required
    /// to be cached and shared later.
    /// </summary>
    private HashSet<ObjectId> _objectIds = [];

    /// <summary>
    /// read-only property to access ObjectIds for certain civil elements that are required
    /// to be cached and shared later.
    /// </summary>
    public IEnumerable<ObjectId> ObjectIds => _objectIds;

    /// <summary>
    /// Private constructor to create a singleton instance.
    /// </summary>
    private APSDrainageSystemReader() { }

    /// <summary>
    /// Singleton instance creational pattern.
    /// </summary>
    /// <returns></returns>
    public static APSDrainageSystemReader Instance()
    {
        // The instance is created on the first request and later calls return the same object, so
        // all callers share one read state.
        if (_instance == null)
        {
            _instance = new APSDrainageSystemReader();
        }

        return _instance;
    }

    /// <summary>
    /// Gets the readonly ObjectId lookup associated with this analysis.
    /// </summary>
    public IObjectIdReadonlyLookup ObjectIdLookup => _oidCache;

    /// <summary>
    /// Gets an enumerable collection of all drainage systems in the input data.
    /// </summary>
    public IEnumerable<Autodesk_aec_water_payload_idda_drainageSystem_1_0_0> DrainageSystems => _inputTopClass.Value.DrainageSystems.Values;

    /// <summary>
    /// Gets the first drainage system in the input data.
    /// </summary>
    public Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 DrainageSystem => _inputTopClass.Value.DrainageSystems.Values.FirstOrDefault(new Autodesk_aec_water_payload_idda_drainageSystem_1_0_0());

    /// <summary>
    /// Gets the analysis criteria object containing calculation parameters.
    /// </summary>
    public Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1 AnalysisCriteria => _inputTopClass.Value.AnalysisCriteria;

    /// <summary>
    /// Gets a read-only reference to the full ApsPayload.
    /// </summary>
    public Autodesk_aec_water_payload_idda_input_1_0_1 ApsPayload => _inputTopClass.Value;

    /// <summary>
    /// Gets a read-only reference to the full ApsPayload.
    /// Obsolete - use <see cref="ApsPayload"/> for a cleaner model without '_InfoObj' classes. 
    /// </summary>
    [Obsolete("ApsJsonPayload is deprecated, please use ApsPayload instead.")]
    public InputTopClass ApsJsonPayload => _inputTopClass;

    /// <summary>
    /// True when the object is one of the elements reached by the last read, so a change to it
    /// changes the drainage system.
    /// </summary>
    public bool IsConnected(ObjectId oid) => _objectIds.Contains(oid);

    /// <summary>
    /// Clears all previously read data from the reader instance.
    /// </summary>
    public void Clear()
    {
        // The payload and drainage system are replaced with new objects rather than emptied, so a
        // payload or system that a caller obtained earlier keeps the old data.
        _inputTopClass = new InputTopClass();
        _drainageSystem = new Autodesk_aec_water_payload_idda_drainageSystem_1_0_0();
        // These collections are emptied in place; ReadFromDatabase later replaces _objectIds with
        // a new set anyway.
        _channelConnections.Clear();
        _objectIds.Clear();
        // The warning and multi-slope collections are not fields of this instance; clearing them
        // here keeps the channel segments and warnings of a previous read out of the next model.
        ManningsnWarnings.Clear();
        MultiSlopeDictionary.Clear();
        OutfallTypeWarnings.Clear();
    }

    /// <summary>
    /// Reads a drainage network starting from a specific object ID and builds the complete hydraulic model.
    /// </summary>
    /// <param name="startObjectId">The starting ObjectId for network traversal.</param>
    /// <exception cref="ArgumentException">Thrown when startObjectId is invalid or not in the specified database.</exception>
    public void ReadFromDatabase(ObjectId startObjectId)
    {
        // Checked before anything else because the id's Database is needed to start the
        // transaction.
        if (!Utils.Utils.IsValid(startObjectId))
        {
            throw new ArgumentException("Invalid ObjectId", nameof(startObjectId));
        }

        // Every database read below goes through this one transaction, and it is committed only
        // once the whole model is built.
        using var tr = startObjectId.Database.TransactionManager.StartTransaction();

        // This read uses a new cache, which is published to ObjectIdLookup only at the end; until
        // then the lookup keeps returning the previous read's cache.
        var transactionalCacheInstance = new OidCache();

        // Clear runs only after the start id has been validated, so an invalid id leaves the
        // previous result untouched.
        Clear();

        // Each read registers its system under this same fixed key, and the DrainageSystem
        // property returns the first entry of this collection.
        var drainageSystemGuid = "network1guid"; // Default DrainageSystem name
        _inputTopClass.Value.DrainageSystems.Add(drainageSystemGuid, _drainageSystem);
        _inputTopClass.Value.Name = "IDDA input json";

        // The channel index must exist before the traversal: structures do not list their
        // channels, so the Structure branch of GetImmediateConnections finds them by scanning this
        // index for a matching start or end connection.
        BuildChannelConnectionsLookup(transactionalCacheInstance);

        // The returned set contains every reached element, whether or not the cache has a GUID for
        // it.
        var visitedElements = TraverseNetwork(startObjectId, transactionalCacheInstance);
        HashSet<ObjectId> allVisitedElements = [.. visitedElements];
        // Stored for IsConnected and ObjectIds, and it still holds elements that PartitionElements
        // later drops for having no GUID.
        _objectIds = allVisitedElements;

        // Only elements with a GUID go further, and the ObjectId-to-GUID map is shared by every
        // reader so that references between elements use the same ids.
        var (inflowElements, conduitsAndOtherElements, objectIdToGuid) = PartitionElements(visitedElements, transactionalCacheInstance);

        // Catchments are read first because the rainfall list below is taken from the inflows they
        // produce.
        ReadCatchmentsIntoApsFormat(inflowElements, transactionalCacheInstance, in objectIdToGuid);

        // Null inflow entries are skipped before the rainfalls are gathered from the inflows.
        var rainfalls = ApsRainfallsReader.GetFilteredRainfalls(_drainageSystem.Inflows.Values.Where(wi => wi != null));

        // Pipes, channels, structures and storm water controls are read next, together with the
        // rainfall set that the structure reader receives.
        ReadOtherElementsIntoAPSFormat(conduitsAndOtherElements, rainfalls, transactionalCacheInstance, in objectIdToGuid);

        // The analysis criteria are built from the same rainfall set that was handed to the
        // structure reads.
        ReadAnalysisCriteria(rainfalls);

        // Published only after every step has succeeded; if an exception is thrown earlier,
        // ObjectIdLookup keeps the old cache even though Clear has already reset the model.
        _oidCache = transactionalCacheInstance;

        tr.Commit();
    }

    /// <summary>
    /// Splits the reached elements into catchments and everything else, and builds the
    /// ObjectId-to-GUID map. Elements for which the cache returns no GUID are left out of all three
    /// results. Example: reached {catchment C, pipe P, structure S} with no GUID for S gives
    /// inflows [C], others [P] and a map with two entries.
    /// </summary>
    private static (List<ObjectId> inflowElements, List<ObjectId> conduitsAndOtherElements, Dictionary<ObjectId, string> objectIdToGuid)
        PartitionElements(HashSet<ObjectId> visitedElements, OidCache transactionalCacheInstance)
    {
        List<ObjectId> inflowElements = [];
        List<ObjectId> conduitsAndOtherElements = [];

        var objectIdToGuid = visitedElements
            .Select(oid => new { Oid = oid, Guid = transactionalCacheInstance.GetGuidFromObjectId(oid) })
            .Where(x => x.Guid != null)
            .ToDictionary(x => x.Oid, x => x.Guid);

        foreach (var visitedElement in objectIdToGuid)
        {
            // This is an exact class comparison, so only objects whose class is Catchment itself
            // go to the inflow list.
            if (visitedElement.Key.ObjectClass == RXObject.GetClass(typeof(Catchment)))
            {
                inflowElements.Add(visitedElement.Key);
            }
            else
            {
                conduitsAndOtherElements.Add(visitedElement.Key);
            }
        }

        return (inflowElements, conduitsAndOtherElements, objectIdToGuid);
    }

    /// <summary>
    /// Reads and populates the analysis criteria for storm events and rainfall durations from default drainage criteria.
    /// </summary>
    public void ReadAnalysisCriteria()
    {
        // Recomputes the criteria from the inflows already in the current drainage system without
        // reading the database again.
        var rainfalls = ApsRainfallsReader.GetFilteredRainfalls(_drainageSystem.Inflows.Values.Where(wi => wi != null));
        ReadAnalysisCriteria(rainfalls);
    }

    /// <summary>
    /// Reads and populates the analysis criteria for storm events and rainfall durations from rainfall data.
    /// </summary>
    /// <param name="rainfalls">Collection of rainfall data containing IDF curves and known rainfall distributions.</param>
    public void ReadAnalysisCriteria(IEnumerable<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> rainfalls)
    {
        // Replaces any criteria that the payload already holds.
        _inputTopClass.Value.AnalysisCriteria = APSAnalysisCriteriaReader.ReadAnalysisCriteria(rainfalls);
    }

    /// <summary>
    /// Builds the channel connections lookup dictionary from all channels in the active civil document.
    /// Iterates through all channels and caches their start and end connections for network traversal.
    /// </summary>
    /// <param name="transactionalCacheInstance">Cache instance providing transactional access to civil engineering objects.</param>
    private void BuildChannelConnectionsLookup(OidCache transactionalCacheInstance)
    {
        // Indexes every channel in the active document, not only the ones in this network, so a
        // structure can find a channel attached to it before that channel is visited.
        foreach (ObjectId channelId in CivilApplication.ActiveDocument.GetChannelIds())
        {
            // An id that is already indexed keeps its first entry.
            if (_channelConnections.ContainsKey(channelId))
            {
                continue;
            }

            // A channel that the cache cannot open is skipped, so no structure can reach it
            // through the index.
            var channel = transactionalCacheInstance.Get<Channel>(channelId);

            if (channel == null)
            {
                continue;
            }

            // TryAdd leaves an entry in place if another path has already added one for this
            // channel.
            _channelConnections.TryAdd(channelId, new ChannelConnection
            {
                ChannelId = channelId,
                ChannelName = channel.Name,
                StartConnectionId = channel.StartConnectionId,
                EndConnectionId = channel.EndConnectionId,
            });
        }
    }

    /// <summary>
    /// Traverses the drainage network using breadth-first search to discover all connected elements.
    /// Starts from a specified element and follows network connections until all reachable elements are visited.
    /// </summary>
    /// <param name="startObjectId">The starting ObjectId for network traversal.</param>
    /// <param name="transactionalCacheInstance">Cache instance providing transactional access to civil engineering objects.</param>
    /// <returns>A hash set containing all ObjectIds of elements connected to the starting element.</returns>
    private HashSet<ObjectId> TraverseNetwork(ObjectId startObjectId, OidCache transactionalCacheInstance)
    {
        var visitedElements = new HashSet<ObjectId>();
        var queue = new Queue<ObjectId>();
        queue.Enqueue(startObjectId);

        while (queue.Count > 0)
        {
            ObjectId currentElementId = queue.Dequeue();
            // An element can be enqueued by several neighbours before it is dequeued, so the
            // visited check is repeated here; invalid ids are dropped without being marked as
            // visited.
            if (!Utils.Utils.IsValid(currentElementId) ||
                visitedElements.Contains(currentElementId))
            {
                continue;
            }

            // Marked as visited before its neighbours are read, so a neighbour that points back to
            // it is not queued again.
            visitedElements.Add(currentElementId);
            // The neighbours are then filtered so the walk stops at outfalls. Example: pipe P1
            // ends at outfall O and pipe P2 starts at O; starting from P1 the walk reaches O but
            // not P2, and starting from P2 it never reaches O.
            var connectedElements = GetImmediateConnections(currentElementId, transactionalCacheInstance);

            connectedElements = IsOutfallStructure(currentElementId, transactionalCacheInstance)
                ? FilterIncomingOnly(currentElementId, connectedElements, transactionalCacheInstance)
                : FilterOutUpstreamOutfalls(currentElementId, connectedElements, transactionalCacheInstance);

            // Removing visited ids here only keeps the queue shorter; the check at dequeue is what
            // prevents an element from being visited twice.
            queue.EnqueueRange(connectedElements.Except(visitedElements));
        }

        return visitedElements;
    }

    /// <summary>
    /// Returns the direct neighbours of one element, or an empty list for any class outside the
    /// supported set. The class check is an exact match on the id's class and is made before the
    /// object is opened.
    /// </summary>
    private IEnumerable<ObjectId> GetImmediateConnections(ObjectId oid, OidCache transactionalCacheInstance)
    {
        List<RXClass> supportedEntityTypes = [
            RXObject.GetClass(typeof(Pipe)),
            RXObject.GetClass(typeof(Channel)),
            RXObject.GetClass(typeof(Structure)),
            RXObject.GetClass(typeof(StormWaterControl)),
            RXObject.GetClass(typeof(Pond)),
            RXObject.GetClass(typeof(UndergroundStorage)),
            RXObject.GetClass(typeof(Catchment))
            ];

        if (!supportedEntityTypes.Contains(oid.ObjectClass))
        {
            return [];
        }

        List<ObjectId> connections = [];
        // Opened as the common Civil entity base type so that the switch below can select the
        // concrete type.
        Autodesk.Civil.DatabaseServices.Entity? entity = transactionalCacheInstance.Get<Autodesk.Civil.DatabaseServices.Entity>(oid);

        switch (entity)
        {
            case Pipe pipe:
                // A pipe's neighbours are the objects at its two ends.
                connections.AddIfValid(pipe.StartObjectId);
                connections.AddIfValid(pipe.EndObjectId);
                break;

            case Channel channel:
                connections.AddIfValid(channel.StartConnectionId);
                connections.AddIfValid(channel.EndConnectionId);

                // Cache the data if not already cached
                if (!_channelConnections.ContainsKey(oid))
                {
                    // A channel that is missing from the index is added when it is reached, so
                    // structures handled later in the walk can still find it.
                    _channelConnections[oid] = new ChannelConnection
                    {
                        ChannelId = oid,
                        ChannelName = channel.Name,
                        StartConnectionId = channel.StartConnectionId,
                        EndConnectionId = channel.EndConnectionId,
                    };
                }

                break;

            case Structure structure:
                // Pipes come from the structure's own list by index; channels and storm water
                // controls are not in that list and are found by the scans below.
                for (var i = 0; i < structure.ConnectedPipesCount; i++)
                {
                    connections.AddIfValid(structure.get_ConnectedPipe(i));
                }

                // Catchments connected to the structure are followed as well, so the walk reaches
                // them from their outlet.
                foreach (ObjectId id in structure.GetConnectedCatchmentIds())
                {
                    connections.AddIfValid(id);
                }

                // Add any channel that has this structure as its start or end connection
                foreach (var (_, channel) in _channelConnections)
                {
                    // Each structure visit scans the whole channel index, and a channel attached
                    // to this structure at either end is added.
                    if (oid == channel.StartConnectionId || oid == channel.EndConnectionId)
                    {
                        connections.AddIfValid(channel.ChannelId);
                    }
                }

                // Every storm water control in the structure's database is opened on each
                // structure visit. A control is added once when one of its inlets lists this
                // structure and again when an outlet targets it, and the visited set in
                // TraverseNetwork absorbs the repeat.
                foreach (ObjectId stormWaterControlId in CivilDocument.GetCivilDocument(oid.Database).GetStormWaterControlIds())
                {
                    var stormWaterControl = transactionalCacheInstance.Get<StormWaterControl>(stormWaterControlId);
                    if (stormWaterControl == null)
                    {
                        continue;
                    }

                    foreach (var inletDetail in stormWaterControl.GetInletDetails())
                    {
                        if (inletDetail.ConnectedObjectIds.Contains(oid))
                        {
                            connections.AddIfValid(stormWaterControlId);
                            break;
                        }
                    }

                    foreach (var outletDetail in stormWaterControl.GetOutletDetails())
                    {
                        if (outletDetail.ConnectedObjectId == oid)
                        {
                            connections.AddIfValid(stormWaterControlId);
                            break;
                        }
                    }
                }
                break;

            case Catchment catchment:
                // A catchment leads only to the object it discharges to.
                connections.AddIfValid(catchment.ReferenceDischargeObjectId);
                break;

            case StormWaterControl stormWaterControl:
                // Only traverse swc connectedParts, reference discharge if validated later, if it is structure.
                var swcConnectedParts =
                    (CivilAttribute[])DatabaseUtils.GetAttribute(stormWaterControl,
                        C3dEntitySwcAttributesIds.SwcConnectedParts);

                // Each attribute value is cast to ObjectId, so every entry in the connected parts
                // attribute must hold one.
                foreach (var part in swcConnectedParts)
                {
                    connections.AddIfValid((ObjectId)part.Value);
                }
                break;
        }

        return connections;
    }

    /// <summary>
    /// Keeps only the neighbours that flow into the outfall: pipes whose end structure is the
    /// outfall and channels whose end connection is the outfall. Neighbours of other classes, such
    /// as catchments, pass unchanged, and invalid ids are removed.
    /// </summary>
    private static IEnumerable<ObjectId> FilterIncomingOnly(ObjectId targetStructureId, IEnumerable<ObjectId> connectedElements, OidCache transactionalCacheInstance)
    {
        return connectedElements.Where(connEl => Utils.Utils.IsValid(connEl) && IsIncomingConnection(connEl, targetStructureId, transactionalCacheInstance));
    }

    /// <summary>
    /// Returns false when the pipe or channel cannot be opened, so that element is not followed
    /// from the outfall.
    /// </summary>
    private static bool IsIncomingConnection(ObjectId elementId, ObjectId targetStructureId, OidCache transactionalCacheInstance)
    {
        if (elementId.ObjectClass == RXObject.GetClass(typeof(Pipe)))
        {
            var pipe = transactionalCacheInstance.Get<Pipe>(elementId);
            return pipe != null && pipe.EndStructureId == targetStructureId;
        }

        if (elementId.ObjectClass == RXObject.GetClass(typeof(Channel)))
        {
            var channel = transactionalCacheInstance.Get<Channel>(elementId);
            return channel != null && channel.EndConnectionId == targetStructureId;
        }

        return true;
    }

    /// <summary>
    /// Removes an outfall found at the start of the current pipe or channel from its neighbours.
    /// For any other element, or when the start is not an outfall, the list is returned unchanged.
    /// Only the start end is checked, so an outfall at the downstream end stays reachable.
    /// </summary>
    private static IEnumerable<ObjectId> FilterOutUpstreamOutfalls(ObjectId oid, IEnumerable<ObjectId> connectedElements, OidCache transactionalCacheInstance)
    {
        ObjectId connectedOutfallStructure = ObjectId.Null;
        if (oid.ObjectClass == RXObject.GetClass(typeof(Pipe)))
        {
            var pipe = transactionalCacheInstance.Get<Pipe>(oid);
            if (pipe != null && IsOutfallStructure(pipe.StartStructureId, transactionalCacheInstance))
            {
                connectedOutfallStructure = pipe.StartStructureId;
            }
        }
        else if (oid.ObjectClass == RXObject.GetClass(typeof(Channel)))
        {
            var channel = transactionalCacheInstance.Get<Channel>(oid);
            if (channel != null && IsOutfallStructure(channel.StartConnectionId, transactionalCacheInstance))
            {
                connectedOutfallStructure = channel.StartConnectionId;
            }
        }

        return connectedOutfallStructure == ObjectId.Null ? connectedElements : connectedElements.Except([connectedOutfallStructure]);
    }

    /// <summary>
    /// True only for a valid id whose class is exactly Structure and whose opened structure has the
    /// outfall structure type.
    /// </summary>
    private static bool IsOutfallStructure(ObjectId oid, OidCache transactionalCacheInstance)
    {
        if (!Utils.Utils.IsValid(oid) ||
            oid.ObjectClass != RXObject.GetClass(typeof(Structure)))
        {
            return false;
        }

        var structure = transactionalCacheInstance.Get<Structure>(oid);

        return structure != null && structure.StructureType == PipeNetworkStructureType.OutfallStructure;
    }

    /// <summary>
    /// The inflow reader converts each catchment and adds it to the system's inflows, using the
    /// shared GUID map for its references.
    /// </summary>
    private void ReadCatchmentsIntoApsFormat(IEnumerable<ObjectId> inflowElements, OidCache transactionalCacheInstance, in Dictionary<ObjectId, string> objectIdToGuid)
    {
        foreach (ObjectId inflowElement in inflowElements)
        {
            var catchment = transactionalCacheInstance.Get<Catchment>(inflowElement);
            APSInflowReader.ReadCatchment(catchment, _drainageSystem.Inflows, in objectIdToGuid);
        }
    }

    /// <summary>
    /// Extracts rainfall event data including return period, duration, and rain gauge identifiers from rainfall objects.
    /// Handles different rainfall types: IDF (Intensity-Duration-Frequency), known rainfall with distributions.
    /// </summary>
    /// <param name="rainfalls">Collection of rainfall data objects.</param>
    /// <returns>Enumerable of tuples containing return period, duration, and rain gauge identifier.</returns>
    private static IEnumerable<(string returnPeriod, string duration, string rainGauge)> ExtractRainfallEvents(IEnumerable<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> rainfalls)
    {
        // Flattens the rainfalls into (return period, duration, rain gauge) tuples of GUIDs. An
        // IDF rainfall gives one tuple per storm detail with an empty gauge. A known or
        // distribution-based rainfall gives one tuple per pair of storm detail and increase
        // rainfall, so 2 storm details and 3 increase rainfalls give 6 tuples. Other types give
        // none.
        return rainfalls.SelectMany(rainfall =>
        {
            return rainfall switch
            {
                Autodesk_aec_water_rainfall_idf_1_0_0_infoObj idf =>
                    idf.Value.StormDetails.Select(sd => (returnPeriod: idf.Value.Guid,
                            duration: sd.Guid,
                            rainGauge: string.Empty)),

                Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj kr =>
                    kr.Value.StormDetails.SelectMany(sd =>
                        kr.Value.IncreaseRainfalls.Select(ir =>
                            (returnPeriod: kr.Value.Guid,
                                duration: sd.Guid,
                                rainGauge: ir.Guid))),

                Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj dbr =>
                    dbr.Value.StormDetails.SelectMany(sd =>
                        dbr.Value.IncreaseRainfalls.Select(ir =>
                            (returnPeriod: dbr.Value.Guid,
                                duration: sd.Guid,
                                rainGauge: ir.Guid))),

                _ => []
            };
        });
    }

    /// <summary>
    /// Reads stormwater infrastructure elements from the database and converts them to APS drainage system format.
    /// </summary>
    /// <param name="visitedElements">Collection of ObjectIds representing infrastructure elements in the drainage network.</param>
    /// <param name="rainfalls">Stream of Civil3D rainfall data.</param>
    /// <param name="transactionalCacheInstance">Cache instance providing transactional access to civil engineering objects.</param>
    /// <param name="objectIdToGuid">Dictionary mapping ObjectIds to their corresponding GUIDs.</param>
    private void ReadOtherElementsIntoAPSFormat(IEnumerable<ObjectId> visitedElements
        , IEnumerable<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> rainfalls
        , OidCache transactionalCacheInstance
        , in Dictionary<ObjectId, string> objectIdToGuid)
    {
        // Built once and passed to every structure read; because it is a deferred LINQ query, the
        // flattening runs again each time it is enumerated.
        var allRainfallsAndEvents = ExtractRainfallEvents(rainfalls);
        // The outfall overrides come from the analysis criteria repository and are passed to each
        // structure read.
        var outfallOverrides = AnalysisCriteriaRepositoryFactory.Create().GetOutfalls();
        // Maps a structure GUID to a base flow value; it is shared by every structure read and
        // turned into inflows by CreateBaseFlows after the loop.
        Dictionary<string, double> baseFlows = new();

        foreach (ObjectId visitedElement in visitedElements)
        {
            // Pipes, channels and structures are matched by exact class, and any class that is
            // neither one of these nor derived from StormWaterControl is ignored.
            if (visitedElement.ObjectClass == RXObject.GetClass(typeof(Pipe)))
            {
                var pipe = transactionalCacheInstance.Get<Pipe>(visitedElement);
                // The pipe and channel readers also receive the channel index and add their
                // results to the system's connections.
                APSConnectionReader.ReadPipe(pipe, new ConnectionMappingInput
                {
                    ChannelConnections = _channelConnections,
                    ObjectIdToGuid = objectIdToGuid,
                    ApsElements = _drainageSystem.Connections
                });
            }
            else if (visitedElement.ObjectClass == RXObject.GetClass(typeof(Channel)))
            {
                var channel = transactionalCacheInstance.Get<Channel>(visitedElement);
                APSConnectionReader.ReadChannel(channel, new ConnectionMappingInput
                {
                    ChannelConnections = _channelConnections,
                    ObjectIdToGuid = objectIdToGuid,
                    ApsElements = _drainageSystem.Connections
                });
            }
            else if (visitedElement.ObjectClass == RXObject.GetClass(typeof(Structure)))
            {
                var structure = transactionalCacheInstance.Get<Structure>(visitedElement);
                // Structures also receive the rainfall events, the outfall overrides and the base
                // flow map.
                APSStructureReader.ReadStructure(structure, new StructureMappingInput
                {
                    ChannelConnections = _channelConnections,
                    ObjectIdToGuid = objectIdToGuid,
                    ApsElements = _drainageSystem.Structures,
                    AllRainfallsAndEvents = allRainfallsAndEvents,
                    OutfallOverrides = outfallOverrides,
                    BaseFlows = baseFlows
                }, transactionalCacheInstance);
            }
            else if (visitedElement.ObjectClass.IsDerivedFrom(RXObject.GetClass(typeof(StormWaterControl))))
            {
                // Use IsDerivedFrom instead of equality comparison as the storm water control could be subclassed.
                var stormWaterControl = transactionalCacheInstance.Get<StormWaterControl>(visitedElement);
                // Storm water controls go into their own collection and use the shared GUID map.
                APSStormWaterControlReader.ReadStormWaterControl(stormWaterControl, _drainageSystem.StormWaterControls, in objectIdToGuid);
            }
        }

        // These steps run after every element has been read because they rewrite or extend the
        // connections and structures the readers produced: multi-slope nodes first, then the
        // bypass node, then base flows.
        CreateMultiSlopeVirtualStructures();
        CreateBypassConnections();
        CreateBaseFlows(baseFlows);
    }

    /// <summary>
    /// Sends HEC-22 bypass flow to one shared dummy node, and only manhole structures with a bypass
    /// reference take part. Example: two such manholes get two new connections of length 10 into a
    /// single BypassDummyNode. Its one unrestricted inlet lists both connections, and its
    /// free-discharge outfall ends the flow.
    /// </summary>
    private void CreateBypassConnections()
    {
        // Find structures in HydraulicModel that have bypass configurations
        var structuresWithBypass = _drainageSystem.Structures.Values
            .Select(s => (OriginalId: s.Id, hec22: (s.WaterStructure as Autodesk_aec_water_component_manhole_1_0_1_infoObj)?.Value?.Hec22))
            .Where(t => t.hec22 != null && t.hec22.BypassConnectedItemReference != null)
            .ToList();

        // With no bypass manholes, no dummy node is created.
        if (structuresWithBypass.Count == 0)
        {
            return;
        }

        // Create dummy node
        var dummyNode = new Autodesk_aec_water_payload_elementSpec_structure_1_0_0
        {
            Id = "BypassDummyNode",
            WaterStructure = new Autodesk_aec_water_component_structure_1_0_1_infoObj
            {
                Value = new Autodesk_aec_water_component_structure_1_0_1
                {
                    Name = "BypassDummyNode",
                    InletDetails =
                    [
                        new Autodesk_aec_water_inlet_inletDetails_1_0_0
                        {
                            Name = "DummyInlet",
                            CapacityDetails = new Autodesk_aec_water_inlet_noRestriction_1_0_0_infoObj { Value = new Autodesk_aec_water_inlet_noRestriction_1_0_0() },
                            ConnectedItemsReference = [],
                            InletReference = APSMappingHelpers.CreateReference("BypassDummyNode"),
                            InletDestination = Autodesk_aec_water_inlet_inletDetails_1_0_0InletDestination.InlineSchemaItem
                        }
                    ],
                    OutletDetails = [],
                    OutfallDetails =
                    [
                        new Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj
                        {
                            Value = new Autodesk_aec_water_outfall_freeDischarge_1_0_0()
                        }
                    ]
                }
            }
        };
        // The dummy node is stored under its fixed Id, which is the same name used as the end
        // reference of every bypass connection below.
        _drainageSystem.Structures.Add("BypassDummyNode", dummyNode);
        // The inlet is taken back from the stored node so that the loop can append each new
        // connection to it.
        var dummyInlet = ((Autodesk_aec_water_component_structure_1_0_1_infoObj)dummyNode.WaterStructure).Value.InletDetails.First();

        // Create bypass connections
        foreach (var (bypassSourceId, hec22) in structuresWithBypass)
        {
            if (hec22 == null) continue;

            var originalGuid = bypassSourceId;

            // A new GUID for each bypass serves as both the key and the name of its connection.
            var bypassConnectionGuid = Guid.NewGuid().ToString();

            // Create connection from source structure to dummy node
            var connection = new Autodesk_aec_water_payload_elementSpec_connection_1_0_0
            {
                Id = bypassConnectionGuid,
                WaterConnection = new Autodesk_aec_water_component_connection_1_0_0_infoObj()
                {
                    Value = new Autodesk_aec_water_component_connection_1_0_0
                    {
                        Name = bypassConnectionGuid,
                        StartStructureReference = APSMappingHelpers.CreateReference(originalGuid),
                        EndStructureReference = APSMappingHelpers.CreateReference("BypassDummyNode"),
                        Length = 10,
                    }
                }
            };
            // Stored in the connections under the same GUID that is used as its Id.
            _drainageSystem.Connections.Add(bypassConnectionGuid, connection);

            // Connect connection to dummy inlet
            dummyInlet.ConnectedItemsReference.Add(APSMappingHelpers.CreateReference(bypassConnectionGuid));
            // The manhole's bypass reference is changed from its previous target to the new
            // connection into the dummy node.
            hec22.BypassConnectedItemReference = APSMappingHelpers.CreateReference(bypassConnectionGuid);
        }
    }

    /// <summary>
    /// Splits each multi-slope channel into a chain through virtual nodes. For n segment channels,
    /// n − 1 virtual structures are created: segment i ends at a new node whose inlet lists segment
    /// i and whose free outlet feeds segment i+1, which starts there. Example: segments c0, c1 and
    /// c2 give c0 → V1 → c1 → V2 → c2. A list with one entry or none is left alone.
    /// </summary>
    private void CreateMultiSlopeVirtualStructures()
    {
        foreach (var (originalGuid, channels) in MultiSlopeDictionary.ChannelGuidToMultiSlope)
        {
            if (channels.Count <= 1) continue;

            var previousVirtualStructureGuid = string.Empty;
            for (var i = 0; i < channels.Count; i++)
            {
                var channel = channels[i];

                if (_drainageSystem.Connections.TryGetValue(channel.Guid, out var connection))
                {
                    // Only hydraulic connections have their references rewritten; for other
                    // connection types the virtual node is still created.
                    var hydraulicConnection = (connection.WaterConnection as Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj)?.Value;

                    // The first segment keeps its original start structure, and each later segment
                    // starts at the node created on the previous pass.
                    if (hydraulicConnection != null && i > 0)
                    {
                        hydraulicConnection.StartStructureReference = APSMappingHelpers.CreateReference(previousVirtualStructureGuid);
                    }

                    // Create a virtual structure if not the last channel
                    if (i < channels.Count - 1)
                    {
                        // A new GUID for each virtual node, kept so that the next segment can
                        // start from it.
                        var virtualStructureGuid = Guid.NewGuid().ToString();
                        previousVirtualStructureGuid = virtualStructureGuid;

                        if (hydraulicConnection != null)
                        {
                            hydraulicConnection.EndStructureReference = APSMappingHelpers.CreateReference(virtualStructureGuid);
                        }

                        // The isMultiSlopeStructure identifier marks this node as one added for a
                        // multi-slope channel rather than read from the drawing.
                        var virtualStructure = new Autodesk_aec_water_payload_elementSpec_structure_1_0_0
                        {
                            Id = virtualStructureGuid,
                            AecAlternateIdentifiers = new Autodesk_aec_component_alternateIdentifiers_1_0_0
                            {
                                Identifiers = new Dictionary<string, Autodesk_aec_property_guid_1_0_0_infoObj>
                                {
                                    ["isMultiSlopeStructure"] = new() { Value = string.Empty }
                                }
                            },
                            WaterStructure = new Autodesk_aec_water_component_structure_1_0_1_infoObj()
                            {
                                Value = new Autodesk_aec_water_component_structure_1_0_1
                                {
                                    Name = $"{channel.Name} - virtual node",
                                    InletDetails =
                                    [
                                        new Autodesk_aec_water_inlet_inletDetails_1_0_0
                                        {
                                            Name = $"{channel.Name} - Inlet",
                                            ConnectedItemsReference = [APSMappingHelpers.CreateReference(channel.Guid)],
                                            InletReference = APSMappingHelpers.CreateReference(Guid.NewGuid().ToString()),
                                            InletDestination = Autodesk_aec_water_inlet_inletDetails_1_0_0InletDestination.InlineSchemaItem,
                                            CapacityDetails = new Autodesk_aec_water_inlet_noRestriction_1_0_0_infoObj { Value = new Autodesk_aec_water_inlet_noRestriction_1_0_0() },
                                        }
                                    ],
                                    OutletDetails =
                                    [
                                        new Autodesk_aec_water_outlet_outletDetails_1_0_0
                                        {
                                            Name = $"{channel.Name} - Outlet",
                                            ConnectedItemReference = APSMappingHelpers.CreateReference(channels[i + 1].Guid),
                                            OutletReference = APSMappingHelpers.CreateReference(Guid.NewGuid().ToString()),
                                            FlowControl = new Autodesk_aec_water_outlet_freeDischarge_1_0_0_infoObj { Value = new Autodesk_aec_water_outlet_freeDischarge_1_0_0() },
                                        }
                                    ],
                                    OutfallDetails = []
                                }
                            }
                        };
                        _drainageSystem.Structures.Add(virtualStructureGuid, virtualStructure);
                    }
                }
            }

            // If there are multiple channels with the same original Guid,
            // update the connected inlet with these details to the last virtual structure guid.
            var lastChannelGuid = channels.Last().Guid;
            // The last segment keeps its original downstream end, so its end reference names the
            // real node, whose inlet still refers to the GUID shared by the segments.
            var virtualNodeId = string.Empty;

            if (_drainageSystem.Connections.TryGetValue(lastChannelGuid, out var lastConnection))
            {
                var lastHydraulicConnection = (lastConnection.WaterConnection as Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj)?.Value;
                if (lastHydraulicConnection != null)
                {
                    virtualNodeId = lastHydraulicConnection.EndStructureReference.ObjectId.Id;
                }
            }

            // The downstream node can be either a structure or a storm water control, so both
            // collections are searched.
            if (!string.IsNullOrEmpty(virtualNodeId))
            {
                if (_drainageSystem.Structures.TryGetValue(virtualNodeId, out var virtualNode))
                {
                    UpdateInletDetailForMultiSlope(virtualNode.WaterStructure, originalGuid, lastChannelGuid);
                }
                else if (_drainageSystem.StormWaterControls.TryGetValue(virtualNodeId, out var swcVirtualNode))
                {
                    UpdateInletDetailForMultiSlope(swcVirtualNode.WaterStormWaterControl, originalGuid, lastChannelGuid);
                }
            }
        }
    }

    /// <summary>
    /// Rewrites inlet references on plain structures, manholes, ponds and tanks, and leaves any
    /// other node type unchanged. Each inlet's list is rebuilt in its original order with every
    /// reference to originalGuid replaced by newGuid, so [A, orig, B] becomes [A, new, B].
    /// </summary>
    private static void UpdateInletDetailForMultiSlope(object waterNode, string originalGuid, string newGuid)
    {
        ICollection<Autodesk_aec_water_inlet_inletDetails_1_0_0>? inletDetails = null;

        if (waterNode is Autodesk_aec_water_component_structure_1_0_1_infoObj structure)
        {
            inletDetails = structure.Value.InletDetails;
        }
        else if (waterNode is Autodesk_aec_water_component_manhole_1_0_1_infoObj manhole)
        {
            inletDetails = manhole.Value.InletDetails;
        }
        else if (waterNode is Autodesk_aec_water_component_pond_1_0_2_infoObj pond)
        {
            inletDetails = pond.Value.InletDetails;
        }
        else if (waterNode is Autodesk_aec_water_component_tank_1_0_1_infoObj tank)
        {
            inletDetails = tank.Value.InletDetails;
        }

        if (inletDetails == null) return;

        // Original guid base name is the same for all the slack channels for a multi-slope channel.
        // This replaces it with the last channel (newGuid), the one physically connecting to this structure.
        foreach (var inlet in inletDetails)
        {
            var updated = new List<Autodesk_data_reference_2_0_0>();
            foreach (var reference in inlet.ConnectedItemsReference)
            {
                if (reference.ObjectId.Id == originalGuid)
                {
                    updated.Add(APSMappingHelpers.CreateReference(newGuid));
                }
                else
                {
                    updated.Add(reference);
                }
            }

            // The list is replaced rather than edited in place because it was being enumerated in
            // the loop above.
            inlet.ConnectedItemsReference = updated;
        }
    }

    /// <summary>
    /// Turns each pair of structure GUID and base flow value into a base flow inflow, plus an
    /// unrestricted inlet on that structure that lists the inflow. A GUID not found among the
    /// structures is skipped, as is a structure that is neither a plain structure nor a manhole
    /// with a value.
    /// </summary>
    private void CreateBaseFlows(Dictionary<string, double> baseFlows)
    {
        foreach (var (structureGuid, baseFlowConstant) in baseFlows)
        {
            if (_drainageSystem.Structures.TryGetValue(structureGuid, out var structure) && structure.WaterStructure != null)
            {
                Autodesk_aec_water_component_connectedNode_1_0_1? waterNode;
                if (structure.WaterStructure is Autodesk_aec_water_component_structure_1_0_1_infoObj waterStructure && waterStructure.Value != null)
                {
                    waterNode = waterStructure.Value;
                }
                else if (structure.WaterStructure is Autodesk_aec_water_component_manhole_1_0_1_infoObj manholeNode && manholeNode.Value != null)
                {
                    waterNode = manholeNode.Value;
                }
                else
                {
                    continue;
                }

                // A new GUID is the inflow's key and is also referenced by the inlet added below,
                // which links the two.
                var guid = Guid.NewGuid().ToString();
                // The flow rate is converted to litres per second before it is stored on the
                // inflow.
                var baseFlow = new Autodesk_aec_water_payload_elementSpec_inflow_1_0_0
                {
                    Id = guid,
                    WaterInflow = new Autodesk_aec_water_component_baseFlow_1_0_0_infoObj
                    {
                        Value = new Autodesk_aec_water_component_baseFlow_1_0_0
                        {
                            Name = $"Known Flow - {waterNode.Name}",
                            Location = waterNode.Location,
                            DestinationReference = APSMappingHelpers.CreateReference(structureGuid),
                            FlowRate = Autodesk.Civil.IDDA.Data.Utils.UnitConversion.ConvertValueToLitersPerSecond(baseFlowConstant)
                        }
                    },
                };

                _drainageSystem.Inflows.Add(guid, baseFlow);
                // A node without an inlet list gets an empty one so that the new inlet can be
                // appended.
                waterNode.InletDetails ??= [];
#pragma warning disable CS8602 // Dereference of a possibly null reference. - made not null above.
                waterNode.InletDetails.Add(new Autodesk_aec_water_inlet_inletDetails_1_0_0
                {
                    Name = "Known Flow Inlet",
                    ConnectedItemsReference = [APSMappingHelpers.CreateReference(guid)],
                    InletReference = APSMappingHelpers.CreateReference(Guid.NewGuid().ToString()),
                    InletDestination = Autodesk_aec_water_inlet_inletDetails_1_0_0InletDestination.InlineSchemaItem,
                    CapacityDetails = new Autodesk_aec_water_inlet_noRestriction_1_0_0_infoObj { Value = new Autodesk_aec_water_inlet_noRestriction_1_0_0() }
                });
#pragma warning restore CS8602
            }
        }
    }

    /// <summary>
    /// Converts the drainage system into a JSON file that can be transferred to Flow/Autodesk Docs.
    /// </summary>
    /// <returns>JSON file content with which will be sent to Autodesk Platform Services (APS) for hydraulic analysis calculations.</returns>
    public string SerializeToJson()
    {
        // Null properties are left out of the output, and a custom converter is registered for the
        // serializer.
        JsonSerializerSettings settings = new() { NullValueHandling = NullValueHandling.Ignore };

        settings.Converters = new List<JsonConverter> { new IdfConvertor() };

        // The payload object, not the ApsPayload value, is wrapped under the key "input", so the
        // JSON root is {"input": …}.
        return JsonConvert.SerializeObject(new Dictionary<string, object> { { "input", _inputTopClass } }, settings);
    }
}
