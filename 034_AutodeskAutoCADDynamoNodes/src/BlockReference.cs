/*
 * Wraps an AutoCAD block reference so Dynamo graphs can place, inspect and edit it. Three factory
 * methods (ByCoordinateSystem, ByPoint and the obsolete Create) validate their inputs, fill in a
 * default layer and owner block, then pass CommonConstruct two lambdas: one builds the entity, the
 * other sets its definition and transform. The query and edit members all act on the wrapped
 * AcObject held by the base class, and most open a DocumentContext to read attribute and
 * definition records through its transaction. Dynamic properties are set in two steps:
 * GetDynamicProperty finds a visible property by name, then SetDynamicPropertyValue checks the new
 * value's type and converts it before assigning.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Dynamo.Graph.Nodes;
using DynamoServices;
using System;
using System.Collections.Generic;
using DSGeometry = Autodesk.DesignScript.Geometry;
using DSCore;

#nullable enable
namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Dynamo-facing wrapper whose only state is the database entity held by the base Object. Some
    /// members use TheBlockReference directly; others re-cast AcObject and return an empty result
    /// when the cast fails.
    /// </summary>
    [RegisterForTrace]
    public class BlockReference : Object
    {
        /// <summary>
        /// Typed view of AcObject. It is null when AcObject is not a BlockReference, because it
        /// uses an as-cast.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.BlockReference TheBlockReference
        {
            get { return AcObject as Autodesk.AutoCAD.DatabaseServices.BlockReference; }
        }

        /// <summary>
        /// Passes the entity and its ownership flag unchanged to the base constructor.
        /// </summary>
        internal BlockReference(Autodesk.AutoCAD.DatabaseServices.BlockReference acBlockReference, bool isDynamoOwned) : base(acBlockReference, isDynamoOwned)
        {
        }

        /// <summary>
        /// Create a block reference using a block and a coordinate system. The X and Z Scale factors
        /// of the coordinate system are used for placing the block reference in the drawing.
        /// </summary>
        /// <returns>The block reference</returns>
        /// <search>create,new,place,insert,block</search>
        public static BlockReference ByCoordinateSystem(
            Block sourceBlock,
            DSGeometry.CoordinateSystem coordinateSystem,
            string layerName = "",
            [DefaultArgument("null")] Block block = null)
        {
            ArgumentNullException.ThrowIfNull(sourceBlock, nameof(sourceBlock));
            ArgumentNullException.ThrowIfNull(coordinateSystem, nameof(coordinateSystem));

            // A blank or whitespace-only layer name falls back to the context's current layer.
            if (string.IsNullOrWhiteSpace(layerName))
                layerName = AutoCADUtility.GetCtxCurrentLayer();

            // With no owner given, the reference goes into model space.
            if (block == null)
                block = AutoCADUtility.GetCtxModelSpace();

            // An owner whose Id is invalid is rejected in the same way as a missing owner.
            if (!block.Id.IsValid)
                throw new ArgumentNullException(nameof(block));

            // The source definition must belong to the startup document's database. With no
            // startup document the left side is null, so the check throws unless the block's
            // database is also null.
            if (DocumentContext.StartupDocument?.Database != sourceBlock.TheBlock.Database)
                throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REFERENCE_NOT_SAME_DRAWING);

            if (DocumentContext.StartupDocument?.Database != block.TheBlock.Database)
                throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REFERENCE_NOT_SAME_DRAWING);

            // Rejects placing a block inside its own definition.
            if (sourceBlock.Id == block.Id)
                throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REFERENCE_RECUSIVE_REF);

            // A uniformly scaled block cannot take a coordinate system whose X and Z scales
            // differ.
            if (sourceBlock.TheBlock.BlockScaling == BlockScaling.Uniform &&
                !Utilities.Aeq(coordinateSystem.XScaleFactor, coordinateSystem.ZScaleFactor))
            {
                throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REQUIRE_UNIFORM_SCALING);
            }

            // The coordinate system takes its own X factor on every axis when the block needs
            // uniform scaling. For example, X scale 2 gives a scale of 2 on each axis before the
            // system is turned into the block transform.
            if (sourceBlock.TheBlock.BlockScaling == BlockScaling.Uniform)
            {
                var uniformScale = coordinateSystem.XScaleFactor;
                // Rebuilds the system with the same origin and unit axes, each scaled by the X
                // factor. The Y factor is dropped too, because the check above compared only X and
                // Z: an input scaled X=2, Y=3, Z=2 becomes 2, 2, 2.
                coordinateSystem = DSGeometry.CoordinateSystem.ByOriginVectors(
                    coordinateSystem.Origin,
                    coordinateSystem.XAxis.Normalized().Scale(uniformScale),
                    coordinateSystem.YAxis.Normalized().Scale(uniformScale),
                    coordinateSystem.ZAxis.Normalized().Scale(uniformScale));
            }

            // The constructor lambda places the entity at the coordinate system's origin. The
            // second lambda then assigns BlockTransform from the converted system, and that matrix
            // carries rotation, scale and position together.
            return CommonConstruct<BlockReference, Autodesk.AutoCAD.DatabaseServices.BlockReference>(layerName, block.Id, ctx => new Autodesk.AutoCAD.DatabaseServices.BlockReference(
                new Autodesk.AutoCAD.Geometry.Point3d(
                    coordinateSystem.Origin.X,
                    coordinateSystem.Origin.Y,
                    coordinateSystem.Origin.Z),
                sourceBlock.Id), (ctx, blockRef, existing) =>
                {
                    blockRef.BlockTableRecord = sourceBlock.Id;
                    blockRef.BlockTransform = coordinateSystem.ToAc();
                    return true;
                });
        }

        /// <summary>
        /// Create a block reference using a block.
        /// </summary>
        /// <returns>The block reference</returns>
        /// <search>create,new,place,insert,block</search>
        public static BlockReference ByPoint(
            Block sourceBlock,
            DSGeometry.Point insertionPoint,
            double rotation = 0,
            double scale = 1,
            [DefaultArgument("null")] DSGeometry.Vector normal = null,
            string layerName = "",
            [DefaultArgument("null")] Block block = null)
        {
            // Only sourceBlock is checked before the defaults are applied. insertionPoint is
            // checked after them.
            ArgumentNullException.ThrowIfNull(sourceBlock, nameof(sourceBlock));

            if (string.IsNullOrWhiteSpace(layerName))
                layerName = AutoCADUtility.GetCtxCurrentLayer();

            if (block == null)
                block = AutoCADUtility.GetCtxModelSpace();


            ArgumentNullException.ThrowIfNull(insertionPoint, nameof(insertionPoint));

            // The null test here catches a null result from the model-space fallback above.
            if (block == null || !block.Id.IsValid)
                throw new ArgumentNullException(nameof(block));

            if (DocumentContext.StartupDocument?.Database != sourceBlock.TheBlock.Database)
                throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REFERENCE_NOT_SAME_DRAWING);

            if (DocumentContext.StartupDocument?.Database != block.TheBlock.Database)
                throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REFERENCE_NOT_SAME_DRAWING);

            if (sourceBlock.Id == block.Id)
                throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REFERENCE_RECUSIVE_REF);

            // A missing normal defaults to world Z, so the rotation happens in the XY plane.
            if (normal == null)
            {
                normal = DSGeometry.Vector.ZAxis();
            }

            return CommonConstruct<BlockReference, Autodesk.AutoCAD.DatabaseServices.BlockReference>(layerName, block.Id, ctx => new Autodesk.AutoCAD.DatabaseServices.BlockReference(
                insertionPoint.ToAc(),
                sourceBlock.Id), (ctx, blockRef, existing) =>
                {
                    blockRef.BlockTableRecord = sourceBlock.Id;

                    // Converts degrees to radians and rotates about the normal through the world
                    // origin. For example, 90 degrees about Z turns the block's local X axis onto
                    // world Y.
                    Autodesk.AutoCAD.Geometry.Matrix3d rotationMatrix = Autodesk.AutoCAD.Geometry.Matrix3d.Rotation(
                        DSCore.Math.DegreesToRadians(rotation),
                        new Autodesk.AutoCAD.Geometry.Vector3d(normal.X, normal.Y, normal.Z),
                        Autodesk.AutoCAD.Geometry.Point3d.Origin);

                    // Pure translation to the insertion point.
                    Autodesk.AutoCAD.Geometry.Matrix3d displacementMatrix = Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(
                        new Autodesk.AutoCAD.Geometry.Vector3d(insertionPoint.X, insertionPoint.Y, insertionPoint.Z));

                    // PreMultiplyBy gives displacement times rotation, so the block rotates about
                    // its base point first and is then moved. With 90 degrees and point (10,0,0),
                    // local (1,0,0) goes to (0,1,0) and then to (10,1,0).
                    blockRef.BlockTransform = rotationMatrix.PreMultiplyBy(displacementMatrix);
                    // The one scale value is used on all three axes, so this path never conflicts
                    // with a definition that needs uniform scaling.
                    blockRef.ScaleFactors = new Autodesk.AutoCAD.Geometry.Scale3d(scale);
                    return true;
                });
        }

        /// <summary>
        /// Obsolete node that points users to BlockReference.ByPoint. It differs in taking a
        /// per-axis scale vector and the normal before the rotation, and in rejecting a zero normal
        /// and zero scale factors.
        /// </summary>
        [AcNodeObsolete("DEPRECATE_LEVEL_2_SINGLE", typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources), new object[] { "BlockReference.ByPoint" })]
        public static BlockReference Create(
            Block sourceBlock,
            DSGeometry.Point insertionPoint,
            [DefaultArgument("null")] DSGeometry.Vector normal = null,
            double rotationDegrees = 0,
            [DefaultArgument("null")] DSGeometry.Vector scaleFactors = null,
            string layerName = "",
            [DefaultArgument("null")] Block block = null)
        {
            if (string.IsNullOrWhiteSpace(layerName))
                layerName = AutoCADUtility.GetCtxCurrentLayer();

            if (block == null)
                block = AutoCADUtility.GetCtxModelSpace();

            // A source block with an invalid Id is treated the same as a null one.
            if (sourceBlock == null || !sourceBlock.Id.IsValid)
                throw new ArgumentNullException(nameof(sourceBlock));

            if (insertionPoint == null)
                throw new ArgumentNullException(nameof(insertionPoint));

            // A missing normal defaults to world Z, the same axis ByPoint uses.
            if (normal == null)
                normal = DSGeometry.Vector.ByCoordinates(0, 0, 1);

            // If scaleFactors is null, initialize it
            if (scaleFactors == null)
                scaleFactors = DSGeometry.Vector.ByCoordinates(1, 1, 1);

            // A zero-length normal cannot define a rotation axis.
            if (normal.Length == 0)
                throw new ArgumentOutOfRangeException(nameof(normal), Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REFERENCE_CREATE_NORMAL_ZERO);

            // Any zero axis is refused. Negative factors are not caught here, so mirrored scales
            // pass.
            if (scaleFactors.X == 0 || scaleFactors.Y == 0 || scaleFactors.Z == 0)
                throw new ArgumentOutOfRangeException(nameof(scaleFactors), Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REFERENCE_CREATE_SCALE_FACTORS_ZERO);

            // Check database
            if (DocumentContext.StartupDocument?.Database != sourceBlock.Database)
                throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REFERENCE_NOT_SAME_DRAWING);

            if (DocumentContext.StartupDocument?.Database != block.Database)
                throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REFERENCE_NOT_SAME_DRAWING);

            if (sourceBlock.Id == block.Id)
                throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REFERENCE_RECUSIVE_REF);

            // For uniform-scaling definitions all three factors must be exactly equal, with no
            // tolerance. (2,2,2) passes, while (2,2,2.0001) throws.
            if (sourceBlock.TheBlock.BlockScaling == BlockScaling.Uniform &&
                (scaleFactors.X != scaleFactors.Y || scaleFactors.Y != scaleFactors.Z || scaleFactors.Z != scaleFactors.X))
            {
                throw new InvalidOperationException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_BLOCK_REQUIRE_UNIFORM_SCALING);
            }

            return CommonConstruct<BlockReference, Autodesk.AutoCAD.DatabaseServices.BlockReference>(layerName, block.Id, ctx => new Autodesk.AutoCAD.DatabaseServices.BlockReference(
                new Autodesk.AutoCAD.Geometry.Point3d(
                    insertionPoint.X,
                    insertionPoint.Y,
                    insertionPoint.Z),
                sourceBlock.Id), (ctx, blockRef, existing) =>
                {
                    blockRef.BlockTableRecord = sourceBlock.Id;

                    // Builds the same rotation-then-displacement matrix as ByPoint, so the block
                    // turns about its base point before moving to insertionPoint.
                    Autodesk.AutoCAD.Geometry.Matrix3d rotation = Autodesk.AutoCAD.Geometry.Matrix3d.Rotation(
                        DSCore.Math.DegreesToRadians(rotationDegrees),
                        new Autodesk.AutoCAD.Geometry.Vector3d(normal.X, normal.Y, normal.Z),
                        Autodesk.AutoCAD.Geometry.Point3d.Origin);

                    Autodesk.AutoCAD.Geometry.Matrix3d displacement = Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(
                        new Autodesk.AutoCAD.Geometry.Vector3d(insertionPoint.X, insertionPoint.Y, insertionPoint.Z));

                    blockRef.BlockTransform = rotation.PreMultiplyBy(displacement);
                    // Unlike ByPoint, each axis receives its own factor from the vector.
                    blockRef.ScaleFactors = new Autodesk.AutoCAD.Geometry.Scale3d(
                        scaleFactors.X, scaleFactors.Y, scaleFactors.Z);
                        return true;
                });
        }

        /// <summary>
        /// The transformation matrix.
        /// </summary>
        /// <returns>CoordinateSystem</returns>
        public DSGeometry.CoordinateSystem CoordinateSystem => TheBlockReference.BlockTransform.ToDyn();

        /// <summary>
        /// The block definition for this block reference.
        /// </summary>
        /// <returns>Block</returns>
        /// <search>query,inspect,block</search>
        public Block Block
        {
            // Returns null when AcObject is not a block reference. Otherwise it reads the
            // definition inside a DocumentContext on the reference's own database.
            get
            {
                var acBlockRef = AcObject as Autodesk.AutoCAD.DatabaseServices.BlockReference;
                if (acBlockRef == null)
                    return null;

                using (var ctx = new DocumentContext(acBlockRef.Database))
                {
                    var btr = ctx.Transaction.GetObject(
                        TheBlockReference.BlockTableRecord,
                        OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    // If btr is an anonymous dynamic block, we should return its dynamic table record.
                    if (btr.IsAnonymous)
                    {
                        // Anonymous records are the per-instance copies AutoCAD makes for dynamic
                        // blocks. DynamicBlockTableRecord leads back to the named definition the
                        // user recognises.
                        btr = ctx.Transaction.GetObject(
                        TheBlockReference.DynamicBlockTableRecord,
                        OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    }

                    // If the record is not a BlockTableRecord, the as-cast leaves null and the
                    // getter returns null.
                    return btr is null ? null : new Block(btr);
                }
            }
        }

        /// <summary>
        /// The block definition for this block reference.
        /// </summary>
        /// <returns>Block</returns>
        /// <search>change,modify,assign,block</search>
        public BlockReference SetBlock(Block block)
        {
            // A null block leaves the reference unchanged and returns it.
            if (block == null) { return this; }

            using (var ctx = new DocumentContext(
                TheBlockReference.Database))
            {
                // Reopens the entity for write inside this context's transaction, rather than
                // modifying the wrapped instance.
                var blockRef = ctx.Transaction.GetObject(
                    TheBlockReference.ObjectId,
                    OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockReference;

                var bTable = ctx.Transaction.GetObject(
                    ctx.Database.BlockTableId,
                    OpenMode.ForRead) as BlockTable;

                // Looks up the definition by name in this drawing's block table, not by block.Id.
                // A block from another drawing therefore resolves to the local definition with the
                // same name.
                var btr = ctx.Transaction.GetObject(
                    bTable[block.Name],
                    OpenMode.ForRead) as BlockTableRecord;


                if (blockRef == null)
                    return this;

                if (btr != null)
                {
                    blockRef.BlockTableRecord = btr.ObjectId;
                }

                // Marks the entity's graphics as modified so the new definition is redrawn.
                blockRef.RecordGraphicsModified(true);

                return this;
            }
        }

        /// <summary>
        /// Whether or not this block reference has any attributes.
        /// </summary>
        /// <returns>HasAttributes</returns>
        public bool HasAttributes
        {
            // True only when the collection exists and holds at least one entry. If the collection
            // is null, the ?. yields null, and null > 0 is false.
            get
            {
                var blkRef = AcObject as Autodesk.AutoCAD.DatabaseServices.BlockReference;
                if (blkRef == null)
                    return false;

                using (new DocumentContext(AcDatabase))
                {
                    return blkRef.AttributeCollection?.Count > 0;
                }
            }
        }

        /// <summary>
        /// Property names.
        /// </summary>
        /// <returns>PropertyNames</returns>
        public IList<string> DynamicPropertyNames
        {
            // Lists only properties whose Show flag is set. That is the same filter
            // GetDynamicProperty applies, so every returned name can be looked up. Non-references
            // give an empty list.
            get
            {
                var properties = new List<string>();
                var blkRef = AcObject as Autodesk.AutoCAD.DatabaseServices.BlockReference;
                if (blkRef != null)
                {
                    var dynCol = blkRef.DynamicBlockReferencePropertyCollection;
                    if (dynCol != null)
                    {
                        foreach (var prop in dynCol)
                        {
                            if (prop.Show)
                            {
                                properties.Add(prop.PropertyName);
                            }
                        }
                    }
                }
                return properties;
            }
        }

        /// <summary>
        /// Attribute tags.
        /// </summary>
        /// <returns>AttributeTags</returns>
        public IList<string> AttributeTags
        {
            get
            {
                // Stays empty when AcObject is not a reference or it has no attribute collection.
                List<string> attributeTags = [];
                var blkRef = AcObject as Autodesk.AutoCAD.DatabaseServices.BlockReference;
                if (blkRef == null)
                    return attributeTags;

                using (var ctx = new DocumentContext(AcDatabase))
                {
                    var collection = blkRef.AttributeCollection;
                    if (collection is null)
                        return attributeTags;

                    // Tags come back in collection order, duplicates included. Entries that are
                    // not AttributeReferences are skipped.
                    foreach (ObjectId id in collection)
                    {
                        var attRef = ctx.Transaction.GetObject(
                            id,
                            OpenMode.ForRead) as AttributeReference;

                        if (attRef != null)
                            attributeTags.Add(attRef.Tag);
                    }

                    return attributeTags;
                }
            }
        }

        /// <summary>
        /// Attribute value.
        /// </summary>
        /// <returns>AttributeValue</returns>
        public string AttributeByTag(string attributeTag)
        {
            // A non-reference, a missing collection and an unknown tag all return an empty string,
            // so the result cannot be told apart from an attribute whose text is empty.
            var blkRef = AcObject as Autodesk.AutoCAD.DatabaseServices.BlockReference;
            if (blkRef == null)
                return string.Empty;

            using (var ctx = new DocumentContext(AcDatabase))
            {
                var collection = blkRef.AttributeCollection;
                if (collection is null) { return string.Empty; }

                foreach (ObjectId id in collection)
                {
                    var attRef = ctx.Transaction.GetObject(
                        id,
                        OpenMode.ForRead) as AttributeReference;

                    // Tags match with invariant-culture case folding, and the first match wins.
                    // "name" finds a tag "NAME".
                    if (attRef != null &&
                        string.Equals(attRef.Tag, attributeTag,
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        return attRef.TextString;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Property definition value.
        /// </summary>
        /// <returns>Values</returns>
        [MultiReturn(["Description", "Read Only", "Value Type", "Value", "Allowed Values"])]
        public Dictionary<string, object> DynamicPropertyByName(
            string propertyName)
        {
            // A blank name throws before the lookup. GetDynamicProperty throws ArgumentException
            // for a name that is not visible on the reference.
            ArgumentException.ThrowIfNullOrWhiteSpace(propertyName, nameof(propertyName));
            var prop = GetDynamicProperty(propertyName);
            // The keys match the MultiReturn labels. "Value Type" is the CLR type name of the
            // current value, for example "Double" or "String".
            return new Dictionary<string, object>
            {
                { "Description", prop.Description },
                { "Read Only", prop.ReadOnly },
                { "Value Type", prop.Value.GetType().Name },
                { "Value", prop.Value },
                { "Allowed Values", prop.GetAllowedValues() }
            };
        }

        /// <summary>
        /// Set dynamic property.
        /// </summary> 
        /// <returns>BlockReference</returns>
        /// <search>change,modify,assign,block</search>
        public BlockReference SetDynamicPropertyByName(
            string propertyName, object value)
        {
            // The value is checked before the property name, so a null value is reported first
            // when both arguments are invalid.
            ArgumentNullException.ThrowIfNull(value, nameof(value));
            ArgumentException.ThrowIfNullOrWhiteSpace(propertyName, nameof(propertyName));

            var prop = GetDynamicProperty(propertyName);
            SetDynamicPropertyValue(prop, value);
            return this;
        }

        /// <summary>
        /// Set Attribute value.
        /// </summary>
        /// <returns>BlockReference</returns>
        /// <search>change,modify,assign,block</search>
        public BlockReference SetAttributeByTag(string attributeTag, string value)
        {
            // Edits an existing attribute reference first. If none carries the tag, it creates one
            // from a matching attribute definition in the block.
            var blkRef = AcObject as Autodesk.AutoCAD.DatabaseServices.BlockReference;
            if (blkRef == null)
            {
                throw new InvalidOperationException(
                    string.Format(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_NO_ATTRIBUTE_DEFINED_WITH_TAG, attributeTag));
            }

            // Access the attribute reference. If the tag is not found, default to the attribute definition and create it.
            using (var ctx = new DocumentContext(AcDatabase))
            {
                AttributeCollection collection = blkRef.AttributeCollection;
                if (collection is null) { throw new InvalidOperationException(string.Format(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_NO_ATTRIBUTE_DEFINED_WITH_TAG, attributeTag)); }

                // Searches with the same case-insensitive rule as AttributeByTag.
                foreach (ObjectId id in collection)
                {
                    var attRef = ctx.Transaction.GetObject(
                        id,
                        OpenMode.ForRead) as AttributeReference;

                    if (attRef != null && attRef.Tag.Equals(attributeTag, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Constant attributes take their text from the definition and are refused.
                        if (attRef.IsConstant)
                        {
                            throw new InvalidOperationException(
                            string.Format(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_ATTRIBUTE_IS_CONSTANT, attributeTag));
                        }
                        // Do nothing so the database doesn't mark the data dirty
                        if (attRef.TextString == value) { return this; }
                        // The attribute was opened for read. It is upgraded only around the write
                        // and then downgraded again.
                        attRef.UpgradeOpen();
                        attRef.TextString = value;
                        attRef.DowngradeOpen();
                        return this;
                    }
                }

                // AttributeReference wasn't found, check the definition in the block.
                // This means AttributeReferences were never appended to the block, so append one.
                var btr = Block;

                // Block returns null when the definition record cannot be read.
                if (btr == null)
                {
                    throw new InvalidOperationException(
                    string.Format(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_NO_ATTRIBUTE_DEFINED_WITH_TAG, attributeTag));
                }

                // The class check skips every entity that is not an attribute definition, so only
                // definitions are opened.
                var adClassOfObject = Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(AttributeDefinition));
                foreach (ObjectId objId in btr.TheBlock)
                {
                    if (objId.ObjectClass.Equals(adClassOfObject))
                    {
                        var attDef =
                        ctx.Transaction.GetObject(objId, OpenMode.ForRead) as AttributeDefinition;

                        // This comparison is exact and case-sensitive, unlike the reference search
                        // above. A tag given as "Name" does not match a definition tagged "NAME"
                        // here.
                        if (attDef != null && attDef.Tag == attributeTag)
                        {
                            if (attDef.Constant)
                            {
                                throw new InvalidOperationException(
                                string.Format(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_ATTRIBUTE_IS_CONSTANT, attributeTag));
                            }

                            using (var attRef = new AttributeReference())
                            {
                                // Copies the definition's settings and positions it with the
                                // reference's transform, so the new attribute sits where the
                                // reference is drawn.
                                attRef.SetAttributeFromBlock(attDef, blkRef.BlockTransform);
                                attRef.TextString = value;
                                // The reference must be open for write while the attribute is
                                // appended to its collection.
                                blkRef.UpgradeOpen();
                                collection.AppendAttribute(attRef);
                                blkRef.DowngradeOpen();
                                return this;
                            }
                        }
                    }
                }
                // Reached when neither an attribute reference nor a definition in the block
                // carries the tag.
                throw new InvalidOperationException(
                    string.Format(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_NO_ATTRIBUTE_DEFINED_WITH_TAG, attributeTag));
            }
        }

        /// <summary>
        /// Returns the first visible dynamic property whose name matches with current-culture case
        /// folding. Because it throws ArgumentException instead of returning null, callers need no
        /// null check.
        /// </summary>
        private DatabaseServices.DynamicBlockReferenceProperty GetDynamicProperty(string name)
        {
            DatabaseServices.DynamicBlockReferenceProperty prop = null;
            var blkRef = AcObject as Autodesk.AutoCAD.DatabaseServices.BlockReference;
            if (blkRef != null)
            {
                var props = blkRef.DynamicBlockReferencePropertyCollection;
                if (props != null)
                {
                    foreach (var p in props)
                    {
                        if (p != null && p.Show &&
                             string.Equals(p.PropertyName, name,
                        StringComparison.CurrentCultureIgnoreCase))
                        {
                            prop = p;
                            break;
                        }
                    }
                }
            }
            if (prop == null)
                throw new ArgumentException(
                    string.Format(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_PROPERTY_NOT_EXISTING, name));

            return prop;
        }

        /// <summary>
        /// Checks the type category first, then converts newValue to the property's exact CLR type
        /// and checks it against the allowed values before assigning.
        /// </summary>
        private void SetDynamicPropertyValue(
            DatabaseServices.DynamicBlockReferenceProperty prop, object newValue)
        {
            // A null or empty allowed list means any value of the right type is accepted.
            object[] allowedValues = prop.GetAllowedValues();

            // Check property accepts specific values
            bool CheckInput(object input)
            {
                // Array.IndexOf compares with Equals, so the converted value must equal an entry
                // of the same boxed type. With allowed {1.0, 2.5}, a value of 2.5 passes and 3.0
                // throws. CheckInput throws rather than returning false, so each if below assigns
                // whenever it returns.
                if (allowedValues != null && allowedValues.Length > 0 &&
                        Array.IndexOf(allowedValues, input) < 0)
                {
                    throw new ArgumentException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_VALUE_NOT_ALLOWED);
                }
                return true;
            }

            // If prop is a nondecimal number, the new value has to be an integral type as well.
            // Else, prop is decimal, newValue has to be a decimal/double
            bool IsNotDecimal(object value)
            {
                // Integral CLR types only. System.Decimal is in neither this helper nor IsDecimal.
                Type type = value.GetType();
                return type == typeof(int) || type == typeof(uint) || type == typeof(short) ||
                    type == typeof(ushort) || type == typeof(long) || type == typeof(ulong) ||
                    type == typeof(sbyte) || type == typeof(byte);

            }

            bool IsDecimal(object value)
            {
                Type type = value.GetType();
                return type == typeof(float) || type == typeof(double);
            }

            // Validate that newValue is numeric if prop.Value is, and throw exception if it is not.
            if (IsNotDecimal(prop.Value) && !IsNotDecimal(newValue))
            {
                throw new ArgumentException(
                string.Format(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_VALUE_TYPE_NOT_MATCH, prop.Value.GetType().Name, newValue.GetType().Name));
            }
            else if (IsDecimal(prop.Value) && !IsDecimal(newValue) && !IsNotDecimal(newValue))
            {
                throw new ArgumentException(
                string.Format(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_VALUE_TYPE_NOT_MATCH, prop.Value.GetType().Name, newValue.GetType().Name));
            }
            // Each branch narrows or widens to the property's own type. Convert throws
            // OverflowException when the value does not fit, for example a long of 5000000000 into
            // an int property.
            if (prop.Value is int)
            {
                var val = Convert.ToInt32(newValue);
                if (CheckInput(val)) { prop.Value = val; }
            }
            else if (prop.Value is uint)
            {
                var val = Convert.ToUInt32(newValue);
                if (CheckInput(val)) { prop.Value = val; }
            }
            else if (prop.Value is long)
            {
                var val = Convert.ToInt64(newValue);
                if (CheckInput(val)) { prop.Value = val; }
            }
            else if (prop.Value is ulong)
            {
                var val = Convert.ToUInt64(newValue);
                if (CheckInput(val)) { prop.Value = val; }
            }
            else if (prop.Value is short)
            {
                var val = Convert.ToInt16(newValue);
                if (CheckInput(val)) { prop.Value = val; }
            }
            else if (prop.Value is ushort)
            {
                var val = Convert.ToUInt16(newValue);
                if (CheckInput(val)) { prop.Value = val; }
            }
            else if (prop.Value is byte)
            {
                var val = Convert.ToByte(newValue);
                if (CheckInput(val)) { prop.Value = val; }
            }
            else if (prop.Value is sbyte)
            {
                var val = Convert.ToSByte(newValue);
                if (CheckInput(val)) { prop.Value = val; }
            }
            else if (prop.Value is double)
            {
                var val = Convert.ToDouble(newValue);
                if (CheckInput(val)) { prop.Value = val; }
            }
            else if (prop.Value is float)
            {
                var val = Convert.ToSingle(newValue);
                if (CheckInput(val)) { prop.Value = val; }
            }
            else if (prop.Value.GetType() == newValue.GetType())
            {
                // If prop.Value is not a numeric value, then newValue should be of the same data type if they are not numeric.
                prop.Value = newValue;
            }
            else
            {
                // Reached when a non-numeric property gets a value of a different type.
                throw new ArgumentException(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.EXCEPTION_MESSAGE_VALUE_TYPE_NOT_SUPPORTED);
            }
        }

        /// <summary>
        /// Determine whether block is dynamic or not. 
        /// </summary>
        /// <returns>Boolean</returns>
        public bool IsDynamic => TheBlockReference.IsDynamicBlock;

        /// <summary>
        /// Reset a block reference to its default properties
        /// </summary> 
        /// <returns>BlockReference</returns>
        /// <search>change,modify,assign,block</search>
        public BlockReference Reset()
        {
            // ResetBlock returns the dynamic block's properties to their defaults. The entity is
            // opened for write only around that call.
            TheBlockReference.UpgradeOpen();
            TheBlockReference.ResetBlock();
            TheBlockReference.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the scale factor.
        /// </summary>
        /// <returns>The scale factor for each X, Y and Z dimension</returns>
        /// <search>query,inspect,scale</search>
        [NodeCategory("Query")]
        [MultiReturn(["Scale X", "Scale Y", "Scale Z"])]
        public Dictionary<string, double> Scale()
        {
            // Reads the factors straight from the entity, so the values reflect any later SetScale
            // or reset.
            return new Dictionary<string, double>
            {
                { "Scale X", TheBlockReference.ScaleFactors.X },
                { "Scale Y", TheBlockReference.ScaleFactors.Y },
                { "Scale Z", TheBlockReference.ScaleFactors.Z }
            };
        }

        /// <summary>
        /// Sets the scale factor. The scaling in the X, Y and Z dimensions can be different.
        /// </summary>
        /// <returns>BlockReference</returns>
        /// <search>change,modify,assign,scale</search>
        public BlockReference SetScale(
            double scaleX,
            double scaleY,
            double scaleZ)
        {
            // The entity is upgraded for write before the factors are assigned and downgraded
            // straight after.
            TheBlockReference.UpgradeOpen();
            using (new DocumentContext(TheBlockReference.Database))
            {
                TheBlockReference.ScaleFactors = new Autodesk.AutoCAD.Geometry.Scale3d(
                    scaleX, scaleY, scaleZ);
                TheBlockReference.DowngradeOpen();
                return this;
            }
        }

        public override string ToString()
        {
            // Goes through the Block getter, so an anonymous dynamic record shows its named
            // definition. Each call opens a DocumentContext.
            return "BlockReference(Block = " + Block.Name + ")";
        }
    }
}
