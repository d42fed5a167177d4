/*
 * Exposes Civil 3D bridge objects and applied subassembly parameters to Dynamo as wrapper classes
 * that read through to the underlying database object. Bridge and each structure subclass keep the
 * wrapped object in the base CivilObject and reach it by casting AcObject to the matching Civil
 * type. Navigation members turn stored ObjectIds into new wrappers. They do this either by opening
 * each id for read inside a short-lived DocumentContext transaction, or through
 * AutoCADUtility.GetAutoCADObjectById. Geometry export and the Mesh properties read a structure's
 * first content id and convert a Solid3d or SubDMesh into Dynamo geometry, while StructureType
 * takes its description from the static table on Bridge.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DynamoNodes.Resources;
using Dynamo.Graph.Nodes;
using Autodesk.DesignScript.Runtime;
using DynamoServices;

using ADSK = Autodesk;
using ADSKDG = Autodesk.DesignScript.Geometry;
using AM = Autodesk.AutoCAD.DynamoNodes;
using static Autodesk.AutoCAD.DynamoNodes.AutoCADToDynamo;
using static Autodesk.Civil.DynamoNodes.Helper.AeccHelperMethods;
using System.Collections.Immutable;
using Autodesk.AutoCAD.DynamoNodes;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Represents a <see cref="Autodesk.Civil.DatabaseServices.IAppliedSubassemblyParam"/> object.
    /// </summary>
    public class SubassemblyParameter
    {
        /// <summary>
        /// The wrapped parameter; every member below reads or writes through it and nothing is
        /// cached in this wrapper, so each get reflects the parameter's current state.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.IAppliedSubassemblyParam _parameter;

        internal SubassemblyParameter(Autodesk.Civil.DatabaseServices.IAppliedSubassemblyParam parameter)
        {
            _parameter = parameter;
        }

        public string Name
        {
            get { return _parameter.DisplayName; }
        }

        /// <summary>
        /// ValueAsObject arrives boxed as object; pair it with Type, which reports the parameter's
        /// ValueType, to know how to interpret it.
        /// </summary>
        public object Value
        {
            get { return _parameter.ValueAsObject; }
        }

        public System.Type Type
        {
            get { return _parameter.ValueType; }
        }

        /// <summary>
        /// Clears the override on the wrapped parameter and returns this same wrapper rather than a
        /// new one, so the call can feed straight into the next node or be chained.
        /// </summary>
        public SubassemblyParameter ClearOverride()
        {
            _parameter.ClearOverride();
            return this;
        }

        public string Comment
        {
            get { return _parameter.Comment; }
        }

        [NodeCategory("Query")]
        public object DesignValue()
        {
            return _parameter.DesignValueAsObject;
        }

        [NodeCategory("Query")]
        public bool IsOverridden()
        {
            // The wrapped property is spelled IsOverriden; the public node keeps the usual
            // spelling, so both names must stay as they are.
            return _parameter.IsOverriden;
        }

        /// <summary>
        /// Writes straight to the wrapped parameter and returns this wrapper, so the new text is
        /// visible through Comment immediately and the call can be chained.
        /// </summary>
        public SubassemblyParameter SetComment(string comment)
        {
            _parameter.Comment = comment;
            return this;
        }

        public override string ToString()
        {
            // Interpolation calls ToString on Value and prints a null value as empty text; for
            // example a parameter named Width holding 3.5 prints "SubassemblyParameter(Name =
            // Width, Value = 3.5)".
            return $"SubassemblyParameter(Name = {this.Name}, Value = {this.Value})";
        }
    }

    /// <summary>
    /// Wraps a Civil bridge; each collection property below asks the bridge for ids, opens its
    /// database in a DocumentContext, and builds a fresh list of wrappers on every get.
    /// </summary>
    [RegisterForTrace]
    public class Bridge : CivilObject
    {
        internal Autodesk.Civil.DatabaseServices.Bridge TheBridge
        {
            // The as-cast yields null if AcObject is not a Civil Bridge, so every member below
            // depends on the constructor having received one.
            get { return this.AcObject as Autodesk.Civil.DatabaseServices.Bridge; }
        }

        internal Bridge(Autodesk.Civil.DatabaseServices.Bridge bridge, bool isDynamoOwned) : base(bridge, isDynamoOwned)
        {
        }

        public string GUID
        {
            get { return this.TheBridge.BridgeGuid; }
        }

        public IList<BridgeAbutment> Abutments
        {
            get
            {
                IList<BridgeAbutment> abutments = new List<BridgeAbutment>();
                // The ids are fetched before the DocumentContext exists; the transaction is only
                // needed to open each id for read.
                ObjectIdCollection abutmentIds = this.TheBridge.GetAbutmentIds();
                using (DocumentContext docContext = new DocumentContext(this.TheBridge?.Database))
                {
                    foreach (ObjectId objectId in abutmentIds)
                    {
                        // Ids whose object is not a BridgeAbutment are skipped, so the list can be
                        // shorter than the id collection, and an empty collection gives an empty
                        // list.
                        Autodesk.Civil.DatabaseServices.BridgeAbutment abutment = docContext.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.BridgeAbutment;
                        if (abutment != null)
                        {
                            // Wrappers over objects already in the drawing are created with
                            // isDynamoOwned false, as every constructor call in this file does.
                            BridgeAbutment boundary = new BridgeAbutment(abutment, false);
                            abutments.Add(boundary);
                        }
                    }
                }
                // Returned after the using block has disposed the context, so the wrappers outlive
                // the transaction their objects were opened in.
                return abutments;
            }
        }

        public BridgeDeck Deck
        {
            get
            {
                using (var docContext = new DocumentContext(this.TheBridge?.Database))
                {
                    // The deck is a single id rather than a collection, so there is no loop here.
                    var deckId = this.TheBridge.DeckId;
                    var deck = docContext.Transaction.GetObject(deckId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.BridgeDeck;
                    // Returning inside the using still disposes the context; if the opened object
                    // is not a BridgeDeck the property returns null instead of throwing.
                    return deck == null ? null : new BridgeDeck(deck, false);
                }
            }
        }

        public IList<BridgeFoundation> Foundations
        {
            get
            {
                IList<BridgeFoundation> foundations = new List<BridgeFoundation>();
                // Same pattern as Abutments, using foundation ids and BridgeFoundation wrappers;
                // ids of other types are skipped.
                ObjectIdCollection foundationIds = this.TheBridge.GetFoundationIds();
                using (DocumentContext docContext = new DocumentContext(this.TheBridge?.Database))
                {
                    foreach (ObjectId objectId in foundationIds)
                    {
                        Autodesk.Civil.DatabaseServices.BridgeFoundation foundation = docContext.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.BridgeFoundation;
                        if (foundation != null)
                        {
                            BridgeFoundation boundary = new BridgeFoundation(foundation, false);
                            foundations.Add(boundary);
                        }
                    }
                }
                return foundations;
            }
        }

        public IList<BridgeGenericObject> GenericObjects
        {
            get
            {
                IList<BridgeGenericObject> genericObjects = new List<BridgeGenericObject>();
                // Same pattern as Abutments, using generic object ids; ids of other types are
                // skipped.
                ObjectIdCollection genericObjectIds = this.TheBridge.GetGenericObjectIds();
                using (DocumentContext docContext = new DocumentContext(this.TheBridge?.Database))
                {
                    foreach (ObjectId objectId in genericObjectIds)
                    {
                        Autodesk.Civil.DatabaseServices.BridgeGenericObject genericObject = docContext.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.BridgeGenericObject;
                        if (genericObject != null)
                        {
                            BridgeGenericObject boundary = new BridgeGenericObject(genericObject, false);
                            genericObjects.Add(boundary);
                        }
                    }
                }
                return genericObjects;
            }
        }

        public IList<BridgeGirder> Girders
        {
            get
            {
                IList<BridgeGirder> girders = new List<BridgeGirder>();
                // Same pattern as Abutments, using girder ids; ids of other types are skipped.
                ObjectIdCollection girderIds = this.TheBridge.GetGirderIds();
                using (DocumentContext docContext = new DocumentContext(this.TheBridge?.Database))
                {
                    foreach (ObjectId objectId in girderIds)
                    {
                        Autodesk.Civil.DatabaseServices.BridgeGirder girder = docContext.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.BridgeGirder;
                        if (girder != null)
                        {
                            BridgeGirder boundary = new BridgeGirder(girder, false);
                            girders.Add(boundary);
                        }
                    }
                }
                return girders;
            }
        }

        public IList<BridgeGirderGroup> GirderGroups
        {
            get
            {
                IList<BridgeGirderGroup> girderGroups = new List<BridgeGirderGroup>();
                // Same pattern as Abutments, using girder group ids; ids of other types are
                // skipped.
                ObjectIdCollection girderGroupIds = this.TheBridge.GetGirderGroupIds();
                using (DocumentContext docContext = new DocumentContext(this.TheBridge?.Database))
                {
                    foreach (ObjectId objectId in girderGroupIds)
                    {
                        Autodesk.Civil.DatabaseServices.BridgeGirderGroup girderGroup = docContext.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.BridgeGirderGroup;
                        if (girderGroup != null)
                        {
                            BridgeGirderGroup boundary = new BridgeGirderGroup(girderGroup, false);
                            girderGroups.Add(boundary);
                        }
                    }
                }
                return girderGroups;
            }
        }

        public IList<BridgePier> Piers
        {
            get
            {
                IList<BridgePier> piers = new List<BridgePier>();
                // Same pattern as Abutments, using pier ids; ids of other types are skipped.
                ObjectIdCollection pierIds = this.TheBridge.GetPierIds();
                using (DocumentContext docContext = new DocumentContext(this.TheBridge?.Database))
                {
                    foreach (ObjectId objectId in pierIds)
                    {
                        Autodesk.Civil.DatabaseServices.BridgePier pier = docContext.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.BridgePier;
                        if (pier != null)
                        {
                            BridgePier boundary = new BridgePier(pier, false);
                            piers.Add(boundary);
                        }
                    }
                }
                return piers;
            }
        }

        public IList<BridgeStructure> Structures
        {
            get
            {
                IList<BridgeStructure> structures = new List<BridgeStructure>();
                // Unlike the typed lists above, this takes ids from GetAllStructureIds and checks
                // each opened object only against the base BridgeStructure type.
                ObjectIdCollection structureIds = this.TheBridge.GetAllStructureIds();
                using (DocumentContext docContext = new DocumentContext(this.TheBridge?.Database))
                {
                    foreach (ObjectId objectId in structureIds)
                    {
                        Autodesk.Civil.DatabaseServices.BridgeStructure structure = docContext.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.BridgeStructure;
                        if (structure != null)
                        {
                            // Instead of calling a constructor, each wrapper comes from a lookup
                            // by the object's handle string through SelectionByQuery, so the item
                            // is whatever wrapper that lookup produces. The as-cast turns a
                            // non-BridgeStructure result into null, and that null is still added
                            // to the list.
                            BridgeStructure boundary = SelectionByQuery.GetObjectByObjectHandle(structure.Handle.ToString(), null) as BridgeStructure;
                            structures.Add(boundary);
                        }
                    }
                }
                return structures;
            }
        }
        
        public override string ToString()
        {
            // The name is read from the wrapped bridge on each call, so a renamed bridge shows its
            // new name.
            return "Bridge(Name = " + this.TheBridge.Name + ")";
        }

        /// <summary>
        /// Maps each BridgeStructureType to its localized description from the resource strings,
        /// for use by the "Description" output of StructureType. Keys are typed object, so the enum
        /// values are boxed; lookups still match because boxed enums compare by value. A type
        /// outside these seven entries throws KeyNotFoundException on lookup.
        /// </summary>
        public static readonly ImmutableDictionary<object, string> BridgeStructureTypeDictionary = ImmutableDictionary.CreateRange(new[]
        {
            KeyValuePair.Create<object, string>(BridgeStructureType.Abutment, Resources.Resources.BRIDGE_STRUCTURE_TYPE_ABUTMENT),
            KeyValuePair.Create<object, string>(BridgeStructureType.Deck, Resources.Resources.BRIDGE_STRUCTURE_TYPE_DECK),
            KeyValuePair.Create<object, string>(BridgeStructureType.Foundation, Resources.Resources.BRIDGE_STRUCTURE_TYPE_FOUNDATION),
            KeyValuePair.Create<object, string>(BridgeStructureType.GirderGroup, Resources.Resources.BRIDGE_STRUCTURE_TYPE_GIRDERGROUP),
            KeyValuePair.Create<object, string>(BridgeStructureType.Girder, Resources.Resources.BRIDGE_STRUCTURE_TYPE_GIRDER),
            KeyValuePair.Create<object, string>(BridgeStructureType.Pier, Resources.Resources.BRIDGE_STRUCTURE_TYPE_PIER),
            KeyValuePair.Create<object, string>(BridgeStructureType.GenericObject, Resources.Resources.BRIDGE_STRUCTURE_TYPE_GENERICOBJECT)
        });
    }

    [RegisterForTrace]
    public class BridgeAbutment : BridgeStructure
    {
        internal Autodesk.Civil.DatabaseServices.BridgeAbutment TheBridgeAbutment
        {
            // Null when AcObject is not a BridgeAbutment; the members below rely on the
            // constructor having been given one.
            get { return this.AcObject as Autodesk.Civil.DatabaseServices.BridgeAbutment; }
        }

        internal BridgeAbutment(Autodesk.Civil.DatabaseServices.BridgeAbutment bridgeAbutment, bool isDynamoOwned) : base(bridgeAbutment, isDynamoOwned)
        {
        }

        public BridgeFoundation Foundation
        {
            get
            {
                // Resolved through AutoCADUtility by the abutment's FoundationId with no explicit
                // transaction here; a null result or an object of another type becomes null.
                Autodesk.Civil.DatabaseServices.BridgeFoundation foundation = AM.AutoCADUtility.GetAutoCADObjectById(this.TheBridgeAbutment.FoundationId, null) as Autodesk.Civil.DatabaseServices.BridgeFoundation;
                return foundation == null ? null : new BridgeFoundation(foundation, false);
            }
        }

        protected override ADSKDG.Geometry DoExportGeometry()
        {
            // Exports only the first content object and only if it is a Solid3d. Any other type
            // gives null, and indexing an empty content-id collection throws.
            var contentIds = this.TheBridgeAbutment.GetContentIds();
            using (DocumentContext docContext = new DocumentContext(this.TheBridgeAbutment?.Database))
            {
                Solid3d solid3d = docContext.Transaction.GetObject(contentIds[0], OpenMode.ForRead) as Solid3d;
                // ToSolid runs while the context is still open, so the Dynamo solid is built
                // before the transaction is disposed.
                return solid3d == null ? null : solid3d.ToSolid();
            }
        }
        
        public override string ToString()
        {
            return "BridgeAbutment(Name = " + this.TheBridgeAbutment.Name + ")";
        }
    }

    [RegisterForTrace]
    public class BridgeDeck : BridgeStructure
    {
        internal Autodesk.Civil.DatabaseServices.BridgeDeck TheBridgeDeck
        {
            get { return this.AcObject as Autodesk.Civil.DatabaseServices.BridgeDeck; }
        }

        internal BridgeDeck(Autodesk.Civil.DatabaseServices.BridgeDeck bridgeDeck, bool isDynamoOwned) : base(bridgeDeck, isDynamoOwned)
        {
        }

        protected override ADSKDG.Geometry DoExportGeometry()
        {
            // Deck content is read as a SubDMesh by Mesh below, so this override always throws and
            // names the BridgeDeck.Mesh node to use instead.
            throw new System.NotImplementedException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_USE_NODE_INSTEAD, "BridgeDeck.Mesh"));
        }

        public ADSKDG.Mesh Mesh
        {
            get
            {
                // Reads the first content id as a SubDMesh and converts it with ToMesh; any other
                // object type gives null, and an empty content-id collection throws when indexed.
                var contentIds = this.TheBridgeDeck.GetContentIds();
                using (DocumentContext docContext = new DocumentContext(this.TheBridgeDeck?.Database))
                {
                    SubDMesh subDMesh = docContext.Transaction.GetObject(contentIds[0], OpenMode.ForRead) as SubDMesh;
                    return subDMesh == null ? null : subDMesh.ToMesh();
                }
            }
        }

        public override string ToString()
        {
            return "BridgeDeck(Name = " + this.TheBridgeDeck.Name + ")";
        }
    }

    [RegisterForTrace]
    public class BridgeFoundation : BridgeStructure
    {
        internal Autodesk.Civil.DatabaseServices.BridgeFoundation TheBridgeFoundation
        {
            get { return this.AcObject as Autodesk.Civil.DatabaseServices.BridgeFoundation; }
        }

        internal BridgeFoundation(Autodesk.Civil.DatabaseServices.BridgeFoundation bridgeFoundation, bool isDynamoOwned) : base(bridgeFoundation, isDynamoOwned)
        {
        }

        public BridgeAbutment Abutment
        {
            get
            {
                // A foundation carries both an AbutmentId and a PierId; each is resolved
                // separately and yields null when it does not resolve to the expected type, so
                // callers can check both.
                Autodesk.Civil.DatabaseServices.BridgeAbutment abutment = AM.AutoCADUtility.GetAutoCADObjectById(this.TheBridgeFoundation.AbutmentId, null) as Autodesk.Civil.DatabaseServices.BridgeAbutment;
                return abutment == null ? null : new BridgeAbutment(abutment, false);
            }
        }
        public BridgePier Pier
        {
            get
            {
                Autodesk.Civil.DatabaseServices.BridgePier pier = AM.AutoCADUtility.GetAutoCADObjectById(this.TheBridgeFoundation.PierId, null) as Autodesk.Civil.DatabaseServices.BridgePier;
                return pier == null ? null : new BridgePier(pier, false);
            }
        }

        /// <summary>
        /// Hidden from the Dynamo library; same first-content Solid3d export as the abutment, with
        /// the same null and empty-collection behaviour.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        protected override ADSKDG.Geometry DoExportGeometry()
        {
            var contentIds = this.TheBridgeFoundation.GetContentIds();
            using (DocumentContext docContext = new DocumentContext(this.TheBridgeFoundation?.Database))
            {
                Solid3d solid3d = docContext.Transaction.GetObject(contentIds[0], OpenMode.ForRead) as Solid3d;
                return solid3d == null ? null : solid3d.ToSolid();
            }
        }
        
        public override string ToString()
        {
            return "BridgeFoundation(Name = " + this.TheBridgeFoundation.Name + ")";
        }
    }

    [RegisterForTrace]
    public class BridgeGenericObject : BridgeStructure
    {
        internal Autodesk.Civil.DatabaseServices.BridgeGenericObject TheBridgeGenericObject
        {
            get { return this.AcObject as Autodesk.Civil.DatabaseServices.BridgeGenericObject; }
        }

        internal BridgeGenericObject(Autodesk.Civil.DatabaseServices.BridgeGenericObject bridgeGenericObject, bool isDynamoOwned) : base(bridgeGenericObject, isDynamoOwned)
        {
        }

        public string GenericObjectType
        {
            // GenericObjectType is converted with ToString, so the node outputs the value's name
            // as text rather than a typed value.
            get { return this.TheBridgeGenericObject.GenericObjectType.ToString(); }
        }

        [IsVisibleInDynamoLibrary(false)]
        protected override ADSKDG.Geometry DoExportGeometry()
        {
            // Same first-content Solid3d export as the abutment; a non-solid first object gives
            // null.
            var contentIds = this.TheBridgeGenericObject.GetContentIds();
            using (var docContext = new DocumentContext(this.TheBridgeGenericObject?.Database))
            {
                var solid3d = docContext.Transaction.GetObject(contentIds[0], OpenMode.ForRead) as Solid3d;
                return solid3d == null ? null : solid3d.ToSolid();
            }
        }

        public override string ToString()
        {
            return "BridgeGenericObject(Name = " + this.TheBridgeGenericObject.Name + ")";
        }
    }

    [RegisterForTrace]
    public class BridgeGirder : BridgeStructure
    {
        internal Autodesk.Civil.DatabaseServices.BridgeGirder TheBridgeGirder
        {
            get { return this.AcObject as Autodesk.Civil.DatabaseServices.BridgeGirder; }
        }

        internal BridgeGirder(Autodesk.Civil.DatabaseServices.BridgeGirder bridgeGirder, bool isDynamoOwned) : base(bridgeGirder, isDynamoOwned)
        {
        }

        public BridgeGirderGroup GirderGroup
        {
            get
            {
                // Resolves the girder's GirderGroupId; a result that is not a BridgeGirderGroup
                // becomes null.
                Autodesk.Civil.DatabaseServices.BridgeGirderGroup girderGroup= AM.AutoCADUtility.GetAutoCADObjectById(this.TheBridgeGirder.GirderGroupId, null) as Autodesk.Civil.DatabaseServices.BridgeGirderGroup;
                return girderGroup == null ? null : new BridgeGirderGroup(girderGroup, false);
            }
        }

        protected override ADSKDG.Geometry DoExportGeometry()
        {
            // Girder content is read as a SubDMesh by Mesh below, so this override always throws
            // and names the BridgeGirder.Mesh node instead.
            throw new System.NotImplementedException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_USE_NODE_INSTEAD, "BridgeGirder.Mesh"));
        }

        public ADSKDG.Mesh Mesh
        {
            get
            {
                // Same as BridgeDeck.Mesh: the first content id is converted only if it is a
                // SubDMesh, otherwise null; an empty content-id collection throws when indexed.
                var contentIds = this.TheBridgeGirder.GetContentIds();
                using (DocumentContext docContext = new DocumentContext(this.TheBridgeGirder?.Database))
                {
                    SubDMesh subDMesh = docContext.Transaction.GetObject(contentIds[0], OpenMode.ForRead) as SubDMesh;
                    return subDMesh == null ? null : subDMesh.ToMesh();
                }
            }
        }

        public override string ToString()
        {
            return "BridgeGirder(Name = " + this.TheBridgeGirder.Name + ")";
        }
    }

    [RegisterForTrace]
    public class BridgeGirderGroup : BridgeStructure
    {
        internal Autodesk.Civil.DatabaseServices.BridgeGirderGroup TheBridgeGirderGroup
        {
            get { return this.AcObject as Autodesk.Civil.DatabaseServices.BridgeGirderGroup; }
        }

        internal BridgeGirderGroup(Autodesk.Civil.DatabaseServices.BridgeGirderGroup bridgeGirderGroup, bool isDynamoOwned) : base(bridgeGirderGroup, isDynamoOwned)
        {
        }

        public IList<BridgeGirder> Girders
        {
            get
            {
                List<BridgeGirder> girders = new List<BridgeGirder>();
                // Unlike the Bridge lists, the group's Database is used without a null-conditional
                // and the context's Database is checked instead. When that is null, no ids are
                // opened and the empty list is returned.
                using (var docContext = new DocumentContext(this.TheBridgeGirderGroup.Database))
                {
                    if (docContext.Database != null)
                    {
                        Transaction transaction = docContext.Transaction;
                        // The ids are fetched inside the transaction here, and only objects that
                        // cast to BridgeGirder are wrapped and added.
                        foreach (ObjectId girderId in this.TheBridgeGirderGroup.GetGirderIds())
                        {
                            var girder = transaction.GetObject(girderId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.BridgeGirder;
                            if (girder != null)
                                girders.Add(new BridgeGirder(girder, false));
                        }
                    }
                    return girders;
                }
            }
        }

        public override string ToString()
        {
            return "BridgeGirderGroup(Name = " + this.TheBridgeGirderGroup.Name + ")";
        }
    }

    [RegisterForTrace]
    public class BridgePier : BridgeStructure
    {
        internal Autodesk.Civil.DatabaseServices.BridgePier TheBridgePier
        {
            get { return this.AcObject as Autodesk.Civil.DatabaseServices.BridgePier; }
        }

        internal BridgePier(Autodesk.Civil.DatabaseServices.BridgePier bridgePier, bool isDynamoOwned) : base(bridgePier, isDynamoOwned)
        {
        }

        public BridgeFoundation Foundation
        {
            get
            {
                // Resolves the pier's FoundationId; a result that is not a BridgeFoundation
                // becomes null.
                Autodesk.Civil.DatabaseServices.BridgeFoundation pierFoundation = AM.AutoCADUtility.GetAutoCADObjectById(this.TheBridgePier.FoundationId, null) as Autodesk.Civil.DatabaseServices.BridgeFoundation;
                return pierFoundation == null ? null : new BridgeFoundation(pierFoundation, false);
            }
        }

        [IsVisibleInDynamoLibrary(false)]
        protected override ADSKDG.Geometry DoExportGeometry()
        {
            // Hidden from the Dynamo library; same first-content Solid3d export as the abutment,
            // returning null for a non-solid first object.
            var contentIds = this.TheBridgePier.GetContentIds();
            using (DocumentContext docContext = new DocumentContext(this.TheBridgePier?.Database))
            {
                Solid3d solid3d = docContext.Transaction.GetObject(contentIds[0], OpenMode.ForRead) as Solid3d;
                return solid3d == null ? null : solid3d.ToSolid();
            }
        }

        public override string ToString()
        {
            return "BridgePier(Name = " + this.TheBridgePier.Name + ")";
        }
    }

    [RegisterForTrace]
    public class BridgeStructure : CivilObject
    {
        /// <summary>
        /// Cast to the base Civil type, so it is non-null for every subclass wrapper in this file
        /// as long as the constructor received a Civil bridge structure.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.BridgeStructure TheBridgeStructure
        {
            get { return this.AcObject as Autodesk.Civil.DatabaseServices.BridgeStructure; }
        }

        internal BridgeStructure(Autodesk.Civil.DatabaseServices.BridgeStructure bridgeStructure, bool isDynamoOwned) : base(bridgeStructure, isDynamoOwned)
        {
        }

        public Bridge Bridge
        {
            get
            {
                // Walks back to the parent by BridgeId and builds a new Bridge wrapper on every
                // call, so two calls give different wrapper instances over the same bridge.
                Autodesk.Civil.DatabaseServices.Bridge bridge = AM.AutoCADUtility.GetAutoCADObjectById(this.TheBridgeStructure.BridgeId, null) as Autodesk.Civil.DatabaseServices.Bridge;
                return bridge == null ? null : new Bridge(bridge, false);
            }
        }

        public string GUID
        {
            get { return this.TheBridgeStructure.BridgeStructureGuid; }
        }

        /// <summary>
        /// The MultiReturn names match the dictionary keys exactly, and Dynamo uses these names to
        /// split the result into two output ports; renaming one without the other leaves a port
        /// empty.
        /// </summary>
        [MultiReturn(new[] { "Structure Type", "Description" })]
        [NodeCategory("Query")]
        public Dictionary<string, string> StructureType()
        {
            // For an abutment this gives "Structure Type" = "Abutment" and "Description" = the
            // BRIDGE_STRUCTURE_TYPE_ABUTMENT resource text. The enum is passed as the boxed object
            // key of the Bridge table.
            return new Dictionary<string, string>
            {
                { "Structure Type", this.TheBridgeStructure.BridgeStructureType.ToString() },
                { "Description", Bridge.BridgeStructureTypeDictionary[this.TheBridgeStructure.BridgeStructureType] }
            };
        }

        public override string ToString()
        {
            // Uses the base name, so subclasses that override ToString show their own prefix
            // instead of this one.
            return "BridgeStructure(Name = " + this.TheBridgeStructure.Name + ")";
        }
    }
}
