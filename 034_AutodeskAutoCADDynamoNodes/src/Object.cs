/*
 * Wraps AutoCAD drawing entities as Dynamo nodes. A shared construction routine either reuses the
 * entity recorded in Dynamo's trace data or creates, inserts and updates a new one, then hands
 * back a node wrapper. The instance members read and change one wrapped entity's geometry, display
 * properties, property sets, notes, reference documents, hyperlinks and XData. Many mutating
 * members open a DocumentContext on the entity's database and bracket each write with UpgradeOpen
 * and DowngradeOpen, returning the entity to read access afterwards. Block references to the
 * owning block are flagged for redraw after construction and before deletion, and a static export
 * writes chosen entities to a new DWG file.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Geometry;
using Autodesk.DesignScript.Runtime;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.Colors;
using Dynamo.Graph.Nodes;

using DesignScriptArc = Autodesk.DesignScript.Geometry.Arc;
using DesignScriptBoundingBox = Autodesk.DesignScript.Geometry.BoundingBox;
using DesignScriptCircle = Autodesk.DesignScript.Geometry.Circle;
using DesignScriptGeometry = Autodesk.DesignScript.Geometry.Geometry;
using DesignScriptLine = Autodesk.DesignScript.Geometry.Line;
using DesignScriptPoint = Autodesk.DesignScript.Geometry.Point;
using DesignScriptPolyCurve = Autodesk.DesignScript.Geometry.PolyCurve;
using DesignScriptSolid = Autodesk.DesignScript.Geometry.Solid;
using DesignScriptVector = Autodesk.DesignScript.Geometry.Vector;
using DesignScriptColor = DSCore.Color;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Node wrapper over one AutoCAD entity held by ObjectBase; nearly every member reads or writes
    /// that single entity through the casts below, and most setters return the same wrapper so
    /// calls can be chained.
    /// </summary>
    public class Object :
    ObjectBase
    {
        /// <summary>
        /// TheObject and AcEntity both cast the base AcObject to Entity and give null when the
        /// wrapped object is not an entity; the members below use them interchangeably.
        /// </summary>
        internal Entity TheObject { get => AcObject as Entity; }

        /// <summary>
        /// Protected, so instances outside subclasses come from InternalMakeObject or from the
        /// CommonConstruct helpers; both arguments are handed to ObjectBase unchanged.
        /// </summary>
        protected Object(Entity ent, bool isDynamoOwned)
            : base(ent, isDynamoOwned)
        {
        }

        internal Entity AcEntity { get { return AcObject as Entity; } }

        /// <summary>
        /// Hidden from the Dynamo library and from VM import, this factory lets other code wrap an
        /// existing entity without going through the protected constructor.
        /// </summary>
        [SupressImportIntoVMAttribute]
        [IsVisibleInDynamoLibraryAttribute(false)]
        public static Object InternalMakeObject(Entity ent, bool isDynamoOwned)
        {
            return new Object(ent, isDynamoOwned);
        }

        /// <summary>
        /// Shared construction path for node types. entityCreator builds a fresh entity, and
        /// entityUpdater applies the node's inputs. The updater receives true when working on an
        /// entity reused from trace data and false for a freshly created one, and returns false
        /// when the entity cannot take the inputs. The result is the reused or new entity wrapped
        /// as a Dynamo-owned TNode, or null when neither step yields an entity.
        /// </summary>
        protected static TNode CommonConstruct<TNode, TEntity>(string layer, ObjectId blockTableId, Func<DocumentContext, TEntity> entityCreator, Func<DocumentContext, TEntity, bool, bool> entityUpdater)
            where TNode : Object
            where TEntity : Entity
        {
            // The context is opened on the target block's database when the id is valid, so the
            // lookups, creation, layer setup and erasure below all go through its transaction.
            using (DocumentContext ctx = new DocumentContext(blockTableId.IsValid ? blockTableId.Database : null))
            {
                // ent is whichever entity will finally be wrapped; oldEnt holds a reused entity
                // until the id swap or erase at the end.
                TEntity ent = default(TEntity), oldEnt = default(TEntity);

                // Default to model space in the active database when not specified.
                if (blockTableId.IsNull)
                    blockTableId = AutoCADUtility.GetModelSpaceId(ctx);

                Database db = ctx.Database;
                Transaction t = ctx.Transaction;
                // Set only when a cached entity sits in a different block than the one requested,
                // which changes how it is disposed of at the end.
                bool toBeErased = false;

                // Try to get the object from trace data.
                ObjectId existingObjId = TraceData.IsOn ? ElementBinder.GetObjectIdFromTrace(db) : ObjectId.Null;
                // Reuse applies only when trace data recorded an id that still exists undeleted
                // and that opens as TEntity; otherwise ent stays null and a new entity is made.
                if (existingObjId.IsValid && !existingObjId.IsErased)
                {
                    ent = t.GetObject(existingObjId, OpenMode.ForWrite) as TEntity;
                    if (ent != null)
                    {
                        // oldEnt keeps the cached entity even after ent is cleared, so the final
                        // step can erase it or move its id to the replacement.
                        oldEnt = ent;
                        try
                        {
                            // A cached entity that now lives in a different block is not reused;
                            // it is dropped and erased once the new entity is made, rather than
                            // having its id swapped onto the new entity.
                            if (oldEnt.BlockId!=blockTableId)
                            {
                                ent = null;
                                toBeErased = true;
                            }
                            else if (!entityUpdater(ctx, ent, true))
                            {
                                // The cached entity is not compatible. We will try to create a new one in its place.
                                ent = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An updater exception is treated like incompatibility: the message is
                            // logged as a warning and a replacement is built below.
                            ent = null;
                            DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(ex.Message);
                        }
                    }
                }

                // newEntId stays Null unless a new entity is created, and it is the id later
                // swapped onto the old entity.
                ObjectId newEntId = ObjectId.Null;
                // Reached when there was no trace entry, the cached entity moved blocks, the
                // updater rejected it, or the updater threw.
                if (ent == null)
                {
                    // Object not in cache, try to create a new instance.
                    try
                    {
                        ent = entityCreator(ctx);
                        if (ent != null)
                        {
                            // if it isnt in a blockId already
                            if (ent.Id.IsNull)
                                newEntId = InsertEntityToBlockTable(ctx, ent, blockTableId);
                            else
                                newEntId = ent.Id;
                            // InsertEntityToBlockTable returns Null when the block record cannot
                            // be opened, in which case the entity is dropped and the call ends
                            // with null.
                            if (newEntId.IsValid)
                            {
                                // Update the newly created entity.
                                if (!entityUpdater(ctx, ent, false))
                                {
                                    // Delete everything if the modification was not possible.
                                    ConstructDynamoInstance<TNode, TEntity>(ent, false).Delete();
                                    // Clearing ent makes the method return null; a cached entity
                                    // held in oldEnt is then left in the drawing as it was.
                                    ent = null;
                                }
                            }
                            else
                                ent = default(TEntity);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Creator or updater failures are logged rather than thrown, so this node
                        // yields null instead of propagating the exception.
                        ent = null;
                        DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(ex.Message);
                    }
                }

                // Cannot retrieve from cache nor create new instance. Return null.
                if (ent == null)
                    return default(TNode);

                // Set layer.
                if (!string.IsNullOrWhiteSpace(layer))
                {
                    // EnsureLayer runs before the assignment so the name exists in the layer
                    // table; a blank layer argument keeps whatever layer the creator or updater
                    // set.
                    AutoCADUtility.EnsureLayer(ctx, layer);
                    ent.Layer = layer;
                }

                // Restore old ID on the newly created entity (if any). Note that we don't do this
                // when the newly created entity was not added to the database for some reason.
                if (!toBeErased && oldEnt != null && ent != oldEnt)
                {
                    // SwapIdWith gives the new entity the old id, with XData and extension
                    // dictionaries swapped as the two true flags ask, so references to the old id
                    // now reach the replacement; the old entity, now holding the new id, is
                    // erased.
                    oldEnt.SwapIdWith(newEntId, true, true);
                    oldEnt.Erase();
                }
                else if (toBeErased)
                {
                    // A cached entity left in another block is erased without an id swap.
                    oldEnt.Erase();
                }

                // Flags references of an edited block definition so its inserts redraw; for model
                // or paper space the call does nothing.
                UpdateBlockReferences(ctx, blockTableId);
                // The wrapper is marked Dynamo-owned here whether the entity was reused or new.
                return ConstructDynamoInstance<TNode, TEntity>(ent, true);
            }
        }

        protected static TNode CommonConstruct<TNode, TEntity>(string layer, Block block, Func<DocumentContext, TEntity> entityCreator, Func<DocumentContext, TEntity, bool, bool> entityUpdater)
            where TNode : Object
            where TEntity : Entity
        {
            // A null block maps to ObjectId.Null, which the main overload resolves to model space.
            return CommonConstruct<TNode, TEntity>(layer, block?.Id ?? ObjectId.Null, entityCreator, entityUpdater);
        }

        protected static TNode CommonConstruct<TNode, TEntity>(string layer, Document document, Func<DocumentContext, TEntity> entityCreator, Func<DocumentContext, TEntity, bool, bool> entityUpdater)
            where TNode : Object
            where TEntity : Entity
        {
            // Only the model-space id is taken from the document; this context is closed before
            // the main overload opens its own on that id's database.
            ObjectId btrId = ObjectId.Null;
            using (DocumentContext ctx = new DocumentContext(document?.AcDocument))
                btrId = AutoCADUtility.GetModelSpaceId(ctx);
            return CommonConstruct<TNode, TEntity>(layer, btrId, entityCreator, entityUpdater);
        }


        /// <summary>
        /// Appends the entity to the given block record, or to model space for a null id, and
        /// returns the id it receives; ObjectId.Null comes back when the id is invalid or does not
        /// open as a block table record.
        /// </summary>
        protected static ObjectId InsertEntityToBlockTable(DocumentContext ctx, Entity entity, ObjectId blockId)
        {
            ObjectId oldId = ObjectId.Null;

            Transaction t = ctx.Transaction;
            Database db = ctx.Database;
            if (blockId.IsNull)
                blockId = AutoCADUtility.GetModelSpaceId(ctx);

            if (blockId.IsValid)
            {
                BlockTableRecord btr = t.GetObject(blockId, OpenMode.ForWrite) as BlockTableRecord;
                if (btr != null)
                {
                    oldId = btr.AppendEntity(entity);
                    // AddNewlyCreatedDBObject ties the new object to the transaction so it is
                    // committed or aborted along with it.
                    t.AddNewlyCreatedDBObject(entity, true);
                }
            }

            return oldId;
        }

        /// <summary>
        /// Updates the graphics on any reference to the block referenced by the supplied btr id.
        /// </summary>
        internal static void UpdateBlockReferences(DocumentContext ctx, ObjectId btrId)
        {
            // Nothing to refresh for a null id, and the method returns quietly when the context
            // has no database or transaction.
            if (btrId.IsNull)
                return;

            Database db = ctx.Database;
            Transaction t = ctx.Transaction;
            if (db == null || t == null)
                return;

            BlockTable bt = t.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            // If the btr is not in the bt then we will not attempt to "update" block references
            // associated to the btr entity.
            if (bt != null && bt.Has(btrId) &&
                btrId != bt[BlockTableRecord.ModelSpace] &&
                btrId != bt[BlockTableRecord.PaperSpace])
            {
                BlockTableRecord btr = t.GetObject(btrId, OpenMode.ForRead) as BlockTableRecord;
                if (btr != null)
                {
                    // Only direct references are collected, as the first argument is true;
                    // references reached through nesting in other blocks are not flagged here.
                    ObjectIdCollection blockRefIds = btr.GetBlockReferenceIds(true, false);
                    if (blockRefIds != null && blockRefIds.Count > 0)
                    {
                        foreach (ObjectId id in blockRefIds)
                        {
                            // Each reference is opened for write because RecordGraphicsModified
                            // changes it; ids that do not open as block references are skipped.
                            Autodesk.AutoCAD.DatabaseServices.BlockReference br = t.GetObject(id, OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockReference;
                            if (br != null)
                                br.RecordGraphicsModified(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delete an AutoCAD entity.
        /// </summary>
        public new void Delete() { base.Delete(); }

        /// <summary>
        /// Returns the extents of this object in the World Coordinate System (WCS).
        /// </summary>
        public DesignScriptBoundingBox Extents
        {
            get
            {
                DesignScriptBoundingBox box = null;

                // GeometricExtents gives world-space minimum and maximum corners, e.g. an entity
                // spanning 0,0,0 to 10,5,0 yields a box with those corners; the two temporary
                // points are disposed once ByCorners has built the box.
                Extents3d ext = AcEntity.GeometricExtents;
                using (DesignScriptPoint min = DesignScriptPoint.ByCoordinates(ext.MinPoint.X, ext.MinPoint.Y, ext.MinPoint.Z))
                using (DesignScriptPoint max = DesignScriptPoint.ByCoordinates(ext.MaxPoint.X, ext.MaxPoint.Y, ext.MaxPoint.Z))
                    box = DesignScriptBoundingBox.ByCorners(min, max);

                return box;
            }
        }

        /// <summary>
        /// Sets the layer of the object.
        /// </summary>
        public Object SetLayer(string layerName)
        {
            // A null, empty or whitespace name is rejected before any database access.
            if (string.IsNullOrWhiteSpace(layerName))
                throw new ArgumentNullException(nameof(layerName));

            using (DocumentContext ctx = new DocumentContext(this.AcDatabase))
            {
                Entity ent = AcEntity;
                // Skipped when the layer already matches, so a no-op never opens the entity for
                // write; otherwise write access is held only for the assignment.
                if (ent != null && ent.Layer != layerName)
                {
                    ent.UpgradeOpen();
                    AutoCADUtility.EnsureLayer(ctx, layerName);
                    ent.Layer = layerName;
                    ent.DowngradeOpen();
                }
            }

            return this;
        }

        /// <summary>
        /// Creates a new object using an existing geometry.
        /// </summary>
        public static Object ByGeometry(DesignScriptGeometry geometry,
            string layerName = "",
            [DefaultArgument("null")] Block block = null)
        {
            // A blank layer and a null block default to the context's current layer and model
            // space before dispatch, so each specific ByGeometry receives concrete values.
            if (string.IsNullOrWhiteSpace(layerName))
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            if (block == null)
                block = AutoCADUtility.GetCtxModelSpace();

            // Dispatch is by runtime type; geometry that matches none of the cases reaches the
            // throw below, whose message carries the type.
            switch (geometry)
            {
                case DesignScriptArc dynArc:
                    return Arc.ByGeometry(dynArc, layerName, block);
                case DesignScriptCircle dynCircle:
                    return Circle.ByGeometry(dynCircle, layerName, block);
                case DesignScriptLine dynLine:
                    return Line.ByGeometry(dynLine, layerName, block);
                case DesignScriptPoint dynPoint:
                    return Point.ByGeometry(dynPoint, layerName, block);
                case DesignScriptPolyCurve dynPolyCurve:
                    // check if is polyline 3d
                    double refZ = dynPolyCurve.Points.First().Z;
                    // A single point whose Z differs from the first point's makes the curve 3D;
                    // e.g. Z values 0, 0, 2 go to Polyline3D, while all-equal Z values go to
                    // Polyline. Values are compared exactly, and First throws for a curve with no
                    // points.
                    foreach (DesignScriptPoint pt in dynPolyCurve.Points)
                        if (pt.Z != refZ)
                            return Polyline3D.ByGeometry(dynPolyCurve, layerName, block);
                    return Polyline.ByGeometry(dynPolyCurve, layerName, block);
                case DesignScriptSolid dynSolid:
                    return Solid.ByGeometry(dynSolid, layerName, block);
            }

            throw new InvalidOperationException(string.Format(Resources.Resources.OBJECT_BYGEOMETRY_NOT_SUPPORTED, geometry.GetType()));
        }

        /// <summary>
        /// Subclasses must implement this if they want to support the ExportGeometry
        /// functionality.
        /// </summary>
        protected virtual DesignScriptGeometry DoExportGeometry()
        {
            // The base version throws, reusing the not-supported message with the entity's type
            // name, so Geometry works only on subclasses that override this.
            throw new NotImplementedException(string.Format(Resources.Resources.OBJECT_BYGEOMETRY_NOT_SUPPORTED, AcEntity.GetType().Name));
        }

        /// <summary>
        /// Exports the geometry for an object type or collection of object types based on the
        /// original object type or collection of object types.
        /// </summary>
        public DesignScriptGeometry Geometry => DoExportGeometry();

        /// <summary>
        /// Explodes the objects into different pieces.
        /// </summary>
        public System.Collections.Generic.IList<Object> Explode()
        {
            // Each Entity piece produced by Explode is appended to model space of the context
            // database, since a null block id is passed, then wrapped as not Dynamo-owned; pieces
            // that are not entities are ignored, and the source object is deleted afterwards.
            using (DocumentContext ctx = new DocumentContext(this.AcDatabase))
            {
                List<Object> results = new List<Object>();

                Entity ent = AcEntity;
                if (ent != null)
                {
                    var objs = new DBObjectCollection();
                    // Explode runs with the entity open for write, and read access is restored
                    // before Delete.
                    ent.UpgradeOpen();
                    ent.Explode(objs);
                    foreach (var obj in objs)
                    {
                        Entity e = obj as Entity;
                        if (e != null)
                        {
                            InsertEntityToBlockTable(ctx, e, ObjectId.Null);
                            results.Add(AutoCADUtility.CreateDynamoObject(e, false));
                        }
                    }
                    ent.DowngradeOpen();
                    // Deletion follows only after every piece is in the database; when AcEntity is
                    // null the list comes back empty and nothing is deleted.
                    this.Delete();
                }

                return results;
            }
        }

        /// <summary>
        /// Copies objects from one place to another.
        /// </summary>
        public Object Copy(DesignScriptPoint basePoint, DesignScriptPoint secondPoint)
        {
            if (basePoint == null)
                throw new ArgumentNullException(nameof(basePoint));
            if (secondPoint == null)
                throw new ArgumentNullException(nameof(secondPoint));

            Object copyObject = null;
            using (DocumentContext ctx = new DocumentContext(this.AcDatabase))
            {
                // Clone gives an in-memory copy outside the database. It is displaced by
                // secondPoint minus basePoint, e.g. base 0,0,0 and second 5,2,0 shift it by 5,2,0,
                // then appended to the source's own block and wrapped as Dynamo-owned.
                Entity ent = this.AcEntity.Clone() as Entity;
                if (ent != null)
                {
                    Point3d ptBase = new Point3d(basePoint.X, basePoint.Y, basePoint.Z);
                    Vector3d move = ptBase.GetVectorTo(new Point3d(secondPoint.X, secondPoint.Y, secondPoint.Z));
                    ent.TransformBy(Matrix3d.Displacement(move));
                    InsertEntityToBlockTable(ctx, ent, AcEntity.BlockId);
                    copyObject = AutoCADUtility.CreateDynamoObject(ent, true);
                }

                return copyObject;
            }
        }

        /// <summary>
        /// List current property sets of an AutoCAD object.
        /// </summary>
        public IList<PropertySet> PropertySets => PropertySetUtils.GetPropertySetsFromObject(this.TheObject);

        /// <summary>
        /// Get propertyset which stores properties and data related to an AutoCAD object.
        /// </summary>
        public PropertySet PropertySetByName(string propertySetName) => PropertySetUtils.GetPropertySetFromObject(this.TheObject, propertySetName);

        /// <summary>
        /// Looks the set up by the definition's Name on AcObject, giving the same result as
        /// PropertySetByName with that name.
        /// </summary>
        public PropertySet PropertySetByDefinition(PropertySetDefinition propertySetDefinition) => PropertySetUtils.GetPropertySetFromObject(this.AcObject, propertySetDefinition.Name);

        /// <summary>
        /// Add new propertyset definition to an AutoCAD object.
        /// </summary>
        public Object AddPropertySet(string propertySetDefinitionName)
        {
            // The context is opened on the object's database around the helper call, and write
            // access is taken only for the add and then given back.
            using (DocumentContext ctx = new DocumentContext(this.AcObject.Database))
            {
                this.AcObject.UpgradeOpen();
                PropertySetUtils.AddPropertySetToObject(this.AcObject, propertySetDefinitionName);
                this.AcObject.DowngradeOpen();
            }

            return this;
        }

        /// <summary>
        /// Delete a propertyset from an AutoCAD object.
        /// </summary>
        public Object RemovePropertySet(string propertySetDefinitionName)
        {
            // Same bracketing as AddPropertySet: a context on the object's database and write
            // access held only while the helper removes the set.
            using (DocumentContext ctx = new DocumentContext(this.AcObject.Database))
            {
                this.AcObject.UpgradeOpen();
                PropertySetUtils.RemovePropertySetFromObject(this.AcObject, propertySetDefinitionName);
                this.AcObject.DowngradeOpen();
            }

            return this;
        }

        /// <summary>
        /// Update a property value on an AutoCAD object.
        /// </summary>
        public Object UpdateProperty(string propertySetName, string propertyName, object propertyValue)
        {
            // Wraps the single name/value pair in the list form the helper takes; unlike
            // AddPropertySet, no context or write open is taken here.
            var propertyValues = new List<KeyValuePair<string, object>>();
            propertyValues.Add(new KeyValuePair<string, object>(propertyName, propertyValue));

            PropertySetUtils.UpdatePropertyValuesToObject(this.AcObject, propertySetName, propertyValues);

            return this;
        }

        /// <summary>
        /// Filter objects by a property.
        /// </summary>
        public static IList<Object> FilterByProperty(IList<Object> objects, string propertySetName, string propertyName, object filterValue, string valueOperator)
        {
            // An empty list is rejected with ArgumentNullException just like a null one;
            // propertySetName is passed on without checks.
            if (objects == null || objects.Count == 0)
                throw new ArgumentNullException(nameof(objects));

            if (String.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException(nameof(propertyName));

            if (filterValue == null)
                throw new ArgumentNullException(nameof(filterValue));

            if (String.IsNullOrEmpty(valueOperator))
                throw new ArgumentNullException(nameof(valueOperator));

            return PropertySetUtils.FilterObjectsByProperty(objects, propertySetName, propertyName, filterValue, valueOperator);
        }

        protected override void DoDelete(DocumentContext ctx)
        {
            // Block references are flagged before the base deletion runs, while the entity and its
            // BlockId can still be read.
            if (AcEntity != null)
                UpdateBlockReferences(ctx, AcEntity.BlockId);
            base.DoDelete(ctx);
        }

        /// <summary>
        /// Transforms an object in any possible way (Move, scale, rotate, mirror).
        /// </summary>
        public Object Transform(Autodesk.DesignScript.Geometry.CoordinateSystem coordinateSystem)
        {
            if (coordinateSystem == null)
                throw new ArgumentNullException(nameof(coordinateSystem));

            // The coordinate system becomes one AutoCAD matrix, so a single call can carry
            // translation, rotation, scale or mirroring together; a null entity leaves the object
            // unchanged.
            var mat = coordinateSystem.ToAc();
            if (AcEntity != null)
            {
                using (DocumentContext ctx = new DocumentContext(this.AcDatabase))
                {
                    AcEntity.UpgradeOpen();
                    AcEntity.TransformBy(mat);
                }
            }

            return this;
        }

        [NodeCategory("Query")]
        [MultiReturn(new string[] { "Color", "AutoCAD Color" })]
        public Dictionary<string, object> Color()
        {
            // Returns a display color and the AutoCAD color. The display color follows the color
            // method: ByBlock reads from the owning block record, ByLayer from the layer record,
            // and otherwise the entity's own ARGB value is used.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            if (this.TheObject.Color.IsByBlock)
                dict.Add("Color", GetBlockColor(this.TheObject));
            else if (this.TheObject.Color.IsByLayer)
            {
                using (DocumentContext ctx = new DocumentContext(this.TheObject.Id.Database))
                {
                    ObjectId layerId = this.TheObject.LayerId;
                    // The layer record is read in a fresh context on the entity's database, and
                    // its color value is copied channel by channel into a Dynamo color.
                    var layerTableRecord = ctx.Transaction.GetObject(layerId, OpenMode.ForRead) as LayerTableRecord;
                    var layerColor = layerTableRecord.Color.ColorValue;
                    dict.Add("Color", DSCore.Color.ByARGB(layerColor.A, layerColor.R, layerColor.G, layerColor.B));
                }
            }
            else
            {
                var color = this.TheObject.Color.ColorValue;
                dict.Add("Color", DSCore.Color.ByARGB(color.A, color.R, color.G, color.B));
            }
            // Built in every branch from the entity's own Color object, independent of which
            // branch produced the display color.
            dict.Add("AutoCAD Color", ObjectTools.GetColor(this.TheObject.Color, false));
            return dict;
        }

        /// <summary>
        /// Scans the entity's owning block table record and returns the color of the first child
        /// entity whose Color is non-null, taking alpha from its ColorValue and red, green and blue
        /// from the Color; null when the record cannot be opened or holds no such entity.
        /// </summary>
        private static DSCore.Color GetBlockColor(Entity entity)
        {
            using (DocumentContext ctx = new DocumentContext(entity.Id.Database))
            {
                var blockTableRecord = ctx.Transaction.GetObject(entity.BlockId, OpenMode.ForRead) as BlockTableRecord;
                if (blockTableRecord != null)
                {
                    foreach (var childId in blockTableRecord)
                    {
                        var childEntity = ctx.Transaction.GetObject(childId, OpenMode.ForRead) as Entity;
                        if (childEntity != null)
                        {
                            var color = childEntity.Color;
                            if (color != null)
                            {
                                var colorValue = color.ColorValue;
                                return DSCore.Color.ByARGB(colorValue.A, color.Red, color.Green, color.Blue);
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the color of the base object
        /// </summary>
        public Object SetColor(object color)
        {
            // Converting the loose input into an AutoCAD color is left to ObjectTools.SetColor;
            // the entity is opened for write only for the assignment.
            this.TheObject.UpgradeOpen();
            this.TheObject.Color = ObjectTools.SetColor(color);
            this.TheObject.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Return the handle of the AutoCAD object.
        /// </summary>
        public string Handle { get => this.TheObject.Handle.ToString(); }

        /// <summary>
        /// Returns the layer name of the object.
        /// </summary>
        public string Layer { get => this.TheObject.Layer; }

        /// <summary>
        /// Returns the linetype of the object.
        /// </summary>
        public string Linetype { get => this.TheObject.Linetype; }

        /// <summary>
        /// Sets the linetype on the object.
        /// </summary>
        public Object SetLinetype(string linetype)
        {
            // Matches the document's linetype names ignoring case and assigns the document's
            // spelling, e.g. input dashed with a stored DASHED sets DASHED; no match throws before
            // the entity is touched.
            var linetypeMatchesQuery = Document.Current.Linetypes.Where(lt => string.Equals(lt, linetype, StringComparison.InvariantCultureIgnoreCase));
            if (!linetypeMatchesQuery.Any()) throw new Exception(String.Format(Resources.Resources.EXCEPTION_MESSAGE_LINETYPE_NOT_EXISTING, linetype));

            this.TheObject.UpgradeOpen();
            this.TheObject.Linetype = linetypeMatchesQuery.FirstOrDefault();
            this.TheObject.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Returns the linetype scale of the object.
        /// </summary>
        public double LinetypeScale { get => this.TheObject.LinetypeScale; }

        /// <summary>
        /// Sets the linetype scale on the object.
        /// </summary>
        public Object SetLinetypeScale(double linetypeScale)
        {
            this.TheObject.UpgradeOpen();
            // Negative scales are stored as their magnitude, e.g. -2.5 becomes 2.5; zero passes
            // through as zero.
            this.TheObject.LinetypeScale = Math.Abs(linetypeScale);
            this.TheObject.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Returns the lineweight of the object.
        /// </summary>
        public string Lineweight { get => this.TheObject.LineWeight.ToDyn(); }

        /// <summary>
        /// Sets the lineweight on the object.
        /// </summary>
        public Object SetLineweight(string lineweight)
        {
            this.TheObject.UpgradeOpen();
            // The string is parsed by LineWeightExtensions.StringToLineweight; the Lineweight
            // getter uses ToDyn for the reverse direction.
            this.TheObject.LineWeight = LineWeightExtensions.StringToLineweight(lineweight);
            this.TheObject.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Returns the render material of the object.
        /// </summary>
        public string RenderMaterial { get => this.TheObject.Material; }

        /// <summary>
        /// Sets the render material on the object.
        /// </summary>
        public Object SetRenderMaterial(string renderMaterial)
        {
            // The name is checked against the current document's render materials, not against the
            // entity's own database, and a missing name throws before the entity changes.
            if (!Document.Current.RenderMaterials.Contains(renderMaterial))
                throw new Exception(string.Format(Resources.Resources.OBJECT_SETRENDERMATERIAL_RENDER_MATERIAL_0_NOT_FOUND_IN_THE_DOCUMENT, renderMaterial));

            this.TheObject.UpgradeOpen();
            this.TheObject.Material = renderMaterial;
            this.TheObject.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Moves an object from one point to another.
        /// </summary>
        public Object Move(DesignScriptPoint basePoint, DesignScriptPoint secondPoint)
        {
            // The displacement is secondPoint minus basePoint, e.g. 1,1,0 to 4,5,0 moves by 3,4,0;
            // a null entity returns the wrapper unchanged.
            Vector3d imp = (secondPoint.ToAc() - basePoint.ToAc());
            using (DocumentContext ctx = new DocumentContext(this.TheObject?.Database))
            {
                if (this.TheObject == null)
                    return this;

                this.TheObject.UpgradeOpen();
                this.TheObject.TransformBy(Matrix3d.Displacement(imp));
                this.TheObject.DowngradeOpen();
            }

            return this;
        }

        /// <summary>
        /// Scales an object from a base point with a scaling factor.
        /// </summary>
        /// <param name="scaleFactor">Entity scale factor.</param>
        public Object ScaleByPoint(double scaleFactor, DesignScriptPoint basePoint)
        {
            this.TheObject.UpgradeOpen();
            // Scales about basePoint, e.g. factor 2 about 1,0,0 sends a point at 2,0,0 to 3,0,0
            // and leaves 1,0,0 where it is.
            this.TheObject.TransformBy(Matrix3d.Scaling(scaleFactor, basePoint.ToAc()));
            this.TheObject.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Rotate an object from a base point and rotation angle.
        /// </summary>
        public Object Rotate(Autodesk.DesignScript.Geometry.Point basePoint, double angle,
            [DefaultArgument("Vector.ByCoordinates(0.0, 0.0, 1.0)")] Autodesk.DesignScript.Geometry.Vector axis)
        {
            using (DocumentContext ctx = new DocumentContext(this.TheObject?.Database))
            {
                if (this.TheObject == null)
                    return this;

                this.TheObject.UpgradeOpen();
                // The angle is taken in degrees and converted with ToRad; with the default world Z
                // axis, 90 about the origin turns 1,0,0 into 0,1,0.
                this.TheObject.TransformBy(Matrix3d.Rotation(angle.ToRad(), axis.ToAc(), basePoint.ToAc()));
                this.TheObject.DowngradeOpen();
            }

            return this;
        }

        /// <summary>
        /// Returns the transparency of the object.
        /// </summary>
        public object Transparency { get => this.TheObject.Transparency.GetTransparency(); }

        /// <summary>
        /// Sets the transparency of the object.
        /// </summary>
        public Object SetTransparency(object transparency)
        {
            this.TheObject.UpgradeOpen();
            // ColorExtensions.SetTransparency converts the loose input; the Transparency getter
            // uses GetTransparency for the reverse direction.
            this.TheObject.Transparency = ColorExtensions.SetTransparency(transparency);
            this.TheObject.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Returns the visibility of the object.
        /// </summary>
        public bool IsVisible { get => this.TheObject.Visible; }

        /// <summary>
        /// Sets the visibility of the object.
        /// </summary>
        public Object SetVisible(bool visible)
        {
            this.TheObject.UpgradeOpen();
            this.TheObject.Visible = visible;
            this.TheObject.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Returns the location of the object.
        /// </summary>
        public DesignScriptPoint Location
        {
            get
            {
                // Uses reflection so any entity type exposing a public instance Location, or else
                // Position, works. A Point3d or Point2d value becomes a Dynamo point, and any
                // other value or no property gives null.
                var type = TheObject.GetType();
                object pamam = null;
                var prop = type.GetProperty("Location", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                if (prop != null)
                    pamam = prop.GetValue(TheObject);
                else
                {
                    prop = type.GetProperty("Position", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                    if (prop != null)
                        pamam = prop.GetValue(TheObject);
                }

                return (pamam is Point3d) ? ((Point3d)pamam).ToDyn() : (pamam is Point2d) ? ((Point2d)pamam).ToDyn() : null as DesignScriptPoint;
            }
        }

        /// <summary>
        /// Sets the location of the object.
        /// </summary>
        public Object SetLocation(DesignScriptPoint location)
        {
            // Same lookup order as the getter, Location and then Position; reflection throws if
            // the property's type cannot accept the converted point, and with neither property an
            // InvalidOperationException names the type.
            var type = TheObject.GetType();
            var prop = type.GetProperty("Location", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            if (prop != null)
            {
                TheObject.UpgradeOpen();
                prop.SetValue(TheObject, location.ToAc());
                TheObject.DowngradeOpen();
            }
            else
            {
                prop = type.GetProperty("Position", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                if (prop != null)
                {
                    TheObject.UpgradeOpen();
                    prop.SetValue(TheObject, location.ToAc());
                    TheObject.DowngradeOpen();
                }
                else
                    throw new InvalidOperationException(
                        string.Format(Resources.Resources.EXCEPTION_MESSAGE_PROPERTY_NOT_FOUND, type.Name, "Location"));
            }

            return this;
        }

        /// <summary>
        /// Returns the source block of the object.
        /// </summary>
        public Block SourceBlock
        {
            get
            {
                using (var ctx = new DocumentContext(this.TheObject.Database))
                {
                    // The owning block table record may be model space, a layout's paper space or
                    // a block definition; it is wrapped as a Block.
                    var blockTableRecord = ctx.Transaction.GetObject(this.TheObject.BlockId, OpenMode.ForRead) as BlockTableRecord;
                    if (blockTableRecord != null)
                        return new Block(blockTableRecord);
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the block that the object is in.
        /// </summary>
        public Layout Layout
        {
            get
            {
                Layout layout = null;
                using (var ctx = new DocumentContext(this.TheObject.Database))
                {
                    // Null for owners without a layout and for the Model layout, whose name is
                    // compared ignoring case; only paper-space layouts produce a Layout.
                    var blockTableRecord = ctx.Transaction.GetObject(this.TheObject.BlockId, OpenMode.ForRead) as BlockTableRecord;
                    if (blockTableRecord != null)
                    {
                        if (blockTableRecord.LayoutId != ObjectId.Null)
                        {
                            var acLayout = ctx.Transaction.GetObject(blockTableRecord.LayoutId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.Layout;
                            if (!acLayout.LayoutName.Equals("Model", StringComparison.InvariantCultureIgnoreCase))
                                layout = new Layout(acLayout);
                        }
                    }
                    return layout;
                }
            }
        }

        /// <summary>
        /// Returns the hyperlink name associated with the object.
        /// </summary>
        public string Hyperlink
        {
            get
            {
                HyperLinkCollection hyperLinkCollection = this.TheObject.Hyperlinks;
                if (hyperLinkCollection == null || hyperLinkCollection.Count == 0)
                    return null;
                // Only the first hyperlink's Name is reported; an empty or missing collection
                // yields null.
                return hyperLinkCollection[0].Name;
            }
        }

        /// <summary>
        /// Returns notes associated with the object.
        /// </summary>
        public string Notes
        {
            get
            {
                using (DocumentContext ctx = new DocumentContext(this.TheObject.Database))
                {
                    try
                    {
                        // Any exception inside the lookup, including one from an entity with no
                        // extension dictionary, is caught and turned into null, as are a missing
                        // note entry or one that is not a TextNote.
                        var dictionary = ctx.Transaction.GetObject(this.TheObject.ExtensionDictionary, OpenMode.ForWrite, false) as DBDictionary;
                        if (dictionary == null)
                            return null;

                        var entryId = dictionary.GetAt(TextNote.ExtensionDictionaryName);
                        if (entryId == ObjectId.Null)
                            return null;

                        var note = ctx.Transaction.GetObject(entryId, OpenMode.ForRead) as TextNote;
                        if (note != null)
                            return note.Note;

                        return null;
                    }
                    catch (Exception) { return null; }
                }
            }

        }

        /// <summary>
        /// Returns the plot style of the object.
        /// </summary>
        public string PlotStyle
        {
            get => this.TheObject.PlotStyleName;
        }

        /// <summary>
        /// Returns the rotation of an object
        /// </summary>
        /// <remarks>
        /// Not every AcObject has rotation (namely points, lines, polylines and curve types).
        /// The deisgn intent is that for those objects rotation = null.
        /// Return Null if the rotation property is not there
        /// </remarks>
        public double? Rotation
        {
            get
            {
                // Found by reflection on the runtime type. A stored radian value comes back in
                // degrees, e.g. pi/2 gives 90, and a missing or non-double property yields null.
                PropertyInfo prop = this.TheObject.GetType().GetProperty("Rotation", BindingFlags.Public | BindingFlags.Instance);

                if (prop == null)
                {
                    return null;
                }

                object value = prop.GetValue(this.TheObject);

                if (value is double)
                {
                    double radians = (double)value;
                    return radians.ToDeg();
                }
                return null;
            }
        }

        /// <summary>
        /// Sets the plot style for the object.
        /// </summary>
        public Object SetPlotStyle(string plotStyle)
        {
            // Refused when the database's PlotStyleMode flag is set. The name must then match a
            // plot style of the current document ignoring case, and the given string is stored as
            // passed, not in the document's spelling.
            if (this.TheObject.Database.PlotStyleMode)
                throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_CANNOT_MODIFY_PLOT_STYLE);

            if (!Document.Current.PlotStyles.Any(ps => string.Equals(ps, plotStyle, StringComparison.OrdinalIgnoreCase)))
                throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_PLOT_STYLE_NOT_FOUND, plotStyle));

            this.TheObject.UpgradeOpen();
            this.TheObject.PlotStyleName = plotStyle;
            this.TheObject.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Sets the rotation of an object
        /// </summary>
        public Object SetRotation(double rotation)
        {
            // Degrees in, converted with ToRad before the reflected set. Any failure, whether a
            // missing property or a value the setter refuses, surfaces as one
            // InvalidOperationException naming the type and Rotation.
            var type = TheObject.GetType();
            var prop = type.GetProperty("Rotation", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            try
            {
                if (prop != null)
                {
                    TheObject.UpgradeOpen();
                    prop.SetValue(TheObject, rotation.ToRad());
                    TheObject.DowngradeOpen();
                }
                else
                    throw new System.Exception();
            }
            catch (Exception)
            {
                throw new InvalidOperationException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_PROPERTY_NOT_FOUND, type.Name, "Rotation"));
            }
            return this;
        }

        /// <summary>
        /// Export a list objects as a DWG file
        /// </summary>
        public static IList<Object> Export(List<Object> objects,
                                           string drawingFilePath,
                                           DesignScriptPoint basePoint,
                                           bool overwrite = false)
        {
            // Validates the arguments, resolves the path, then writes the listed objects to a new
            // database with Wblock and saves it; the input list is returned as given.
            ArgumentNullException.ThrowIfNull(objects, nameof(objects));
            ArgumentException.ThrowIfNullOrWhiteSpace(drawingFilePath, nameof(drawingFilePath));
            ArgumentNullException.ThrowIfNull(basePoint, nameof(basePoint));

            FileInfo info = new FileInfo(drawingFilePath);

            // Only a .dwg extension is accepted, compared ignoring case.
            if (!String.Equals(info.Extension, ".dwg", StringComparison.InvariantCultureIgnoreCase))
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_FILE_EXTENSION_MUST_BE_DWG);
            }

            if (!Path.IsPathRooted(drawingFilePath))
            {
                // A relative path is resolved against the current document's folder, which
                // requires the drawing to have been saved at least once.
                if (Document.Current.IsNew)
                    throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_OBJECT_EXPORT_DRAWING_NOT_SAVED);
                else
                    drawingFilePath = Path.Combine(Document.Current.Folder, drawingFilePath);
            }

            // The existence check runs on the resolved path, so a relative name is checked inside
            // the drawing's folder.
            if (!overwrite && File.Exists(drawingFilePath))
            {
                throw new InvalidOperationException(string.Format(Resources.Resources.BLOCK_EXPORT_FILE_0_EXISTS, drawingFilePath));
            }

            // The directory check uses info, rebuilt from the resolved path.
            info = new FileInfo(drawingFilePath);
            if (info.Directory == null || !info.Directory.Exists)
            {
                throw new DirectoryNotFoundException(string.Format(Resources.Resources.EXCEPTION_DIRECTORY_NOT_FOUND, info.DirectoryName));
            }

            ObjectIdCollection ids = new ObjectIdCollection();
            foreach (Object obj in objects)
            {
                // Each object contributes its InternalObjectId, and the whole set is cloned out of
                // the current document's database in one Wblock.
                ids.Add(obj.InternalObjectId);
            }

            // Wblock copies the ids into a new database that lives only for this call and is
            // disposed after saving.
            using (Database db = Document.Current.AcDocument.Database.Wblock(ids, Point3d.Origin))
            {
                // Entities are shifted so basePoint lands at the origin, e.g. base 10,5,0 moves
                // everything by -10,-5,0; a zero vector skips the transaction entirely.
                Vector3d vectorToMoveEntities = Point3d.Origin - basePoint.ToAc();
                if (!vectorToMoveEntities.IsZeroLength())
                {
#pragma warning disable CA1416 // Validate platform compatibility
                    using (Transaction tx = db.TransactionManager.StartTransaction())
                    {
                        BlockTableRecord ms = (((BlockTable)tx.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace])
                                              .GetObject(OpenMode.ForRead) as BlockTableRecord;
                        if (ms != null)
                        {
                            // Every entity in the new drawing's model space is moved; one that
                            // fails to transform keeps its place while the rest still move.
                            foreach (ObjectId id in ms)
                            {
                                Entity ent = tx.GetObject(id, OpenMode.ForWrite) as Entity;
                                if (ent != null)
                                {
                                    try
                                    {
                                        ent.TransformBy(Matrix3d.Displacement(vectorToMoveEntities));
                                    }
                                    catch { } // Safely ignore objects that failed to transform.
                                }
                            }
                        }
                        // Committing keeps the moves in the new database before SaveAs writes it
                        // out.
                        tx.Commit();
                    }
#pragma warning restore CA1416 // Validate platform compatibility
                }

                // Saved in the newest DWG format; an existing file is replaced only when overwrite
                // let the call get this far.
                db.SaveAs(drawingFilePath, DwgVersion.Newest);
            }
            return objects;
        }

        /// <summary>
        /// Set hyperlink on an object.
        /// </summary>
        public Object SetHyperlink(string hyperlink, string description)
        {
            this.TheObject.UpgradeOpen();
            HyperLinkCollection coll = this.TheObject.Hyperlinks;
            // Existing hyperlinks are cleared first, so only the one added here remains, with an
            // empty SubLocation.
            coll.Clear();

            var h = new HyperLink() { Description = description, Name = hyperlink, SubLocation = "" };
            coll.Add(h);
            this.TheObject.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Set notes on an object.
        /// </summary>
        public Object SetNotes(string notes)
        {
            this.TheObject.UpgradeOpen();
            // The extension dictionary is created on demand, which needs the entity open for
            // write, hence the UpgradeOpen before it.
            if (this.TheObject.ExtensionDictionary == ObjectId.Null)
                this.TheObject.CreateExtensionDictionary();

            using (DocumentContext ctx = new DocumentContext(this.TheObject.Database))
            {
                var textNote = new TextNote { Note = notes};
                var dictionary = ctx.Transaction.GetObject(this.TheObject.ExtensionDictionary, OpenMode.ForWrite, false) as DBDictionary;
                if (dictionary == null)
                    throw new InvalidOperationException("Failed to set the notes for the object.");

                // SetAt under the TextNote key replaces any earlier note, and the new note is
                // registered with the transaction so it is stored.
                dictionary.SetAt(TextNote.ExtensionDictionaryName, textNote);
                ctx.Transaction.AddNewlyCreatedDBObject(textNote, true);

                this.TheObject.DowngradeOpen();
                return this;
            }
        }

        /// <summary>
        /// Add a reference to an external document.
        /// </summary>
        public Object AddReferenceDocument(string filePath,
            string description = "")
        {
            using (DocumentContext ctx = new DocumentContext(this.TheObject.Database))
            {
                // Path.Exists accepts either a file or a directory; a missing path throws before
                // any write open.
                if (!Path.Exists(filePath))
                {
                    throw new InvalidOperationException(Resources.Resources.OBJECT_ADDREFERENCEDOCUMENT_FILE_DOES_NOT_EXIST);
                }

                this.TheObject.UpgradeOpen();

                // This updates object's ExtensionDictionary (assign an empty one).
                if (this.TheObject.ExtensionDictionary == ObjectId.Null)
                    this.TheObject.CreateExtensionDictionary();

                var extensionDictionary = ctx.Transaction.GetObject(this.TheObject.ExtensionDictionary, OpenMode.ForWrite, false) as DBDictionary;
                if (extensionDictionary == null)
                {
                    throw new InvalidOperationException(Resources.Resources.OBJECT_ADDREFERENCEDOCUMENT_ERROR_ADDREFERENCEDOCUMENTS_REFERENCE_DOCUMENTS_COLLECTION_IS_NULL);
                }

                DBDictionary referenceDocDictionary = null;
                // Reference documents live in a nested dictionary under the ReferenceDocument key
                // of the entity's extension dictionary. When that key is absent, an extension
                // dictionary is created on the extension dictionary itself and stored under the
                // key.
                if (extensionDictionary.Contains(ReferenceDocument.ExtensionDictionaryName))
                {
                    referenceDocDictionary = ctx.Transaction.GetObject(extensionDictionary.GetAt(ReferenceDocument.ExtensionDictionaryName), OpenMode.ForWrite, false) as DBDictionary;
                }
                else
                {
                    extensionDictionary.CreateExtensionDictionary();
                    referenceDocDictionary = ctx.Transaction.GetObject(extensionDictionary.ExtensionDictionary, OpenMode.ForWrite, false) as DBDictionary;

                    // we need to save this while we've created it
                    extensionDictionary.SetAt(ReferenceDocument.ExtensionDictionaryName, referenceDocDictionary);
                }

                if (referenceDocDictionary != null)
                {
                    // An entry whose FilePath equals filePath exactly only has its description
                    // replaced, and the method returns at that point without adding a new entry.
                    foreach (DBDictionaryEntry entry in referenceDocDictionary)
                    {
                        ReferenceDocument referenceDoc = ctx.Transaction.GetObject(entry.Value, OpenMode.ForRead) as ReferenceDocument;
                        if (referenceDoc == null)
                        {
                            continue;
                        }

                        if (referenceDoc.FilePath != filePath)
                        {
                            continue;
                        }

                        referenceDoc.UpgradeOpen();
                        referenceDoc.Description = description;
                        referenceDoc.DowngradeOpen();
                        return this;
                    }

                    // Otherwise a new ReferenceDocument is keyed by file name alone, e.g. any path
                    // ending in spec.pdf is stored under spec.pdf, so SetAt replaces an entry from
                    // another folder with the same name.
                    ReferenceDocument document = new ReferenceDocument { Description = description, FilePath = filePath };
                    var fileName = Path.GetFileName(filePath);
                    referenceDocDictionary.SetAt(fileName, document);
                    ctx.Transaction.AddNewlyCreatedDBObject(document, true);
                }
                else
                {
                    throw new InvalidOperationException(Resources.Resources.OBJECT_ADDREFERENCEDOCUMENT_ERROR_ADDREFERENCEDOCUMENTS_REFERENCE_DOCUMENTS_COLLECTION_IS_NULL);
                }

                this.TheObject.DowngradeOpen();
            }

            return this;
        }

        /// <summary>
        /// Returns a list of the reference documents for an object.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> ReferenceDocuments
        {
            get
            {
                // Builds a map from name to its Full Path and Description. The name is the file
                // name with its extension text removed, e.g. spec.pdf gives spec, and a missing
                // extension dictionary or sub-dictionary gives an empty map.
                Dictionary<string, Dictionary<string, string>> referedDocs = new Dictionary<string, Dictionary<string, string>>();

                using (DocumentContext ctx = new DocumentContext(this.TheObject.Database))
                {
                    if (this.TheObject.ExtensionDictionary == ObjectId.Null)
                    {
                        return referedDocs;
                    }

                    var extensionDictionary = ctx.Transaction.GetObject(this.TheObject.ExtensionDictionary, OpenMode.ForRead) as DBDictionary;
                    if (extensionDictionary == null || !extensionDictionary.Contains(ReferenceDocument.ExtensionDictionaryName))
                    {
                        return referedDocs;
                    }

                    var referenceDocDictionary = ctx.Transaction.GetObject(extensionDictionary.GetAt(ReferenceDocument.ExtensionDictionaryName), OpenMode.ForRead) as DBDictionary;
                    if (referenceDocDictionary == null)
                    {
                        return referedDocs;
                    }

                    foreach (DBDictionaryEntry entry in referenceDocDictionary)
                    {
                        ReferenceDocument doc = ctx.Transaction.GetObject(entry.Value, OpenMode.ForRead) as ReferenceDocument;
                        if (doc == null)
                        {
                            continue;
                        }

                        FileInfo fileinfo = new FileInfo(doc.FilePath);
                        string name = fileinfo.Name.Replace(fileinfo.Extension, "");
                        Dictionary<string, string> prop = new Dictionary<string, string>{
                          { "Full Path", doc.FileFullPath },
                          { "Description", doc.Description }
                        };

                        referedDocs.Add(name, prop);
                    }

                }
                return referedDocs;
            }
        }

        /// <summary>
        /// Remove a reference to an external document.
        /// </summary>
        public Object RemoveReferenceDocument(string filePath)
        {
            // Erases the first reference document whose FilePath equals filePath exactly. No
            // dictionary, no match or any exception leaves the object as it is, and exceptions are
            // only logged as info messages.
            using (DocumentContext ctx = new DocumentContext(this.TheObject.Database))
            {
                try 
                {
                    this.TheObject.UpgradeOpen();

                    if (this.TheObject.ExtensionDictionary == ObjectId.Null)
                    {
                        return this;
                    }

                    var extensionDictionary = ctx.Transaction.GetObject(this.TheObject.ExtensionDictionary, OpenMode.ForWrite, false) as DBDictionary;

                    DBDictionary referenceDocDictionary = null;
                    if (extensionDictionary.Contains(ReferenceDocument.ExtensionDictionaryName))
                    {
                        referenceDocDictionary = ctx.Transaction.GetObject(extensionDictionary.GetAt(ReferenceDocument.ExtensionDictionaryName), OpenMode.ForWrite, false) as DBDictionary;
                    }
                    else
                    {
                        return this;
                    }

                    if (referenceDocDictionary != null)
                    {
                        foreach (DBDictionaryEntry entry in referenceDocDictionary)
                        {
                            ReferenceDocument referenceDoc = ctx.Transaction.GetObject(entry.Value, OpenMode.ForRead) as ReferenceDocument;
                            if (referenceDoc == null)
                            {
                                continue;
                            }

                            if (referenceDoc.FilePath != filePath)
                            {
                                continue;
                            }

                            // Erasing needs write access, and the method returns right after the
                            // first match, so later duplicates stay.
                            referenceDoc.UpgradeOpen();
                            referenceDoc.Erase();
                            referenceDoc.DowngradeOpen();

                            return this;
                        }
                    }
                    else
                    {
                        // A key that exists but does not open as a dictionary is only logged, not
                        // thrown.
                        DynamoServices.LogWarningMessageEvents
                            .OnLogInfoMessage(Resources.Resources.OBJECT_ADDREFERENCEDOCUMENT_ERROR_ADDREFERENCEDOCUMENTS_REFERENCE_DOCUMENTS_COLLECTION_IS_NULL);
                    }

                    this.TheObject.DowngradeOpen();
                }
                catch(Exception e)
                {
                    DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(e.Message);
                }
                
            }
            return this;
        }

        /// <summary>
        /// Get XData collection of an AutoCAD object.
        /// </summary>
        public Dictionary<string, object> XData
        {
            get
            {
                // Collects XData per registered application name; for each application with data,
                // values are grouped by type code, keyed by the code's decimal string, into lists
                // in buffer order.
                Dictionary<string, object> data = new Dictionary<string, object>();

                using (DocumentContext ctx = new DocumentContext(this.TheObject.Database))
                {
                    // Every name in the registered application table is tried, since XData is read
                    // one application at a time.
                    RegAppTable regTable = ctx.Transaction.GetObject(ctx.Database.RegAppTableId, OpenMode.ForRead) as RegAppTable;
                    var apps = new List<string>();
                    if (regTable != null)
                    {
                        foreach (ObjectId regApp in regTable)
                        {
                            var tr = ctx.Transaction.GetObject(regApp, OpenMode.ForRead) as RegAppTableRecord;
                            apps.Add(tr.Name);
                        }
                    }

                    foreach (string app in apps)
                    {
                        ResultBuffer rb = this.TheObject.GetXDataForApplication(app);
                        if (rb != null)
                        {
                            Dictionary<string, List<object>> xDataProperty = new Dictionary<string, List<object>>();

                            foreach (TypedValue tv in rb)
                            {
                                short xDataType = tv.TypeCode;
                                object xDataValue = null;
                                // Each value's string form is cut at the first equals sign, and
                                // only the part before it feeds the branches below.
                                List<string> xDataSplittedValue = tv.Value.ToString().Split(new string[] { "=" }, StringSplitOptions.None).ToList();
                                // The application-name entry at the head of each buffer is not
                                // added to the result.
                                if (xDataType == (int)DxfCode.ExtendedDataRegAppName)
                                {

                                    continue;
                                }
                                else if (xDataType >= (int)DxfCode.ExtendedDataAsciiString && xDataType <= (int)DxfCode.ExtendedDataHandle)
                                {
                                    // Codes from the ASCII string code through the handle code
                                    // keep the text as a string.
                                    xDataValue = xDataSplittedValue[0];
                                }
                                else if (xDataType >= (int)DxfCode.ExtendedDataXCoordinate && xDataType <= (int)DxfCode.ExtendedDataWorldXDir)
                                {
                                    // Point codes are parsed from text by stripping parentheses
                                    // and splitting on commas, e.g. (1,2,3) gives point 1,2,3 and
                                    // (1,2) gives 1,2,0; fewer than two parts skip the value.
                                    var coord = xDataSplittedValue[0].Replace("(", "").Replace(")", "").Split(new string[] { "," }, StringSplitOptions.None);
                                    if (coord.Count() < 2) { continue; }
                                    else if (coord.Count() < 3) { coord = new string[] { coord[0], coord[1], "0" }; }
                                    xDataValue = DesignScriptPoint.ByCoordinates(Convert.ToDouble(coord[0]), Convert.ToDouble(coord[1]), Convert.ToDouble(coord[2]));
                                }
                                else if (xDataType >= (int)DxfCode.ExtendedDataReal && xDataType <= (int)DxfCode.ExtendedDataScale)
                                {
                                    // Real, distance and scale codes become double.
                                    xDataValue = Convert.ToDouble(xDataSplittedValue[0]);
                                }
                                else if (xDataType == (int)DxfCode.ExtendedDataInteger16)
                                {
                                    // 16-bit integers are widened to Int32, and 32-bit integers
                                    // below to Int64.
                                    xDataValue = Convert.ToInt32(xDataSplittedValue[0]);
                                }
                                else if (xDataType == (int)DxfCode.ExtendedDataInteger32)
                                {
                                    xDataValue = Convert.ToInt64(xDataSplittedValue[0]);
                                }

                                // Codes matched by no branch still add a null entry under their
                                // code, so every non-name value occupies a slot.
                                if (xDataProperty.Keys.Contains(xDataType.ToString()))
                                {
                                    xDataProperty[xDataType.ToString()].Add(xDataValue);
                                }
                                else
                                {
                                    xDataProperty[xDataType.ToString()] = new List<object> { xDataValue };
                                }
                            }

                            data.Add(app, xDataProperty);
                        }
                    }
                }

                return data;
            }
        }

        /// <summary>
        /// Remove XData collection from an AutoCAD object.
        /// </summary>
        public Object RemoveXData(string appName)
        {
            using (DocumentContext ctx = new DocumentContext(this.TheObject.Database))
            {
                // Writing a buffer that holds only the application name clears that application's
                // XData in AutoCAD while other applications' data stays; nothing is written when
                // the application has none.
                ResultBuffer rb = this.TheObject.GetXDataForApplication(appName);
                if (rb != null)
                {
                    this.TheObject.UpgradeOpen();
                    TypedValue tv = new TypedValue((int)DxfCode.ExtendedDataRegAppName, appName);
                    this.TheObject.XData = new ResultBuffer(tv);
                    rb.Dispose();
                    this.TheObject.DowngradeOpen();
                }
            }
            return this;
        }

        public override string ToString()
        {
            // An entity on layer 0, for example, prints as Object(Layer = 0).
            return "Object" + "(" + "Layer" + " = " + this.TheObject.Layer + ")";
        }
    }
}
