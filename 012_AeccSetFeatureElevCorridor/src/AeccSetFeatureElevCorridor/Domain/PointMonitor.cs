/*
 * Tracks the cursor in the active AutoCAD editor during point input and records where the user is
 * pointing in the shared pickInfo. Constructing a monitor turns forced pick on and subscribes to
 * the editor's PointMonitor event; Dispose undoes both, so the monitor should wrap the prompt in a
 * using block. On every cursor move the handler stores the raw point, and, only when object snap
 * fired, the snap point, snap mask and picked entity paths. It also opens each corridor under the
 * cursor once per monitor and writes a command-line message naming it if it is out of date.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using AeccFeatureElevCorridorAndGrading.SetFeatureElevCorridor.Properties;
using System;
using System.Collections.Generic;

namespace AeccSetFeatureElevCorridor.Domain
{
    public class PointMonitor : IDisposable
    {
        public class PickInfo
        {
            public Point3d pointPick = Point3d.Origin;
            public Point3d pointOsnap = Point3d.Origin;
            public FullSubentityPath[] fullSubentityPaths = null;
            public ObjectSnapMasks objectSnapMasks;

            /// <summary>
            /// Returns true when any object id in any recorded path belongs to the Corridor class;
            /// it returns false when no paths were recorded, which happens whenever the last point
            /// was not object-snapped.
            /// </summary>
            public bool IsCorridorInPickObjects()
            {
                if (fullSubentityPaths == null)
                    return false;

                foreach(var path in fullSubentityPaths)
                {
                    var ids = path.GetObjectIds();

                    foreach (var id in ids)
                    {
                        if (id.ObjectClass == RXObject.GetClass(typeof(Corridor)))
                            return true;
                    }
                }

                return false;
            }
        }

        private Editor m_editor = null;
        public PickInfo pickInfo = new PickInfo();
        /// <summary>
        /// Corridors already checked for out-of-date status; ids are never removed, so each
        /// corridor is reported at most once per monitor.
        /// </summary>
        private HashSet<ObjectId> m_reminderCtrlData = new HashSet<ObjectId>();

        /// <summary>
        /// With no active document the editor stays null, no handler is attached, and pickInfo
        /// keeps its default values.
        /// </summary>
        public PointMonitor()
        {
            var doc = Autodesk.AutoCAD.ApplicationServices
                                .Core.Application.DocumentManager.MdiActiveDocument;
            if (doc != null)
            {
                m_editor = doc.Editor;
                m_editor.TurnForcedPickOn();
                m_editor.PointMonitor += new PointMonitorEventHandler(editorPointMonitor);
            }
        }

        public void Dispose()
        {
            if (m_editor != null)
            {
                m_editor.TurnForcedPickOff();
                // Removing a new delegate instance still detaches the handler, because delegates
                // compare equal by target and method.
                m_editor.PointMonitor -= new PointMonitorEventHandler(editorPointMonitor);
            }
        }

        private void editorPointMonitor(object sender,
                                PointMonitorEventArgs e)
        {
            // Snap fields are cleared on every move so that data from an earlier snapped position
            // never survives a move to an unsnapped one.
            pickInfo.objectSnapMasks = default(ObjectSnapMasks);
            pickInfo.pointOsnap = Point3d.Origin;
            pickInfo.fullSubentityPaths = null;

            FullSubentityPath[] paths = e.Context.GetPickedEntities();
            if (paths != null)
            {
                foreach (var path in paths)
                {
                    var objIds = path.GetObjectIds();
                    foreach(var objId in objIds)
                    {
                        if(objId.ObjectClass == RXObject.GetClass(typeof(Corridor)))
                        {
                            if(!m_reminderCtrlData.Contains(objId))
                            {
                                var doc = Autodesk.AutoCAD.ApplicationServices
                                    .Core.Application.DocumentManager.MdiActiveDocument;

                                // The corridor is read from inside an event handler, so the
                                // document is locked and a short read-only transaction is opened;
                                // the transaction is disposed without a commit.
                                using (doc.LockDocument())
                                {
                                    var db = doc.Database;
                                    {
                                        using (var tr = db.TransactionManager.StartTransaction())
                                        {
                                            var crr = objId.GetObject(OpenMode.ForRead) as Corridor;
                                            if (crr != null)
                                            {
                                                // The id is stored only after the cast succeeds, so
                                                // an object that fails to open as a Corridor is
                                                // checked again on the next move.
                                                m_reminderCtrlData.Add(objId);
                                                if (crr.IsOutOfDate)
                                                {
                                                    m_editor.WriteMessage("\n" + SFECResources.STR_MSG_CORRIDOR_OUT_OF_DATE, crr.Name);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The raw point is always updated, while the snap point, mask and paths are set only
            // when the point is computed and its history carries the ObjectSnapped bit.
            pickInfo.pointPick = e.Context.RawPoint;
            if (e.Context.PointComputed &&
                (e.Context.History & PointHistoryBits.ObjectSnapped) != 0)
            {
                pickInfo.objectSnapMasks = e.Context.ObjectSnapMask;
                pickInfo.pointOsnap = e.Context.ObjectSnappedPoint;
                pickInfo.fullSubentityPaths = e.Context.GetPickedEntities();
            }
        }
    }
}
