/*
 * After export, finds every entity whose class is the COGO point class in all blocks of the
 * drawing and explodes each into plain entities appended to the block that held it. GetDBObjectCol
 * scans once and caches the ids, which HasCogoPoint and ExplodeAndEraseCogoPoints both read. The
 * explode runs under a document lock, in one transaction, with a services export flag set for its
 * duration.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.AeccExportToDwgDgn.Source.ExportEntities
{
    /// <summary>
    /// Handle Prospector items: Cogo Point
    /// </summary>
    class HandleCogoEntAfterExport
    {
        protected Database m_dbCur = null;
        protected Transaction m_tr = null;
        //
        private ObjectIdCollection dbocCogoPoint = new ObjectIdCollection();
        //
        private bool getDBObjectColDone = false;
        //

        /// <summary>
        /// [Constructor]
        /// </summary>
        public HandleCogoEntAfterExport(Database inputDb)
        {
            m_dbCur = inputDb;
            m_tr = null;
        }

        // check ObjectId is CogoPoint
        private bool IsCogoPoint(ObjectId objId)
        {
            // Null or invalid ids return false before ObjectClass is read.
            if (objId == ObjectId.Null || !objId.IsValid)
                return false;
            // Exact class-name match, so classes whose names only start with this name are not
            // collected.
            return objId.ObjectClass.DxfName == "AECC_COGO_POINT";
        }

        // Find all the COGO points
        private void GetDBObjectCol()
        {
            if (getDBObjectColDone)
                return;
            getDBObjectColDone = true;

            using (m_tr = m_dbCur.TransactionManager.StartTransaction())
            {
                bool IsCogoPointLogged = false;
                BlockTable bt = (BlockTable)m_tr.GetObject(m_dbCur.BlockTableId, OpenMode.ForRead);
                foreach (ObjectId btrId in bt)
                {
                    BlockTableRecord btr = (BlockTableRecord)m_tr.GetObject(btrId, OpenMode.ForRead);

                    foreach (ObjectId entId in btr)
                    {
                        // Set on the first entity seen, so one debug line is written per scan,
                        // naming the first block that holds any entity.
                        if (!IsCogoPointLogged)
                        {
                            IsCogoPointLogged = true;
                            Utils.WriteDebugLog(string.Format("BlockTableRecord={0} has cogo points.", btr.Name), 3);
                        }
                        if (IsCogoPoint(entId))
                            dbocCogoPoint.Add(entId);
                    }
                }
            }
        }

        /// <summary>
        /// API for Cogo point exploding  and erasing
        /// </summary>
        /// <return>
        /// true: need rendering
        /// </return>
        public bool ExplodeAndEraseCogoPoints()
        {
            // Find COGO points.
            GetDBObjectCol();

            // The lock and the transaction are skipped entirely when there are no COGO points.
            if (dbocCogoPoint.Count > 0)
            {
                using (AcApi.CurDoc.LockDocument())
                {
                    ExplodeAndEraseCogoPointsImp();
                    // Returning inside the using block still releases the document lock.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// API for returning if has Cogo Points
        /// </summary>
        public bool HasCogoPoint()
        {
            GetDBObjectCol();
            return dbocCogoPoint.Count > 0;
        }

        /// <summary>
        /// Main function to explode and erase Cogo points
        /// </summary>
        protected void ExplodeAndEraseCogoPointsImp()
        {
            try
            {
                // The flag is reset in finally, so it is cleared even when the explode throws.
                Utils.SetAeccBaseServicesExportToDwgDgnFlag(true);
                
                // start explode
                using (m_tr = m_dbCur.TransactionManager.StartTransaction())
                {
                    ExplodeAndEraseCogoPointArray(dbocCogoPoint, m_tr);
                    // An exception before this point is logged and swallowed, and the uncommitted
                    // transaction rolls back on dispose.
                    m_tr.Commit();
                }
            }
            catch (Exception ex)
            {
                Utils.WriteExceptionLog("ExplodeAndEraseCogoPointsImp", ex);
            }
            finally
            {
                Utils.SetAeccBaseServicesExportToDwgDgnFlag(false);
            }
        }

        /// <summary>
        /// Static, so the transaction to use is passed in rather than read from m_tr.
        /// </summary>
        private static  void ExplodeAndEraseCogoPointArray(ObjectIdCollection dbObjIds, Transaction transaction)
        {
            if (dbObjIds == null || dbObjIds.Count == 0)
                return;

            foreach (ObjectId entId in dbObjIds)
            {
                ObjectId ownerId = ObjectId.Null;
                DBObjectCollection dbObjCol = Utils.ExplodeEntityAtCurDB(entId, ref ownerId, true);

                // The owner returned by the explode call is opened for write once per point, and
                // every piece of that point is appended to it.
                BlockTableRecord btr = (BlockTableRecord)transaction.GetObject(ownerId, OpenMode.ForWrite);

                for (int i = 0; i < dbObjCol.Count; i++)
                {
                    Entity ent = (Entity)dbObjCol[i];
                    btr.AppendEntity(ent);
                    transaction.AddNewlyCreatedDBObject(ent, true);
                }
            }
        }
    }
}
