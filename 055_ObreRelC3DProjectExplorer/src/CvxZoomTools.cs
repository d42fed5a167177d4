/*
 * Moves the active drawing's view so that a set of objects fits on screen, or makes those objects
 * the current selection. Each entry point locks the document, opens one transaction, passes the
 * ids on and commits. ZoomOrPanToAcadEntitiesByObjectIds turns the ids into corner or location
 * points. ZoomOrPanToPoint3dList reduces those points to one bounding box, and doZoomOrPan maps
 * the box into view coordinates and sets the new view. A scale factor of zero keeps the current
 * view size and only recentres the view; any other factor also resizes it around the box.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;
using Line = Autodesk.AutoCAD.DatabaseServices.Line;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Holds no state, and every call reads the active document afresh, so it acts on whichever
    /// drawing is current at the time of the call.
    /// </summary>
    internal static class CvxZoomTools
    {
        #region Внешние вызовы

        /// <summary>
        /// Collects the section views of every sample line and zooms to all of them together in one
        /// transaction. Ids that are invalid, or that do not open as a SampleLine, are skipped.
        /// Duplicate section view ids are kept, which leaves the bounding box unchanged.
        /// </summary>
        internal static void ZoomOrPanToSectionViewsBySampleLineObjectIds(List<ObjectId> sampleLineIds, double scaleFactor)
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            // The lock is held across both reading the objects and changing the view.
            using (acDoc.LockDocument())
            {
                using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
                {
                    List<ObjectId> sectionViewIds = [];
                    foreach (ObjectId sampleLineId in sampleLineIds)
                    {
                        if (NetApi.IsValidObjectId(sampleLineId))
                        {
                            using (SampleLine sampleLine = acTrans.GetObject(sampleLineId, OpenMode.ForRead) as SampleLine)
                            {
                                if (sampleLine != null)
                                {
                                    using (ObjectIdCollection sectionViewIdCollection = sampleLine.GetSectionViewIds())
                                    {
                                        foreach (ObjectId sectionViewId in sectionViewIdCollection)
                                        {
                                            if (NetApi.IsValidObjectId(sectionViewId))
                                            {
                                                sectionViewIds.Add(sectionViewId);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Zooming runs inside the same transaction so the section views can be opened
                    // for their extents before the commit.
                    ZoomOrPanToAcadEntitiesByObjectIds(acTrans, sectionViewIds, scaleFactor);
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Makes the given objects the editor's pickfirst selection inside a locked document and a
        /// committed transaction.
        /// </summary>
        internal static void SelectObjectsInViewportByObjectIds(List<ObjectId> myObjectIdList)
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
                {
                    SelectAcadEntitiesByObjectIds(acTrans, myObjectIdList);
                    acTrans.Commit();
                }
            }
        }

        #endregion

        #region Зумирование

        /// <summary>
        /// Sets the current view from a world box pMin..pMax, or from a box the size of the current
        /// view around pCenter when pCenter is not the origin. The origin stands for "not given"
        /// for both pCenter and a pMin/pMax pair. Callers in this file always pass the origin as
        /// pCenter.
        /// </summary>
        private static void doZoomOrPan(Transaction ts, Point3d pMin, Point3d pMax, Point3d pCenter, double dFactor)
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            // CVPORT is 1 when paper space itself is active on a layout, and higher when a
            // floating viewport is active.
            int nCurVport = Convert.ToInt32(Application.GetSystemVariable("CVPORT"));

            if (IsModelSpace())
            {
                // Both corners at the origin mean no box was supplied, so the model-space drawing
                // extents are used instead.
                if (pMin.Equals(new Point3d()) && pMax.Equals(new Point3d()))
                {
                    pMin = acCurDb.Extmin;
                    pMax = acCurDb.Extmax;
                }
            }
            else if (nCurVport == 1)
            {
                // Paper space itself is active, so the fallback is the paper-space extents.
                if (pMin.Equals(new Point3d()) && pMax.Equals(new Point3d()))
                {
                    pMin = acCurDb.Pextmin;
                    pMax = acCurDb.Pextmax;
                }
            }
            else
            {
                // A floating viewport shows model space, so the fallback there is the model
                // extents.
                if (pMin.Equals(new Point3d()) && pMax.Equals(new Point3d()))
                {
                    pMin = acCurDb.Extmin;
                    pMax = acCurDb.Extmax;
                }
            }

            using (ViewTableRecord acView = acDoc.Editor.GetCurrentView())
            {
                Extents3d 	ext;
                // These three steps build a matrix that takes view coordinates to world
                // coordinates: it aligns to the view direction, moves to the target, then undoes
                // the twist. It is inverted below so it can map the other way.
                Matrix3d 	matWCS2DCS = Matrix3d.PlaneToWorld(acView.ViewDirection);
                matWCS2DCS = Matrix3d.Displacement(acView.Target - Point3d.Origin) * matWCS2DCS;
                matWCS2DCS = Matrix3d.Rotation(-acView.ViewTwist, acView.ViewDirection, acView.Target) * matWCS2DCS;

                if (pCenter.DistanceTo(Point3d.Origin) != 0)
                {
                    pMin = new Point3d(pCenter.X - acView.Width / 2, pCenter.Y - acView.Height / 2, 0);
                    pMax = new Point3d((acView.Width / 2) + pCenter.X, (acView.Height / 2) + pCenter.Y, 0);
                }

                // A temporary Line's Bounds gives a box ordered per axis, whichever corner was
                // passed first.
                using (Line acLine = new Line(pMin, pMax))
                {
                    ext = new Extents3d(acLine.Bounds.Value.MinPoint, acLine.Bounds.Value.MaxPoint);
                }

                double viewRatio = acView.Width / acView.Height; // calculate using the view

                matWCS2DCS = matWCS2DCS.Inverse();
                // With the box in view coordinates, its width and height below are measured in the
                // screen plane.
                ext.TransformBy(matWCS2DCS);

                double width;
                double height;
                Point2d newCenter;

                // Centre mode keeps the current view size. Extents mode sizes the view from the
                // transformed box and centres it on the middle of that box.
                if (pCenter.DistanceTo(Point3d.Origin) != 0)
                {
                    width = acView.Width;
                    height = acView.Height;
                    if (dFactor == 0)
                    {
                        // Only with a factor of zero is the world centre moved into view
                        // coordinates; otherwise it is used as given.
                        pCenter = pCenter.TransformBy(matWCS2DCS);
                    }
                    newCenter = new Point2d(pCenter.X, pCenter.Y);
                }
                else
                {
                    width = ext.MaxPoint.X - ext.MinPoint.X;
                    height = ext.MaxPoint.Y - ext.MinPoint.Y;
                    newCenter = new Point2d(((ext.MaxPoint.X + ext.MinPoint.X) * 0.5), ((ext.MaxPoint.Y + ext.MinPoint.Y) * 0.5));
                }
                // Check if Width or height don't fit in the current view
                if (width > (height * viewRatio))
                {
                    // The box is wider than the view's shape, so its height grows to keep the
                    // ratio. For example, a 200 by 100 view (ratio 2) and a 300 by 100 box give a
                    // height of 150.
                    height = width / viewRatio;
                }
                // add an extra Factor to make sure that zoom contains all geometry.
                if (dFactor != 0)
                {
                    // Continuing the example, a factor of 1.1 sets the view to 330 by 165. With a
                    // factor of zero the size is left alone and only the centre moves, which is
                    // the pan case.
                    acView.Height = height * dFactor;
                    acView.Width = width * dFactor;
                }
                acView.CenterPoint = newCenter;
                acDoc.Editor.SetCurrentView(acView);
            }
        }

        /// <summary>
        /// Zooms to the bounding box of the points. An empty list does nothing, and any point with
        /// a NaN X or Y cancels the whole zoom.
        /// </summary>
        internal static void ZoomOrPanToPoint3dList(Transaction ts, List<Point3d> myPoint3dList, double scaleFactor)
        {
            if (myPoint3dList.Count == 0)
            {
                return;
            }

            foreach (Point3d myPoint3d in myPoint3dList)
            {
                if (double.IsNaN(myPoint3d.X) || double.IsNaN(myPoint3d.Y))
                {
                    return;
                }
            }

            // A single point has no area, so a 10 by 10 box is built around it. For example, (100,
            // 200, NaN) becomes (95, 195, 0) to (105, 205, 0).
            if (myPoint3dList.Count == 1)
            {
                Point3d myPoint3d = myPoint3dList[0];
                Vector3d myVector = new Vector3d(5, 5, 0);
                Point3d min;
                Point3d max;

                if (!double.IsNaN(myPoint3d.Z))
                {
                    min = myPoint3dList[0].TransformBy(Matrix3d.Displacement(-myVector));
                    max = myPoint3dList[0].TransformBy(Matrix3d.Displacement(myVector));
                }
                else
                {
                    min = new Point3d(myPoint3d.X, myPoint3d.Y, 0).TransformBy(Matrix3d.Displacement(-myVector));
                    max = new Point3d(myPoint3d.X, myPoint3d.Y, 0).TransformBy(Matrix3d.Displacement(myVector));
                }

                doZoomOrPan(ts, min, max, new Point3d(), scaleFactor);
            }
            else if (myPoint3dList.Count > 1)
            {
                double minX = 0;
                double minY = 0;
                double minZ = 0;
                double maxX = 0;
                double maxY = 0;
                double maxZ = 0;

                // The counter marks the first point, which seeds both the minimum and the maximum;
                // later points only widen them.
                int loopCounter = -1;

                foreach (Point3d myPoint3d in myPoint3dList)
                {
                    loopCounter++;
                    if (loopCounter == 0)
                    {
                        minX = myPoint3d.X;
                        minY = myPoint3d.Y;
                        // If the first point's Z is NaN, minZ and maxZ stay 0, and later real Z
                        // values are compared against 0.
                        if (!double.IsNaN(myPoint3d.Z))
                        {
                            minZ = myPoint3d.Z;
                        }

                        maxX = myPoint3d.X;
                        maxY = myPoint3d.Y;
                        if (!double.IsNaN(myPoint3d.Z))
                        {
                            maxZ = myPoint3d.Z;
                        }
                    }
                    else
                    {
                        if (myPoint3d.X < minX)
                        {
                            minX = myPoint3d.X;
                        }
                        if (myPoint3d.Y < minY)
                        {
                            minY = myPoint3d.Y;
                        }
                        if (myPoint3d.Z < minZ && !double.IsNaN(myPoint3d.Z))
                        {
                            minZ = myPoint3d.Z;
                        }

                        if (myPoint3d.X > maxX)
                        {
                            maxX = myPoint3d.X;
                        }
                        if (myPoint3d.Y > maxY)
                        {
                            maxY = myPoint3d.Y;
                        }
                        if (myPoint3d.Z > maxZ && !double.IsNaN(myPoint3d.Z))
                        {
                            maxZ = myPoint3d.Z;
                        }
                    }
                }

                Point3d min = new Point3d(minX, minY, minZ);
                Point3d max = new Point3d(maxX, maxY, maxZ);

                // If every point lies at the origin, min and max both equal the origin, so
                // doZoomOrPan falls back to the drawing extents.
                doZoomOrPan(ts, min, max, new Point3d(), scaleFactor);
            }
        }

        internal static void ZoomOrPanToObjectsInViewportByObjectIds(List<ObjectId> myObjectIdList, double scaleFactor)
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
                {
                    ZoomOrPanToAcadEntitiesByObjectIds(acTrans, myObjectIdList, scaleFactor);
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Gathers points for each id according to its object class, then zooms to them within the
        /// caller's transaction. Any exception while reading objects or setting the view is caught,
        /// and the call ends without a message.
        /// </summary>
        internal static void ZoomOrPanToAcadEntitiesByObjectIds(Transaction ts, List<ObjectId> entityIds, double scaleFactor)
        {
            List<Point3d> point3ds = [];
            try
            {
                foreach (ObjectId entityId in entityIds)
                {
                    if (entityId.ObjectClass == RXObject.GetClass(typeof(Profile)))
                    {
                        // A profile is framed by the extents of the alignment id that NetApi
                        // returns for it.
                        ObjectId alignmentId = NetApi.GetAlignmentIdByAlignmentorProfileId(ts, entityId);
                        GetEntityExtents(ts, alignmentId, ref point3ds);
                    }
                    else if (entityId.ObjectClass == RXObject.GetClass(typeof(BlockTableRecord)))
                    {
                        // A block definition is framed by the extents of each reference that
                        // NetApi returns for it.
                        List<ObjectId> myBlockReferenceObjectIdList = NetApi.GetBlockReferenceObjectIdsByBlockTableRecord(ts, entityId);
                        foreach (ObjectId myBlockReferenceObjectId in myBlockReferenceObjectIdList)
                        {
                            GetEntityExtents(ts, myBlockReferenceObjectId, ref point3ds);
                        }
                    }
                    else if (entityId.ObjectClass == RXObject.GetClass(typeof(PointGroup)))
                    {
                        List<ObjectId> cogoPointIds = NetApi.GetPointIdsByPointGroupId(ts, entityId);
                        foreach (ObjectId cogoPointId in cogoPointIds)
                        {
                            // Cogo points add only their location, one point each, and are opened
                            // through the database's top transaction.
                            using (CogoPoint cogoPoint = cogoPointId.GetObject(OpenMode.ForRead) as CogoPoint)
                            {
                                if (cogoPoint != null)
                                {
                                    point3ds.Add(cogoPoint.Location);
                                }
                            }
                        }
                    }
                    else if (entityId.ObjectClass != RXObject.GetClass(typeof(Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition)))
                    {
                        // Property set definitions are passed over; every other class adds its
                        // geometric extents.
                        GetEntityExtents(ts, entityId, ref point3ds);
                    }
                }
                ZoomOrPanToPoint3dList(ts, point3ds, scaleFactor);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Appends the two corners of the entity's geometric extents to the caller's list. Ids that
        /// do not open as an Entity add nothing.
        /// </summary>
        private static void GetEntityExtents(Transaction ts, ObjectId entityId, ref List<Point3d> point3ds)
        {
            Entity entity = ts.GetObject(entityId, OpenMode.ForRead) as Entity;
            if (entity == null)
            {
                return;
            }
            point3ds.Add(entity.GeometricExtents.MinPoint);
            point3ds.Add(entity.GeometricExtents.MaxPoint);
        }

        internal static void SelectAcadEntitiesByObjectIds(Transaction ts, List<ObjectId> inputIds)
        {
            // The set is built from the ids NetApi returns for inputIds, not from inputIds
            // directly.
            SelectionSet selectionSet = SelectionSet.FromObjectIds([.. NetApi.GetSelectionSetByBaseObjectType(ts, inputIds, false)]);
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            try
            {
                // Setting the implied selection makes these objects the pickfirst set, and
                // UpdateScreen redraws the screen; any failure is ignored.
                editor.SetImpliedSelection(selectionSet);
                editor.UpdateScreen();
            }
            catch
            {

            }
        }

        internal static bool IsModelSpace()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;

            // TileMode is true when the Model tab is current and false on a layout tab.
            if (doc.Database.TileMode)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
