// Stand-in for the host CAD program's API: a block definition (model space, paper space or a named block) and its entities.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId>
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";

        [DrawingField] internal List<ObjectId> entities = new List<ObjectId>();

        public BlockTableRecord() { }

        public string Comments { get; set; } = string.Empty;
        public string PathName { get; set; } = string.Empty;
        public bool Explodable { get; set; } = true;
        public UnitsValue Units { get; set; } = UnitsValue.Undefined;
        public ObjectId LayoutId { get; set; }
        public BlockScaling BlockScaling { get; set; } = BlockScaling.Any;
        public AnnotativeStates Annotative { get; set; } = AnnotativeStates.False;
        public bool IsDynamicBlock { get; set; }

        /// <summary>The inserts of this block in its database.</summary>
        public ObjectIdCollection GetBlockReferenceIds(bool directOnly, bool forceValidity)
        {
            // Both arguments are ignored and only direct inserts of this block are found. In
            // AutoCAD, directOnly false also returns references nested in other blocks.
            var ids = new ObjectIdCollection();
            if (database == null)
                return ids;
            foreach (var obj in database.Objects)
                if (obj is BlockReference br && !br.IsErased && br.BlockTableRecord == ObjectId)
                    ids.Add(br.ObjectId);
            return ids;
        }

        /// <summary>Anonymous copies made for dynamic inserts; this host edits dynamic properties on the insert itself, so there are none.</summary>
        public ObjectIdCollection GetAnonymousBlockIds() => new ObjectIdCollection();

        public bool IsLayout => Name.StartsWith(ModelSpace, StringComparison.OrdinalIgnoreCase)
            || Name.StartsWith(PaperSpace, StringComparison.OrdinalIgnoreCase);

        public bool IsAnonymous => Name.StartsWith("*", StringComparison.Ordinal) && !IsLayout;
        public bool IsFromExternalReference => !string.IsNullOrEmpty(PathName);
        /// <summary>
        /// Always false in this stub. AutoCAD gives true for blocks from overlay references.
        /// </summary>
        public bool IsFromOverlayReference => false;
        public XrefStatus XrefStatus => DatabaseXrefs.StatusOf(this);

        [DrawingField] internal ObjectId drawOrderTableId;

        /// <summary>The block's draw order table, made on first use.</summary>
        public ObjectId DrawOrderTableId
        {
            get
            {
                if (drawOrderTableId.IsNull && database != null)
                    drawOrderTableId = database.AddObject(new DrawOrderTable { blockId = ObjectId }, ObjectId);
                return drawOrderTableId;
            }
        }

        public bool HasAttributeDefinitions => Entities().Any(e => e.GetType().Name == "AttributeDefinition");

        public ObjectId AppendEntity(Entity entity)
        {
            if (entity == null)
                throw new Exception(ErrorStatus.NullPointer);
            if (database == null)
                throw new Exception(ErrorStatus.NoDatabase);
            database.TransactionManager.TopTransaction?.Keep(this);
            var id = database.AddObject(entity, ObjectId);
            entities.Add(id);
            return id;
        }

        internal IEnumerable<Entity> Entities()
        {
            if (database == null)
                yield break;
            foreach (var id in entities)
                if (database.Find(id.OldId) is Entity e && !e.IsErased)
                    yield return e;
        }

        /// <summary>
        /// Returns this record, whose enumeration still skips erased entities. AutoCAD's
        /// IncludingErased enumerates erased ones too.
        /// </summary>
        public BlockTableRecord IncludingErased => this;

        public IEnumerator<ObjectId> GetEnumerator() => Entities().Select(e => e.ObjectId).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        protected override void AfterClone()
        {
            entities = new List<ObjectId>();
        }
    }
}
