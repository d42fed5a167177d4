/*
 * Wraps one AutoCAD block definition record for Dynamo graphs, exposing its properties, its
 * entities, its attribute definitions and the inserts that use it, along with static nodes that
 * list, find, create or import definitions. Reads open a DocumentContext on the record's database
 * and fetch objects through its transaction. Setters reopen the record, upgrade it to write,
 * change one property, downgrade it and return the same wrapper so calls chain. Names starting
 * with '*' or containing '|' are refused when creating or renaming and filtered out when listing.
 * UnitMap links Dynamo unit types to drawing units in both directions for ByName, SetUnits and
 * Units.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using DynamoUnits;
using ArgumentException = System.ArgumentException;
using ArgumentNullException = System.ArgumentNullException;
using InvalidOperationException = System.InvalidOperationException;
using StringComparison = System.StringComparison;
using String = System.String;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public class Block
    {
        /// <summary>
        /// Keys are Dynamo unit types and values the matching drawing insertion units; each value
        /// appears once, so the reverse lookup in Units finds at most one key. A unit missing from
        /// the table makes ByName and SetUnits throw, and a drawing unit missing from it, Undefined
        /// included, reads back as null from Units.
        /// </summary>
        private static readonly Dictionary<Unit, UnitsValue> UnitMap = new Dictionary<Unit, UnitsValue>
        {
            { Unit.ByTypeID(@"autodesk.unit.unit:centimeters-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.Centimeters },
            { Unit.ByTypeID(@"autodesk.unit.unit:decimeters-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.Decimeters },
            { Unit.ByTypeID(@"autodesk.unit.unit:feet-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.Feet },
            { Unit.ByTypeID(@"autodesk.unit.unit:hectometers-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.Hectometers },
            { Unit.ByTypeID(@"autodesk.unit.unit:inches-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.Inches },
            { Unit.ByTypeID(@"autodesk.unit.unit:meters-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.Meters },
            { Unit.ByTypeID(@"autodesk.unit.unit:microinches-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.MicroInches },
            { Unit.ByTypeID(@"autodesk.unit.unit:microns-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.Microns },
            { Unit.ByTypeID(@"autodesk.unit.unit:miles-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.Miles },
            { Unit.ByTypeID(@"autodesk.unit.unit:millimeters-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.Millimeters },
            { Unit.ByTypeID(@"autodesk.unit.unit:nanometers-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.Nanometers },
            { Unit.ByTypeID(@"autodesk.unit.unit:usSurveyFeet-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.USSurveyFeet },
            { Unit.ByTypeID(@"autodesk.unit.unit:yards-0.0.0"), Autodesk.AutoCAD.DatabaseServices.UnitsValue.Yards }
        };

        /// <summary>
        /// Held as given at construction and never replaced; the null checks in several members let
        /// a wrapper around no record return empty results instead of failing.
        /// </summary>
        internal BlockTableRecord TheBlock { get; }

        internal Block(BlockTableRecord block)
        {
            TheBlock = block;
        }

        /// <summary>
        /// Falls back to ObjectId.Null when no record is wrapped, so callers can test the id rather
        /// than catch a null reference.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        internal ObjectId Id => TheBlock?.Id ?? ObjectId.Null;

        internal Database Database => TheBlock?.Database;

        /// <summary>
        /// Fetches the record again for read through a fresh DocumentContext on the same database,
        /// and throws when the id no longer opens as a block table record; the setters call it
        /// first so a stale id fails before any UpgradeOpen.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        private BlockTableRecord Reopen()
        {
            using var dc = new DocumentContext(TheBlock.Database);
            var block = dc.Transaction.GetObject(TheBlock.ObjectId, OpenMode.ForRead) as BlockTableRecord;
            if (block != null)
                return block;

            throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_LAYER_CAN_NOT_GET_LAYER_RECORD);
        }

        /// <summary>
        /// Copies a named block definition from another DWG into the target document, the current
        /// one when none is given, and returns a wrapper for it. An existing definition is returned
        /// untouched unless overwrite is true. A missing source file or a source without that name
        /// returns null, and a source that is the target drawing itself returns the existing
        /// definition, all without throwing.
        /// </summary>
        public static Block Import(
            string drawingFilePath, string blockName, bool overwrite = false, [DefaultArgument("null")] Document document = null)
        {
            document ??= Document.Current;

            // Blank paths, and names that are blank, begin with '*' or contain '|', are rejected
            // before any document is opened.
            if (string.IsNullOrWhiteSpace(drawingFilePath))
                throw new ArgumentNullException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_VERTEX_NULL_NULL_FILE_NAME));

            if (string.IsNullOrWhiteSpace(blockName) || blockName.StartsWith("*") || blockName.Contains('|'))
                throw new ArgumentNullException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_INVALID_BLOCK_NAME));

            Block block = null;
            using var dc = new DocumentContext(document?.AcDocument);

            // Looked up before any path handling, so a definition already present ends the import
            // at once when overwrite is false.
            var existingBlock = AutoCADUtility.GetBlockByName(blockName, dc.Document);
            if (existingBlock != null && !overwrite)
                return existingBlock;

            // If a relative path, try to guess it based on drawing
            var path = drawingFilePath;
            // For example, lib\door.dwg given for a drawing saved in folder D becomes
            // D\lib\door.dwg; a drawing with no folder yet cannot anchor the path and throws.
            if (!Path.IsPathRooted(path))
            {
                var curDocPath = Path.GetDirectoryName(dc.Document.Name ?? "");
                if (string.IsNullOrEmpty(curDocPath))
                    throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_BLOCK_IMPORT_DRAWING_NOT_SAVED, "drawingFilePath");

                path = Path.Combine(curDocPath, path);
            }

            // Comparing full paths case-insensitively stops the target drawing from being read as
            // its own source; the result is the existing definition, which here is null unless
            // overwrite was set.
            if (Path.GetFullPath(path).Equals(Path.GetFullPath(dc.Document.Name), StringComparison.InvariantCultureIgnoreCase))
                return existingBlock;

            // A path that does not exist gives null, not an exception.
            if (!File.Exists(path))
                return block;

            // A side database with no default contents and no document of its own holds the source
            // drawing; it is disposed when the method returns.
            using var db = new Database(false, true);
            db.ReadDwgFile(path, FileOpenMode.OpenForReadAndAllShare, true, "");
            // CloseInput(true) loads every object into memory and closes the source file before
            // any cloning starts.
            db.CloseInput(true);

            using var otherTransaction = db.TransactionManager.StartTransaction();
            if ((otherTransaction.GetObject(db.BlockTableId, OpenMode.ForRead) is BlockTable otherDrawingBlockTable)
                && (otherDrawingBlockTable.Has(blockName)))
            {
                // Only the one named definition is passed in; whatever it references travels with
                // it through the id mapping.
                var objectIds = new ObjectIdCollection { otherDrawingBlockTable[blockName] };
                var idMap = new IdMapping();
                // Replace resolves name clashes for the definition itself, and for nested blocks,
                // layers and styles brought along with it, in favour of the source drawing; an
                // existing definition keeps its id, so its inserts show the imported one.
                db.WblockCloneObjects(objectIds, dc.Database.BlockTableId, idMap,
                    DuplicateRecordCloning.Replace, false);

                // Looked up again by name in the target, so the returned wrapper holds the record
                // now in the target drawing, not the source copy.
                block = AutoCADUtility.GetBlockByName(blockName, dc.Document);
                return block;
            }

            return block;
        }

        /// <summary>
        /// Collects the direct inserts of this definition and, for a dynamic block, the inserts of
        /// each anonymous definition derived from it. Ids that are invalid or open to null are
        /// skipped; a null record or an empty id set gives an empty list.
        /// </summary>
        public IList<BlockReference> BlockReferences
        {
            get
            {
                using var dc = new DocumentContext(TheBlock?.Database);
                var result = new List<BlockReference>();

                if (TheBlock == null)
                    return result;

                // The first argument limits the set to direct inserts, not inserts nested inside
                // other definitions.
                var blockReferenceIds = TheBlock.GetBlockReferenceIds(true, false);

                // Dynamic blocks will have anonymous blocks.  Here's where we go get references owned by those           
                if (TheBlock.IsDynamicBlock)
                {
                    var dynamicBlockIds = TheBlock.GetAnonymousBlockIds();

                    if (dynamicBlockIds != null && dynamicBlockIds.Count > 0)
                        foreach (ObjectId objectId in dynamicBlockIds)
                        {
                            var obj = dc.Transaction.GetObject(objectId, OpenMode.ForRead) as BlockTableRecord;
                            if (obj == null)
                                continue;

                            // These ids are appended to the same collection, so the single loop
                            // below wraps both plain and dynamic-variant inserts.
                            var anonymousIds = obj.GetBlockReferenceIds(true, false);

                            if (anonymousIds != null && anonymousIds.Count > 0)
                                foreach (ObjectId anonId in anonymousIds)
                                    blockReferenceIds.Add(anonId);
                        }
                }

                if (blockReferenceIds == null || blockReferenceIds.Count <= 0)
                    return result;

                foreach (ObjectId obj in blockReferenceIds)
                {
                    if (!obj.IsValid)
                        continue;

                    var dbObj = dc.Transaction.GetObject(obj, OpenMode.ForRead);

                    if (dbObj == null)
                        continue;

                    var block = new BlockReference((Autodesk.AutoCAD.DatabaseServices.BlockReference)dbObj, false);
                    result.Add(block);
                }

                return result;
            }
        }

        /// <summary>
        /// Reads the definition's comments; null when no record is wrapped.
        /// </summary>
        public string Description => TheBlock?.Comments;

        /// <summary>
        /// Unlike the other setters, checks for a missing record and throws before reopening; the
        /// description is then written as given.
        /// </summary>
        public Block SetDescription(string description)
        {
            if (TheBlock == null)
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_NULL_BLOCK_TABLE_RECORD);

            Reopen();
            TheBlock.UpgradeOpen();
            TheBlock.Comments = description;
            TheBlock.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Converts each entity owned by the definition into its Dynamo counterpart, in the
        /// definition's own order. Owned objects that are not entities are skipped, while attribute
        /// definitions, being entities, are included.
        /// </summary>
        public IList<Object> Objects
        {
            get
            {
                IList<Object> resultList = new List<Object>();

                using var dc = new DocumentContext(TheBlock?.Database);
                if (TheBlock == null)
                    return resultList;

                foreach (ObjectId objId in TheBlock)
                {
                    var dbObj = dc.Transaction.GetObject(objId, OpenMode.ForRead) as Entity;
                    if (dbObj == null)
                        continue;

                    resultList.Add(AutoCADUtility.CreateDynamoObject(dbObj, false));
                }

                return resultList;
            }
        }

        /// <summary>
        /// Bounds of the definition's contents in its own coordinates, not those of any insert. Any
        /// exception while measuring yields null instead.
        /// </summary>
        public BoundingBox Extents
        {
            get
            {
                using var dc = new DocumentContext(TheBlock?.Database);
                if (TheBlock == null)
                    return null;

                var theExtents = new Extents3d();
                try
                {
                    theExtents.AddBlockExtents(TheBlock);
                }
                catch
                {
                    return null;
                }

                // The AutoCAD min and max corners are copied component by component into Dynamo
                // points to form an axis-aligned box.
                var minPoint = Autodesk.DesignScript.Geometry.Point.ByCoordinates(theExtents.MinPoint.X, theExtents.MinPoint.Y, theExtents.MinPoint.Z);
                var maxPoint = Autodesk.DesignScript.Geometry.Point.ByCoordinates(theExtents.MaxPoint.X, theExtents.MaxPoint.Y, theExtents.MaxPoint.Z);
                return BoundingBox.ByCorners(minPoint, maxPoint);
            }
        }

        public bool HasAttributeDefinitions => TheBlock.HasAttributeDefinitions;

        /// <summary>
        /// Tags of the attribute definitions in the definition's order; repeated tags are kept as
        /// found.
        /// </summary>
        public IList<string> AttributeDefinitionTags
        {
            get
            {
                var resultList = new List<string>();
                if (TheBlock == null)
                    return resultList;

                using var dc = new DocumentContext(TheBlock.Database);
                var attributeDefinition = RXObject.GetClass(typeof(AttributeDefinition));
                foreach (ObjectId objId in TheBlock)
                {
                    // Comparing the id's runtime class first avoids opening entities that are not
                    // attribute definitions.
                    if (!objId.ObjectClass.Equals(attributeDefinition))
                        continue;

                    var attDef = dc.Transaction.GetObject(objId, OpenMode.ForRead) as AttributeDefinition;

                    if (attDef != null)
                        resultList.Add(attDef.Tag);
                }

                return resultList;
            }
        }

        /// <summary>
        /// Returns the default text of the first attribute definition whose tag matches
        /// case-insensitively, so asking for door_no finds tag DOOR_NO. A null record or no match
        /// gives an empty string; the null record is checked before the tag, so a blank tag on an
        /// empty wrapper also gives an empty string.
        /// </summary>
        public string AttributeDefaultValueByTag(string attributeTag)
        {
            if (TheBlock == null)
                return String.Empty;

            ArgumentException.ThrowIfNullOrWhiteSpace(attributeTag);

            using var dc = new DocumentContext(TheBlock.Database);
            var attributeDefinition = RXObject.GetClass(typeof(AttributeDefinition));
            foreach (ObjectId objId in TheBlock)
            {
                // Same class filter as AttributeDefinitionTags, so only attribute definitions are
                // opened.
                if (!objId.ObjectClass.Equals(attributeDefinition))
                    continue;

                var attDef = dc.Transaction.GetObject(objId, OpenMode.ForRead) as AttributeDefinition;

                if (attDef == null || !attDef.Tag.Equals(attributeTag, StringComparison.InvariantCultureIgnoreCase))
                    continue;

                return attDef.TextString;
            }

            return String.Empty;
        }

        /// <summary>
        /// Changes the default text of the first attribute definition whose tag matches
        /// case-insensitively, then marks every insert of the block, dynamic variants included, as
        /// graphically modified so they redraw. An unchanged value returns at once without touching
        /// inserts, and no match throws. A wrapper with no record returns itself, but only after
        /// the tag has been validated. Values already stored in existing inserts are not rewritten
        /// here.
        /// </summary>
        public Block SetAttributeDefaultValueByTag(string attributeTag, string defaultValue)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(attributeTag);

            if (TheBlock == null)
                return this;

            using var dc = new DocumentContext(TheBlock.Database);
            var attributeDefinition = RXObject.GetClass(typeof(AttributeDefinition));
            foreach (ObjectId objId in TheBlock)
            {
                if (!objId.ObjectClass.Equals(attributeDefinition))
                    continue;

                var attDef = dc.Transaction.GetObject(objId, OpenMode.ForRead) as AttributeDefinition;

                if (attDef == null || !attDef.Tag.Equals(attributeTag, StringComparison.InvariantCultureIgnoreCase))
                    continue;

                if (attDef.TextString == defaultValue)
                    return this;

                attDef.UpgradeOpen();
                attDef.TextString = defaultValue;
                attDef.DowngradeOpen();

                // BlockReferences opens its own DocumentContext; each insert it returns is opened
                // for read, so it is upgraded and downgraded one at a time.
                foreach (var blkRef in BlockReferences)
                {
                    blkRef.TheBlockReference.UpgradeOpen();
                    blkRef.TheBlockReference.RecordGraphicsModified(true);
                    blkRef.TheBlockReference.DowngradeOpen();
                }
                return this;
            }

            throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_NO_ATTRIBUTE_DEFINED_WITH_TAG, attributeTag));
        }

        /// <summary>
        /// Lists the named definitions of a document, the current one when null, dropping anonymous
        /// and xref-sourced records, '*'-prefixed records such as model and paper space, and '|'
        /// names from attached references. A missing database or block table gives an empty list.
        /// </summary>
        [CanUpdatePeriodically(true)]
        public static IList<Block> GetBlocks(Document document)
        {
            if (document == null)
                document = Document.Current;

            var resultList = new List<Block>();
            using var dc = new DocumentContext(document.AcDocument);
            var database = dc.Database;
            if (database == null)
                return resultList;
            var transaction = dc.Transaction;
            if ((transaction.GetObject(database.BlockTableId, OpenMode.ForRead) is not BlockTable blockTable))
                return resultList;

            foreach (ObjectId id in blockTable)
            {
                var block = transaction.GetObject(id, OpenMode.ForRead) as BlockTableRecord;
                if (block == null || block.IsAnonymous || block.IsFromExternalReference || block.Name.StartsWith('*') || block.Name.Contains('|'))
                    continue;

                resultList.Add(new Block(block));
            }

            return resultList;
        }

        /// <summary>
        /// Resolves the document first, then rejects a blank name before the lookup in
        /// AutoCADUtility.
        /// </summary>
        [NodeCategory("Actions")]
        public static Block GetBlockByName([DefaultArgument("null")] Document document = null, string blockName = null)
        {
            if (document == null)
                document = Document.Current;
            
            ArgumentException.ThrowIfNullOrWhiteSpace(blockName, nameof(blockName));
            return AutoCADUtility.GetBlockByName(blockName, document.AcDocument);
        }

        public string Name => ((SymbolTableRecord)TheBlock).Name;

        /// <summary>
        /// Refuses anonymous, xref and layout definitions and those named with '*' or '|', and
        /// rejects any name already used by a block of the current document, compared
        /// case-insensitively. Because this block is in that list too, changing only case, as Door
        /// to DOOR, also throws.
        /// </summary>
        public Block SetName(string name)
        {
            if (IsAnonymous || IsXref || TheBlock.IsLayout || Name.StartsWith('*') || Name.Contains('|'))
                throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_BLOCK_CANNOT_BE_MODIFIED, Name));

            if (Document.Current.Blocks.FirstOrDefault(x => String.Equals(x.Name, name, StringComparison.InvariantCultureIgnoreCase)) != null)
                throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_BLOCK_EXISTS, name));

            Reopen();
            TheBlock.UpgradeOpen();
            TheBlock.Name = name;
            TheBlock.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Creates a definition with the given name or, when one exists, overwrites its flags,
        /// units and description with these arguments, so defaults such as an empty description
        /// replace earlier values. Existing anonymous, xref or layout records throw. A null unit
        /// stores Undefined; a unit outside UnitMap throws after the other properties have been
        /// set.
        /// </summary>
        public static Block ByName(string name, bool annotative = false, bool scaleUniformly = false,
            bool allowExploding = true, [DefaultArgument("null")] Unit unit = null, string description = "")
        {
            if (string.IsNullOrWhiteSpace(name) || name.StartsWith('*') || name.Contains('|'))
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_INVALID_BLOCK_NAME);

            using var dc = new DocumentContext(Document.Current?.AcDocument);
            var database = dc.Database;
            var transaction = dc.Transaction;
            var blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);

            BlockTableRecord blockTableRecord;
            if (blockTable.Has(name))
            {
                // Opened with erased records allowed, so a name whose record is erased still opens
                // here.
                blockTableRecord = transaction.GetObject(blockTable[name], OpenMode.ForRead, true) as BlockTableRecord;
                if (blockTableRecord.IsAnonymous || blockTableRecord.IsFromExternalReference || blockTableRecord.IsLayout)
                    throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_BLOCK_CANNOT_BE_MODIFIED, name));
                
                blockTableRecord.UpgradeOpen();
            }
            else
            {
                // The table is upgraded only around the Add; the new record must also be
                // registered with the transaction so it is committed with it.
                blockTable.UpgradeOpen();
                blockTableRecord = new BlockTableRecord();
                blockTable.Add(blockTableRecord);
                transaction.AddNewlyCreatedDBObject(blockTableRecord, true);
                blockTable.DowngradeOpen();
            }

            blockTableRecord.Name = name;
            blockTableRecord.Annotative = annotative ? AnnotativeStates.True : AnnotativeStates.False;
            blockTableRecord.BlockScaling = scaleUniformly ? BlockScaling.Uniform : BlockScaling.Any;
            blockTableRecord.Explodable = allowExploding;
            blockTableRecord.Comments = description;
            if (unit != null)
            {
                if (UnitMap.TryGetValue(unit, out var acUnit))
                {
                    blockTableRecord.Units = acUnit;
                }
                else
                {
                    throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_BLOCK_INVALID_UNIT, unit.Name));
                }
            }
            else
            {
                blockTableRecord.Units = UnitsValue.Undefined;
            }

            blockTableRecord.DowngradeOpen();
            return new Block(blockTableRecord);
        }

        /// <summary>
        /// Writes this definition's entities to a new DWG, placed relative to the origin, and
        /// returns the same wrapper. Relative paths join the current document's folder and need a
        /// saved drawing; the folder must exist, the extension must be .dwg in any letter case, and
        /// an existing file is replaced only when overwrite is true.
        /// </summary>
        public Block Export(string drawingFilePath, bool overwrite = false)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(drawingFilePath);
            if (!Path.IsPathRooted(drawingFilePath))
            {
                if (Document.Current.IsNew)
                    throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_BLOCK_IMPORT_DRAWING_NOT_SAVED);
                drawingFilePath = Path.Combine(Document.Current.Folder, drawingFilePath);
            }
            var fi = new FileInfo(drawingFilePath);

            // The property pattern matches only a non-null directory that does not exist.
            if (fi.Directory is { Exists: false })
                throw new DirectoryNotFoundException(String.Format(Resources.Resources.EXCEPTION_DIRECTORY_NOT_FOUND, fi.DirectoryName));

            if (!fi.Extension.Equals(".dwg", StringComparison.InvariantCultureIgnoreCase))
                throw new InvalidOperationException(Resources.Resources.EXCEPTION_FILE_EXTENSION_MUST_BE_DWG);

            if (!overwrite && File.Exists(drawingFilePath))
                throw new InvalidOperationException(String.Format(Resources.Resources.BLOCK_EXPORT_FILE_0_EXISTS, drawingFilePath, nameof(overwrite)));

            ObjectIdCollection ids = new ObjectIdCollection();
            foreach (ObjectId objectId in TheBlock)
                ids.Add(objectId);

            // Wblock copies the listed objects into a new in-memory database, which is disposed
            // after SaveAs writes it in the newest DWG format.
            using var newDrawing = TheBlock.Database.Wblock(ids, Point3d.Origin);
            newDrawing.SaveAs(drawingFilePath, DwgVersion.Newest);

            return this;
        }

        /// <summary>
        /// True forces equal X, Y and Z scale on inserts; false allows any scaling.
        /// </summary>
        public Block SetScaleUniformly(bool scaleUniformly)
        {
            Reopen();
            TheBlock.UpgradeOpen();
            TheBlock.BlockScaling = scaleUniformly ? BlockScaling.Uniform : BlockScaling.Any;
            TheBlock.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// True only for the explicit True state; any other annotative state reads as false.
        /// </summary>
        public bool IsAnnotative => TheBlock.Annotative == AnnotativeStates.True;

        public bool IsAnonymous => TheBlock.IsAnonymous;

        public bool IsDynamic => TheBlock.IsDynamicBlock;

        public bool IsExplodable => TheBlock.Explodable;

        public bool ScaleUniformly => TheBlock.BlockScaling == BlockScaling.Uniform;

        public bool IsXref => TheBlock.IsFromExternalReference;

        /// <summary>
        /// Writes only True or False, never another annotative state.
        /// </summary>
        public Block SetAnnotative(bool annotative)
        {
            Reopen();
            TheBlock.UpgradeOpen();
            TheBlock.Annotative = annotative ? AnnotativeStates.True : AnnotativeStates.False;
            TheBlock.DowngradeOpen();
            return this;
        }

        public Block SetExplodable(bool explodable)
        {
            Reopen();
            TheBlock.UpgradeOpen();
            TheBlock.Explodable = explodable;
            TheBlock.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Reverse lookup in UnitMap; a drawing unit with no entry, Undefined included, gives null
        /// because the default pair's key is null.
        /// </summary>
        public Unit Units => UnitMap.FirstOrDefault(x => x.Value == TheBlock.Units).Key;

        /// <summary>
        /// A null unit clears the record to Undefined; a unit outside UnitMap throws before any
        /// value is written.
        /// </summary>
        public Block SetUnits(Unit unit)
        {
            Reopen();
            TheBlock.UpgradeOpen();
            if (unit != null)
            {
                if (UnitMap.TryGetValue(unit, out var acUnit))
                {
                    TheBlock.Units = acUnit;
                }
                else
                {
                    throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_BLOCK_INVALID_UNIT, unit.Name));
                }
            }
            else
            {
                TheBlock.Units = UnitsValue.Undefined;
            }

            TheBlock.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Shows the definition name, for example Block(Name = Door).
        /// </summary>
        public override string ToString()
        {
            return "Block(Name = " + TheBlock.Name + ")";
        }
    }
}
