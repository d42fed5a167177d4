/*
 * Walks the drainage graph reachable from one object and turns it into a new network of analysis
 * models inside DS. readFromDatabase runs its steps in a fixed order inside one transaction: cache
 * every channel's end connections, collect connected ids breadth-first and build typed models, map
 * ids to guids both ways, then let each model read its own data. The id/guid maps and the channel
 * cache are static, so they are shared by all readers and persist across reads until clearReader
 * empties them; the lookups and isConnectedToNetwork depend on that state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Interop;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Utils;

namespace Autodesk.Civil.IDDA.Data
{
    public class DrainageSystemReader
    {
        private const uint kAttrIdStructureInletType = 17150287u;

        public DrainageSite DS { get; set; } = new DrainageSite();
        /// <summary>
        /// Both maps are filled together by GenerateGuidOidMapping and stay inverse to each other.
        /// </summary>
        private static Dictionary<ObjectId, string> Id2Guid { get; set; } = new Dictionary<ObjectId, string>();
        private static Dictionary<string, ObjectId> Guid2Id { get; set; } = new Dictionary<string, ObjectId>();
        /// <summary>
        /// Keyed by channel id; IsEndingStructure reads it to find structures that a channel starts
        /// from.
        /// </summary>
        public static Dictionary<ObjectId, ChannelConnection> ChannelConnections = new Dictionary<ObjectId, ChannelConnection>();

        /// <summary>
        /// Resets the site and all static state. Call it before reading again, since the maps grow
        /// through Dictionary.Add, which throws on a key already present.
        /// </summary>
        public void clearReader()
        {
            DS = new DrainageSite();
            Id2Guid.Clear();
            Guid2Id.Clear();
            ChannelConnections.Clear();
            ManningsnWarnings.connectionGuids.Clear();
        }

        /// <summary>
        /// Invalid ids are ignored. The transaction is disposed without commit, so it only serves
        /// the reads; every GetObject call, including those inside model constructors, relies on it
        /// being open. The channel cache is built before traversal because structure classification
        /// reads it.
        /// </summary>
        public void readFromDatabase(ObjectId oidDrainageObject)
        {
            if (!Utils.Utils.IsValid(oidDrainageObject))
                return;
            using (Transaction ts = oidDrainageObject.Database.TransactionManager.StartTransaction())
            {
                var OIDToVisitQue = new Queue();
                OIDToVisitQue.Enqueue(oidDrainageObject);

                GenerateChannelConnection();
                ConcludeConnectedElements(OIDToVisitQue);
                GenerateGuidOidMapping();
                GenerateAnalysisModels();
            }
        }

        /// <summary>
        /// Returns ObjectId.Null for a guid that no earlier read mapped.
        /// </summary>
        public static ObjectId getObjectFromGuid(string guid)
        {
            if (Guid2Id.ContainsKey(guid))
                return Guid2Id[guid];
            return ObjectId.Null;
        }

        /// <summary>
        /// Returns String.Empty for an unmapped id, which callers treat as not part of any read
        /// network.
        /// </summary>
        public static string getGuidFromObject(ObjectId oid)
        {
            if (Id2Guid.ContainsKey(oid))
                return Id2Guid[oid];
            return String.Empty;
        }

        /// <summary>
        /// True if the object itself is mapped, or if any of its direct neighbours is; it looks
        /// only one step out. An exception while building the model or listing neighbours is
        /// printed and counts as not connected.
        /// </summary>
        public bool isConnectedToNetwork(ObjectId oidDrainageObject)
        {
            if (getGuidFromObject(oidDrainageObject) != String.Empty)
                return true;
            try
            {
                var model = GetObjectModel(oidDrainageObject);
                ObjectIdCollection connectedElements = new ObjectIdCollection();
                // GetObjectModel returns null for unsupported classes, which leaves the neighbour
                // list empty.
                if (model != null)
                {
                    connectedElements = model.GetConnectedElements();
                }

                foreach (ObjectId connectedOID in connectedElements)
                {
                    if (Utils.Utils.IsValid(connectedOID))
                    {
                        if (getGuidFromObject(connectedOID) != String.Empty)
                            return true;
                    }
                }
            }
            catch(System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Add throws on a repeated key, so every model needs a distinct guid and no object may
        /// already be mapped from an earlier read.
        /// </summary>
        private void GenerateGuidOidMapping()
        {
            foreach (var i in DS.drainageNetworks[DS.drainageNetworks.Count - 1].getAllModels())
            {
                Id2Guid.Add(i.oid, i.guid);
                Guid2Id.Add(i.guid, i.oid);
            }
        }

        /// <summary>
        /// Caches the start and end connection ids of every channel in the active Civil document,
        /// not only those reached by traversal. Channels already cached are skipped, so entries
        /// last until clearReader.
        /// </summary>
        private void GenerateChannelConnection()
        {
            foreach (ObjectId oid in CivilDocumentDrainageChannelExtension.GetChannelIds(CivilApplication.ActiveDocument))
            {
                if (!ChannelConnections.ContainsKey(oid))
                {
                    Autodesk.Civil.DatabaseServices.Channel aecChannel = oid.GetObject(OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Channel;
                    if (aecChannel != null)
                    {
                        ChannelConnection channelConnection = new ChannelConnection();
                        channelConnection.channelId = oid;
                        channelConnection.channelName = aecChannel.Name;
                        channelConnection.startConnectionId = aecChannel.StartConnectionId;
                        channelConnection.endConnectionId = aecChannel.EndConnectionId;
                        ChannelConnections.Add(oid, channelConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Fills each model of the newest network from its database object; overrides in derived
        /// models decide what gets read.
        /// </summary>
        private void GenerateAnalysisModels()
        {
            foreach (var model in DS.drainageNetworks[DS.drainageNetworks.Count - 1].getAllModels())
            {
                model.readFromDatabase();
            }
        }

        /// <summary>
        /// Breadth-first walk. Each dequeued id becomes a temporary model used only to ask for its
        /// neighbours; valid neighbours not yet processed are queued, and then the id is recorded
        /// once in processedOIDQueue. An id can be queued twice before it is processed, but it is
        /// recorded only once. For example, with structure S joined to pipe P: S queues P and is
        /// recorded, then P skips S because S is already recorded, and the walk ends with [S, P].
        /// </summary>
        private void ConcludeConnectedElements(Queue oidToVisitQueue)
        {
            if (oidToVisitQueue.Count == 0)
                return;
            var processedOIDQueue = new Queue();
            try
            {
                while (oidToVisitQueue.Count > 0)
                {
                    var currOID = oidToVisitQueue.Dequeue();
                    if(currOID != null)
                    {
                        var currID = (ObjectId)currOID;
                        var model = GetObjectModel(currID);
                        ObjectIdCollection connectedElements = new ObjectIdCollection();
                        if(model != null)
                        {
                            connectedElements = model.GetConnectedElements();
                        }

                        foreach (ObjectId connectedOID in connectedElements)
                        {
                            if (Utils.Utils.IsValid(connectedOID))
                            {
                                if (!processedOIDQueue.Contains(connectedOID))
                                {
                                    oidToVisitQueue.Enqueue(connectedOID);
                                }
                            }
                        }
                        if (!processedOIDQueue.Contains(currID))
                            processedOIDQueue.Enqueue(currID);
                    }
                }

                // Each read appends a new network, and this step and the later ones always address
                // the last entry.
                DS.drainageNetworks.Add(new DrainageNetwork());

                foreach (ObjectId oid in processedOIDQueue)
                {
                    if (Utils.Utils.IsValid(oid))
                    {
                        // Classes are compared exactly, except for storm water controls, where any
                        // derived class matches.
                        if (oid.ObjectClass == RXObject.GetClass(typeof(Pipe)))
                        {
                            var connection = new Connection(oid);
                            DS.drainageNetworks[DS.drainageNetworks.Count - 1].connections.Add(connection);
                        }
                        else if (oid.ObjectClass == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Channel)))
                        {
                            var channel = new Autodesk.Civil.IDDA.API.Data.AnalysisModel.Channel(oid);
                            DS.drainageNetworks[DS.drainageNetworks.Count - 1].connections.Add(channel);
                        }
                        else if (oid.ObjectClass == RXObject.GetClass(typeof(Structure)))
                        {
                            var structure = oid.GetObject(OpenMode.ForRead) as Structure;
                            // The general catch below prints this and ends classification, so the
                            // network keeps only the models added so far.
                            if (structure == null)
                                throw new InvalidDataException();
                            // The ending check comes first, so a structure with no outflow gets
                            // true for the second argument even if its type isn't Outfall.
                            if (IsEndingStructure(structure))// ending structure
                            {
                                // for the time being treat ending structure as an outfall
                                var endingStructure = new BaseStructure(oid, true);
                                DS.drainageNetworks[DS.drainageNetworks.Count - 1].structures.Add(endingStructure);
                            }
                            else if (IsBaseStructure(structure))
                            {
                                // Base structures pass true only when their type is Outfall.
                                var baseStructure = new BaseStructure(oid, structure.StructureType == PipeNetworkStructureType.Outfall);
                                DS.drainageNetworks[DS.drainageNetworks.Count - 1].structures.Add(baseStructure);
                            }
                            else
                            {
                                // The remaining case is a free-standing structure whose type is
                                // neither Outfall nor None.
                                var manhole = new Manhole(oid);
                                DS.drainageNetworks[DS.drainageNetworks.Count - 1].structures.Add(manhole);
                            }
                        }
                        else if (oid.ObjectClass == RXObject.GetClass(typeof(Catchment)))
                        {
                            var inflow = new Inflow(oid);
                            DS.drainageNetworks[DS.drainageNetworks.Count - 1].inflows.Add(inflow);
                        }
                        else if (oid.ObjectClass.IsDerivedFrom(RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.StormWaterControl))))
                        {
                            Autodesk.Civil.IDDA.API.Data.AnalysisModel.StormWaterControl stormWaterControl = Utils.Utils.CreateStormWaterControl(oid);
                            // A null from CreateStormWaterControl leaves the object out of the
                            // network.
                            if (stormWaterControl != null)
                            {
                                DS.drainageNetworks[DS.drainageNetworks.Count - 1].stormWaterControls.Add(stormWaterControl);
                            }
                        }
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                // Errors are printed, not rethrown.
                System.Console.WriteLine(ex.Message);
            }
            catch(System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Builds a model with the same class rules and structure choices as the classification
        /// loop, so the two must change together. Returns null for other classes or for a structure
        /// that fails to open.
        /// </summary>
        private BaseModel GetObjectModel(ObjectId oidDrainageObject)
        {
            if (oidDrainageObject.ObjectClass == RXObject.GetClass(typeof(Pipe)))
            {
                return new Connection(oidDrainageObject);
            }
            else if (oidDrainageObject.ObjectClass == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Channel)))
            {
                return new Autodesk.Civil.IDDA.API.Data.AnalysisModel.Channel(oidDrainageObject);
            }
            else if (oidDrainageObject.ObjectClass == RXObject.GetClass(typeof(Structure)))
            {
                var structure = oidDrainageObject.GetObject(OpenMode.ForRead) as Structure;
                if (structure != null)
                {
                    if (IsEndingStructure(structure))// ending structure
                    {
                        // for the time being treat ending structure as an outfall
                        return new BaseStructure(oidDrainageObject, true);
                    }
                    else if (IsBaseStructure(structure))
                    {
                        return new BaseStructure(oidDrainageObject, structure.StructureType == PipeNetworkStructureType.Outfall);
                    }
                    else
                    {
                        return new Manhole(oidDrainageObject);
                    }
                }
            }
            else if (oidDrainageObject.ObjectClass == RXObject.GetClass(typeof(Catchment)))
            {
                return new Inflow(oidDrainageObject);
            }
            else if (oidDrainageObject.ObjectClass.IsDerivedFrom(RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.StormWaterControl))))
            {
                return Utils.Utils.CreateStormWaterControl(oidDrainageObject);
            }
            return null;
        }

        /// <summary>
        /// True for Outfall or None types, or for any part type other than FreeStanding. A
        /// free-standing structure of any other type returns false and becomes a Manhole.
        /// </summary>
        private static bool IsBaseStructure(Structure structure)
        {
            return structure.StructureType == PipeNetworkStructureType.Outfall || structure.StructureType == PipeNetworkStructureType.None || (structure.PartType != PartType.FreeStanding);
        }

        private enum StructureType
        {
            kStructureUndefinedType = 0,
            kStructureGrateInlet,
            kStructureCurbInlet,
            kStructureCombinationInlet,
            kStructureOutfall,

            //backup
            kStructureManhole = 5
        }

        /// <summary>
        /// A structure is ending when nothing leaves it. Returns false at the first connected pipe
        /// flowing out, or at the first cached channel whose start connection is this structure. A
        /// pipe with Undefined direction counts as flowing out of its start structure;
        /// Indeterminate and unlisted directions never count. For example, two pipes both ending at
        /// the structure and no channel starting there give true, and so does a structure with no
        /// pipes or channels. ChannelConnections must be filled first.
        /// </summary>
        public static bool IsEndingStructure(Structure structure)
        {
            int connectedPipesCount = structure.ConnectedPipesCount;
            for (int j = 0; j < connectedPipesCount; j++)
            {
                ObjectId connectedPipeId = structure.get_ConnectedPipe(j);
                Pipe? connectedPipe = connectedPipeId.GetObject(OpenMode.ForRead) as Pipe;
                if (connectedPipe != null)
                {
                    bool flowOut = false;
                    switch (connectedPipe.FlowDirection)
                    {
                        case FlowDirectionType.Undefined:
                            flowOut = connectedPipe.StartStructureId == structure.ObjectId;
                            break;
                        case FlowDirectionType.StartToEnd:
                        case FlowDirectionType.EndToStart:
                            flowOut = structure.IsConnectedPipeFlowingOut(j);
                            break;
                        case FlowDirectionType.Indeterminate:
                            flowOut = false;
                            break;
                    }
                    if (flowOut)
                        return false;
                }
            }

            ObjectId structureId = structure.ObjectId;
            foreach (var kvp in ChannelConnections)
            {
                if (structureId == kvp.Value.startConnectionId)// when start connection of channel connected to the structure, the channel is flowing out
                {
                    return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Snapshot of a channel's name and the ids at its two ends, cached by
    /// GenerateChannelConnection.
    /// </summary>
    public class ChannelConnection
    {
        public ObjectId channelId { get; set; } = ObjectId.Null;
        public string channelName { get; set; } = String.Empty;
        public ObjectId startConnectionId { get; set; } = ObjectId.Null;
        public ObjectId endConnectionId { get; set; } = ObjectId.Null;
    }
}
