/*
 * Scans every block of a drawing for Civil 3D catchments, catchment labels, COGO points and
 * intersections, then explodes the visible catchments, labels and COGO points into plain entities
 * before export and erases catchments and labels that cannot be seen. GetDBObjectCol fills the
 * shared collections once, and GetEnitiesType and DoExport both read them. DoExport runs once,
 * locks the document and calls Explode1X, which does every change in one transaction that the
 * helper methods share through m_tr and m_btr. The two draw-order helper classes record how many
 * entries a block's draw order has, then move everything appended after that point above a source
 * object, so the pieces draw where the source did.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Civil.AeccExportToDwgDgn.ViewModel;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.Civil.AeccExportToDwgDgn.Source.ExportEntities
{
    /// <summary>
    /// Handle Prospector items: Catchment and Cogo Point before export
    /// </summary>
    class HandleC3DEntBeforeExport
    {
        /// <summary>
        /// Set by HasParcel and GetDBObjectCol and indexed again in Explode1X, so a scan must have
        /// run before Explode1X.
        /// </summary>
        protected BlockTable m_bt = null;
        protected BlockTableRecord m_btr = null;
        /// <summary>
        /// Shared by the explode helpers, which all append and open objects through the transaction
        /// Explode1X starts.
        /// </summary>
        protected Transaction m_tr = null;
        protected Database m_dbCur = null;
        
        //
        private DBObjectCollection dbocExCatchmentLabel = new DBObjectCollection();
        private DBObjectCollection dbocExCatchment = new DBObjectCollection();
        /// <summary>
        /// Catchments and labels that are invisible or sit on a frozen, off or hidden layer; these
        /// are erased instead of exploded.
        /// </summary>
        private DBObjectCollection dbocTobeDeleted = new DBObjectCollection();
        private DBObjectCollection dbocCogoPoint = new DBObjectCollection();
        /// <summary>
        /// Intersections are only counted, to pick the result of GetEnitiesType; nothing here
        /// explodes them.
        /// </summary>
        private DBObjectCollection dbocIntersection = new DBObjectCollection();
        //
        private bool getDBObjectColDone = false;
        /// <summary>
        /// A second DoExport call returns at once, so objects are not exploded or erased twice.
        /// </summary>
        private bool doExportDone = false;

        /// <summary>
        /// [Constructor]
        /// </summary>
        public HandleC3DEntBeforeExport(Database inputDb)
        {
            m_dbCur = inputDb;
            m_bt = null;
            m_btr = null;
            m_tr = null;
            // The line-type scale is adjusted only when the chosen export target is DGN.
            if (ExportCommand._viewModel.SelectedExportFileType == ViewModel.ViewModelEnum.ExportFileType.ExDgn)
                Utils.HandleLTScale(inputDb);
        }

        // check ObjectId is Catchment
        protected bool IsCatchment(DBObject dbObj)
        {
            // Exact match on the DXF class name, so label classes that share this prefix are not
            // counted as catchments.
            return dbObj.ObjectId.ObjectClass.DxfName == "AECC_CATCHMENT";
        }

        // check ObjectId is CatchmentLabel
        protected bool IsCatchmentLabel(DBObject dbObj)
        {
            // Prefix and suffix test together, so any catchment label class counts, while the
            // plain catchment class fails because it does not end in LABEL.
            return dbObj.ObjectId.ObjectClass.DxfName.StartsWith("AECC_CATCHMENT", StringComparison.Ordinal) &&
                dbObj.ObjectId.ObjectClass.DxfName.EndsWith("LABEL",StringComparison.Ordinal);
        }

        // check ObjectId is CogoPoint
        private bool IsCogoPoint(Entity entity)
        {
            // Prefix match, so any class name that starts with the COGO point name is accepted.
            return entity.ObjectId.ObjectClass.DxfName.StartsWith("AECC_COGO_POINT",StringComparison.Ordinal);
        }

        // check ObjectId is Intersection
        private bool IsIntersection(Entity entity)
        {
            return entity.ObjectId.ObjectClass.DxfName == "AECC_INTERSECTION";
        }

        //check entities has Parcel or not
        private bool IsParcel(Entity entity)
        {
            return entity.ObjectId.ObjectClass.DxfName == "AECC_PARCEL";
        }

        //check entities has Parcel or not
        public bool HasParcel()
        {
            // Looks only at model space and returns on the first parcel found; the using block
            // still disposes the transaction on that early return.
            m_tr = m_dbCur.TransactionManager.StartTransaction();
            Entity ent = null;
            using (m_tr)
            {
                m_bt = (BlockTable)m_tr.GetObject(m_dbCur.BlockTableId, OpenMode.ForRead);
                m_btr = (BlockTableRecord)m_tr.GetObject(m_bt[BlockTableRecord.ModelSpace], OpenMode.ForRead);

                foreach (ObjectId entID in m_btr)
                {
                    ent = (Entity)entID.GetObject(OpenMode.ForRead);
                    if (ent != null)
                    {
                        if (IsParcel(ent))
                            return true;
                    }
                }
            }
            return false;
        }

        // Find all the Catchment, CacthmentLabel and COGO points.
        // [NOTE] As we need multiple passes, we have to keep all the entities in DBObjectCollection
        private void GetDBObjectCol()
        {
            if (getDBObjectColDone)
                return;
            getDBObjectColDone = true;

            m_tr = m_dbCur.TransactionManager.StartTransaction();
            Entity ent = null;
            using (m_tr)
            {
                m_bt = (BlockTable)m_tr.GetObject(m_dbCur.BlockTableId, OpenMode.ForRead);

                // Walks every block table record, meaning model space, layouts and block
                // definitions, not just paper space.
                foreach (ObjectId paperSpaceId in m_bt)
                {
                    m_btr = (BlockTableRecord)m_tr.GetObject(paperSpaceId, OpenMode.ForRead);
                    foreach (ObjectId entId in m_btr)
                    {
                        ent = (Entity)entId.GetObject(OpenMode.ForRead);
                        if (ent != null)
                        {
                            bool isIntersection = IsIntersection(ent);
                            bool isCatchment = IsCatchment(ent);
                            bool isCatchmentLabel = IsCatchmentLabel(ent);

                            // Catchments and labels go to the erase list or the explode lists by
                            // visibility, and never to the COGO list.
                            if (isCatchment | isCatchmentLabel)
                            {
                                LayerTableRecord ltr = (LayerTableRecord)(ent.LayerId.GetObject(OpenMode.ForRead));

                                // An entity counts as hidden if it is invisible itself or if its
                                // layer is frozen, off or hidden.
                                if (!ent.Visible || ltr.IsFrozen || ltr.IsOff || ltr.IsHidden)
                                    dbocTobeDeleted.Add(ent);
                                else
                                {
                                    if (isCatchmentLabel)
                                        dbocExCatchmentLabel.Add(ent);
                                    else
                                        dbocExCatchment.Add(ent);
                                }
                            }
                            else
                            {
                                //need to add to dbocCogoPoint, this will be used to check if export will explode catchment
                                bool isCogoPoint = IsCogoPoint(ent);
                                // The layer is opened for every other entity, because the COGO
                                // point test below needs its state.
                                LayerTableRecord ltr = (LayerTableRecord)(ent.LayerId.GetObject(OpenMode.ForRead));

                                if (isCogoPoint && ent.Visible && !ltr.IsFrozen && !ltr.IsOff && !ltr.IsHidden)
                                    dbocCogoPoint.Add(ent);
                            }
                        
                            // Checked on its own after the branches above, so an intersection is
                            // recorded whatever they decided.
                            if (isIntersection)
                            {
                                dbocIntersection.Add(ent);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// [Enum] GetEnitiesType's Returned type
        /// </summary>
        public enum C3DEntitiesType
        {
            /// <summary>No Such Entity</summary>
            NoSuchEntity = 0,

            /// <summary>Has Catchment, CogoPoint ...</summary>
            HasCatchmentAndCogoPoint = 1,

            /// <summary>Has Intersection</summary>
            HasIntersection = 2
        }

        /// <summary>
        /// API for entities checking
        /// </summary>
        public C3DEntitiesType GetEnitiesType()
        {
            GetDBObjectCol();

            // Intersections take priority: a drawing with one intersection and five COGO points
            // returns HasIntersection.
            if (dbocIntersection.Count > 0)
            {
                return C3DEntitiesType.HasIntersection;
            }
            else if (dbocExCatchmentLabel.Count > 0 || dbocExCatchment.Count > 0 || dbocTobeDeleted.Count > 0 || dbocCogoPoint.Count > 0)
            {
                // Hidden catchments count here too, because they still need to be erased.
                return C3DEntitiesType.HasCatchmentAndCogoPoint;
            }
            // Reached only when all five collections are empty.
            return C3DEntitiesType.NoSuchEntity;
        }

        /// <summary>
        /// API for export
        /// </summary>
        public void DoExport()
        {
            if (doExportDone)
                return;
            doExportDone = true;

            // Find Catchment, Catchment Label and COGO points.
            GetDBObjectCol();

            // send log massage
            Autodesk.Civil.Internal.AdpWaypoint wayPoint = new("CIV3D.ExportC3DDrawingOldExportC3DEntities");
            // Telemetry records only visible catchments and labels; hidden ones in the erase list
            // do not set this attribute.
            wayPoint.addAttribute("Catchment", dbocExCatchmentLabel.Count > 0 || dbocExCatchment.Count > 0);
            wayPoint.addAttribute("CogoPoint", (dbocCogoPoint.Count > 0));
            wayPoint.reached();

            // check if need export
            if (dbocExCatchmentLabel.Count > 0 || dbocExCatchment.Count > 0 || dbocTobeDeleted.Count > 0 || dbocCogoPoint.Count > 0)
            {
                // The document is locked because Explode1X opens blocks and objects for write.
                using (AcApi.CurDoc.LockDocument())
                {
                    Explode1X();
                }
            }
        }

        /// <summary>
        /// export AutoCAD Civil 3D Catchment as 1.X composites
        /// </summary>
        protected void Explode1X()
        {
            // Any exception is logged and swallowed; Commit is the last step, so a failure leaves
            // the transaction uncommitted and its changes roll back when it is disposed.
            try
            {
                //
                // [note] explode work: Need to re-open transaction. Otherwise the exploded entities cannot be found.
                //
                using (m_tr = m_dbCur.TransactionManager.StartTransaction())
                {
                    // Model space is opened for write once and shared by the helpers through m_btr
                    // and m_tr; exploded pieces are appended to the block that owned their source.
                    m_btr = (BlockTableRecord)m_tr.GetObject(m_bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    // Labels are exploded first and their nested block references one more level;
                    // catchments are exploded one level only, and both erase their originals.
                    ExplodeDbObjsLevel1(dbocExCatchmentLabel, true, true);
                    ExplodeDbObjsLevel1(dbocExCatchment, false, true);
                    ExplodeCogoPoints(dbocCogoPoint);

                    // Objects are reopened by ObjectId because the scan's transaction has ended;
                    // the last argument lets them open even on a locked layer.
                    foreach (DBObject dbObj in dbocTobeDeleted)
                    {
                        Entity ent = (Entity)dbObj.ObjectId.GetObject(OpenMode.ForWrite, false, true);
                        if (ent != null)
                        {
                            ent.Erase();
                        }
                    }

                    // Nothing is kept unless every explode and erase above succeeds.
                    m_tr.Commit();
                }
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("Explode1X", ex);
            }
        }

        /// <summary>
        /// Utility for Build a list of continuous ObjectIds
        /// </summary>
        private void BuildContinuousObjIdsList(DBObjectCollection dbObjs, ref List<ObjectIdCollection> objIdsList)
        {
            // get all object ids by draw order
            DrawOrderTable drawOrderTable = (DrawOrderTable)m_btr.DrawOrderTableId.GetObject(OpenMode.ForRead);
            // Draw order of m_btr, which Explode1X set to model space, so positions are measured
            // within model space.
            ObjectIdCollection fullObbjIds = drawOrderTable.GetFullDrawOrder((byte)0);

            // Starts far below zero so the first object can never join a previous group. Example:
            // positions 4, 5, 6, 9 in collection order give groups [4, 5, 6] and [9].
            int prevPos = -100;
            ObjectIdCollection subObjIdCollection = null;
            foreach (DBObject dbObj in dbObjs)
            {
                ObjectId objId = dbObj.ObjectId;
                int pos = fullObbjIds.IndexOf(objId);
                // Objects are taken in collection order, so a group only grows while each one
                // directly follows the previous one in draw order.
                if (prevPos + 1 == pos)
                    subObjIdCollection.Add(objId);
                else
                {
                    subObjIdCollection = new ObjectIdCollection();
                    subObjIdCollection.Add(objId);
                    objIdsList.Add(subObjIdCollection);
                }
                prevPos = pos;
            }
        }

        /// <summary>
        /// Each object is exploded on its own, with its own draw-order snapshot, so its pieces are
        /// moved above that object alone.
        /// </summary>
        private void ExplodeDbObjsLevel1(DBObjectCollection dbObjs, bool explodeBlockRef, bool eraseOldEntity)
        {
            foreach (DBObject dbObj in dbObjs)
            {
                ObjectId ownerId = ObjectId.Null;
                // ownerId comes back from the explode call and names the block that held the
                // source.
                DBObjectCollection dbObjCol = Utils.ExplodeEntityAtCurDB(dbObj.ObjectId, ref ownerId, false);

                // The pieces go to the block that owned the source (model space, a layout or a
                // block definition). Created before anything is appended there, so it captures
                // that block's draw-order count against which added entities are measured.
                BlockTableRecord ownerBtr = (BlockTableRecord)m_tr.GetObject(ownerId, OpenMode.ForWrite);
                AeccDrawOrderInfo aeccDrawOrderInfo = new AeccDrawOrderInfo(ownerBtr);
                aeccDrawOrderInfo.SetBaseObjId(dbObj.ObjectId);

                // Each piece must be appended and registered with the transaction before it can be
                // exploded further or moved in draw order.
                for (int i = 0; i < dbObjCol.Count; i++)
                {
                    Entity ent = (Entity)dbObjCol[i];

                    ownerBtr.AppendEntity(ent);
                    m_tr.AddNewlyCreatedDBObject(ent, true);

                    // Only when asked, a block reference among the pieces is exploded one more
                    // level into the same owner block.
                    if (explodeBlockRef)
                    {
                        if (ent is BlockReference)
                        {
                            BlockReference blkRef = (BlockReference)ent;
                            blkRef.UpgradeOpen();
                            ExBlockReference.ExplodeBlockReferenceLevel1(m_tr, ownerBtr, blkRef);
                        }
                    }
                }
                // Runs before the source is erased, while it can still serve as the anchor for
                // MoveAbove.
                aeccDrawOrderInfo.MoveAddedEntAboveBaseObj();

                if (eraseOldEntity)
                {
                    // The object came from a closed read-only transaction, so it is opened
                    // again for write in this transaction before it is erased.
                    m_tr.GetObject(dbObj.ObjectId, OpenMode.ForWrite, false, true).Erase();
                }
            }
        }

        private void ExplodeCogoPoints(DBObjectCollection dbObjs)
        {
            List<ObjectIdCollection> objIdsList = new List<ObjectIdCollection>();
            // The point list is split into runs that sit next to each other in draw order, and
            // each run is handled as one group.
            BuildContinuousObjIdsList(dbObjs, ref objIdsList);
            foreach (ObjectIdCollection continuousIds in objIdsList)
            {
                ExplodeCogoPoints_continuousIds(continuousIds);
            }
        }

        // Scenario: User renders multiple CogoPoints already
        private void ExplodeCogoPoints_continuousIds(ObjectIdCollection dbObjIds)
        {
            // An empty or null group does nothing, so dbObjIds[0] below is safe to read.
            if (dbObjIds == null || dbObjIds.Count == 0)
                return;

            // The points of a group sit next to each other in one block (model space, a layout or
            // a block definition), and their pieces go to that block.
            BlockTableRecord ownerBtr = (BlockTableRecord)m_tr.GetObject(((Entity)m_tr.GetObject(dbObjIds[0], OpenMode.ForRead)).BlockId, OpenMode.ForWrite);
            AeccDrawOrderInfo_continuous aeccDrawOrderInfo = new(ownerBtr);
            // The last point of the run is the anchor, so the pieces of every point in the group
            // go above the whole run.
            aeccDrawOrderInfo.SetLastBaseObjId(dbObjIds[dbObjIds.Count - 1]);

            foreach (ObjectId dbObjId in dbObjIds)
            {
                ObjectId ownerId = ObjectId.Null;
                DBObjectCollection dbObjCol = Utils.ExplodeEntityAtCurDB(dbObjId, ref ownerId, false);

                for (int i = 0; i < dbObjCol.Count; i++)
                {
                    Entity ent = (Entity)dbObjCol[i];

                    ownerBtr.AppendEntity(ent);
                    m_tr.AddNewlyCreatedDBObject(ent, true);

                    // Opened for write because the block reference explode step below changes it.
                    ent.UpgradeOpen();

                    // Explode the block reference
                    DBObjectCollection subDbObjCol = ExBlockReference.ExplodePointBlockReferenceLevel1(m_tr, ownerBtr, ent as BlockReference);

                    // iterate the exploded block contents...
                    for (int j = 0; j < subDbObjCol.Count; j++)
                    {
                        Entity ent2 = (Entity)subDbObjCol[j];

                        // The first piece of a point's block is treated as its marker; the other
                        // pieces are handled in the else branch.
                        if (j == 0)
                        {
                            //
                            // 1st exploded entity from block reference for cogo point
                            //
                            if (ent2 is BlockReference)
                            {
                                BlockReference br = (BlockReference)ent2;

                                // Check if exploded entities are still inside this block
                                ObjectId id = br.BlockTableRecord;
                                BlockTableRecord btr = (BlockTableRecord)id.GetObject(OpenMode.ForRead); ;

                                bool hasObjId = false;
                                // The marker's block definition counts as empty when it holds no
                                // valid entity.
                                foreach (ObjectId objID in btr)
                                {
                                    if (objID.IsValid)
                                    {
                                        hasObjId = true;
                                        break;
                                    }
                                }

                                // An empty marker would leave nothing at the point's location, so
                                // a DBPoint at the reference's position takes its place and the
                                // empty reference is erased.
                                if (hasObjId == false)
                                {
                                    DBPoint point = new DBPoint(br.Position);
                                    ownerBtr.AppendEntity(point);
                                    m_tr.AddNewlyCreatedDBObject(point, true);

                                    br.UpgradeOpen();
                                    br.Erase();
                                }
                            }
                        }
                        else
                        {
                            //
                            // Other exploded entities from block reference
                            //
                            if (ent2 is BlockReference)
                            {
                                BlockReference blkRef = (BlockReference)ent2;
                                blkRef.UpgradeOpen();
                                ExBlockReference.ExplodeBlockReferenceLevel1(m_tr, ownerBtr, blkRef);
                            }
                        }
                    }
                }
            }

            //
            // Put explode lines before cogo point
            //
            aeccDrawOrderInfo.MoveAddedEntAboveBaseObj();
        }
    }

    /// <summary>
    /// Check class AeccDrawOrderInfo
    /// </summary>
    class AeccDrawOrderInfo_continuous
    {
        private ObjectId m_baseObjId;

        private DrawOrderTable m_drawOrderTable;

        /// <summary>
        /// Size of the draw order when the helper was made; entities appended later come at its
        /// end, so indexes from here on are the new ones.
        /// </summary>
        private int m_iOldEntCount = 0;

        public AeccDrawOrderInfo_continuous(BlockTableRecord btr)
        {
            m_drawOrderTable = (DrawOrderTable)btr.DrawOrderTableId.GetObject(OpenMode.ForRead);
            // Must be taken before any piece is appended to the block, or the new pieces would
            // count as old.
            m_iOldEntCount = m_drawOrderTable.GetFullDrawOrder((byte)0).Count;
        }

        public void SetLastBaseObjId(ObjectId baseObjId)
        {
            m_baseObjId = baseObjId;
        }

        /// <summary>
        /// Example: 120 entries at creation and 127 now moves the ids at 120 to 126 above the
        /// anchor, then stores 127, so a second call moves nothing unless more were appended.
        /// </summary>
        public void MoveAddedEntAboveBaseObj()
        {
            ObjectIdCollection fullObbjIds = m_drawOrderTable.GetFullDrawOrder((byte)0);
            int newEntCount = fullObbjIds.Count;
            if (newEntCount > m_iOldEntCount)
            {
                ObjectIdCollection newEntObjIds = new ObjectIdCollection();
                for (int i = m_iOldEntCount; i < newEntCount; i++)
                {
                    newEntObjIds.Add(fullObbjIds[i]);
                }
                m_iOldEntCount = newEntCount;

                // The table was opened for read in the constructor and is upgraded only when there
                // is something to move.
                m_drawOrderTable.UpgradeOpen();
                m_drawOrderTable.MoveAbove(newEntObjIds, m_baseObjId);
            }
        }
    }
    /// <summary>
    /// Class AeccDrawOrderInfo for Draw Order
    /// </summary>
    class AeccDrawOrderInfo
    {
        private ObjectId m_baseObjId;

        private DrawOrderTable m_drawOrderTable;

        private int m_iOldEntCount = 0;

        /// <summary>
        /// Same snapshot logic as the group helper, used with one source object as the anchor for
        /// each instance.
        /// </summary>
        public AeccDrawOrderInfo(BlockTableRecord btr)
        {
            m_drawOrderTable = (DrawOrderTable)btr.DrawOrderTableId.GetObject(OpenMode.ForRead);
            m_iOldEntCount = m_drawOrderTable.GetFullDrawOrder((byte)0).Count;
        }

        public void SetBaseObjId(ObjectId baseObjId)
        {
            m_baseObjId = baseObjId;
        }

        /// <summary>
        /// Moves the entities appended since creation above the single base object; with nothing
        /// appended it does not open the table for write.
        /// </summary>
        public void MoveAddedEntAboveBaseObj()
        {
            ObjectIdCollection fullObbjIds = m_drawOrderTable.GetFullDrawOrder((byte)0);
            int newEntCount = fullObbjIds.Count;
            if (newEntCount > m_iOldEntCount)
            {
                ObjectIdCollection newEntObjIds = new ObjectIdCollection();
                for (int i = m_iOldEntCount; i < newEntCount; i++)
                {
                    newEntObjIds.Add(fullObbjIds[i]);
                }
                m_iOldEntCount = newEntCount;

                m_drawOrderTable.UpgradeOpen();
                m_drawOrderTable.MoveAbove(newEntObjIds, m_baseObjId);
            }
        }
    }

}
