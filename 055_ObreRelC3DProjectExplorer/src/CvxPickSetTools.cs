/*
 * Reads the editor's implied (pick-first) selection of the active document and turns it into a
 * list of object handle strings that all share one Civil 3D object category. One entry point
 * groups whole base objects by the type reported by NetApi. The other groups sub-objects such as
 * COGO points, pipes, structures, pressure parts, sample lines and block references under a single
 * owning object. In both, the first supported object in the selection fixes the type, and every
 * other selected object is kept only if it matches that choice. With no active document or no
 * usable selection, both return their empty or null defaults.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using System.Collections.Generic;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static class CvxPickSetTools
    {
        /// <summary>
        /// Returns the handles of every selected object whose base type equals the type of the
        /// first selected object that NetApi recognises. The out parameter reports that type, or
        /// None when nothing qualifies. The returned list is always a new list, so callers get an
        /// empty list rather than null on every early exit.
        /// </summary>
        internal static List<string> GetSupportedBaseObjectsFromPickSet(out CvxBaseObjectType baseObjectType)
        {
            List<string> supportedBaseObjectHandles = new();

            baseObjectType = CvxBaseObjectType.None;

            if (Application.DocumentManager.MdiActiveDocument == null)
                return supportedBaseObjectHandles;

            // SelectImplied reads the objects the user selected before the command ran. An Error
            // status, or a null selection set below, ends the call with the empty list and a None
            // type.
            PromptSelectionResult selResult = Application.DocumentManager.MdiActiveDocument.Editor.SelectImplied();
            if (selResult.Status == PromptStatus.Error)
                return supportedBaseObjectHandles;

            SelectionSet sSet = selResult.Value;
            if (sSet == null)
                return supportedBaseObjectHandles;

            // Determine base object type from the first supported selected object
            foreach (SelectedObject selObj in sSet)
            {
                CvxBaseObjectType cvxBaseObjectType = NetApi.GetBaseObjectTypeByObjectId(selObj.ObjectId);
                // Only the first object with a known base type is used, because the loop breaks
                // there. The objects are visited in selection-set order.
                if (cvxBaseObjectType != CvxBaseObjectType.None)
                {
                    baseObjectType = cvxBaseObjectType;
                    break;
                }
            }

            if (baseObjectType == CvxBaseObjectType.None)
                return supportedBaseObjectHandles;

            // In this second pass, selected objects whose type differs from the chosen one are
            // skipped. For example, if the selection holds a type A object, then a type B object,
            // then another type A object, the chosen type is A and only the two A handles are
            // returned.
            foreach (SelectedObject selObj in sSet)
            {
                if (NetApi.GetBaseObjectTypeByObjectId(selObj.ObjectId) == baseObjectType)
                    supportedBaseObjectHandles.Add(selObj.ObjectId.Handle.ToString());
            }

            return supportedBaseObjectHandles;
        }

        /// <summary>
        /// Finds the owner of the first recognised sub-object in the implied selection and returns
        /// its ObjectId. The three ref parameters report the sub type, the owner's base type and
        /// the handles of the selected sub-objects that share both that sub type and that owner.
        /// ObjectId.Null is returned whenever no owner can be resolved.
        /// </summary>
        internal static ObjectId GetSupportedSubObjectsFromPickSet(
            ref CvxBaseObjectType baseObjectType,
            ref CvxSubObjectType subObjectType,
            ref List<string> subObjectHandles)
        {
            // All three outputs are reset before any early return, so whatever the caller passed
            // in is never carried through. After a failed call they read None, None and an empty
            // list.
            baseObjectType = CvxBaseObjectType.None;
            subObjectType = CvxSubObjectType.None;
            subObjectHandles = new List<string>();

            if (Application.DocumentManager.MdiActiveDocument == null)
                return ObjectId.Null;

            PromptSelectionResult selResult = Application.DocumentManager.MdiActiveDocument.Editor.SelectImplied();
            if (selResult.Status == PromptStatus.Error)
                return ObjectId.Null;

            SelectionSet sSet = selResult.Value;
            if (sSet == null)
                return ObjectId.Null;

            // Determine sub object type from the first supported selected object
            ObjectId exclusiveSubObjectId = ObjectId.Null;
            foreach (SelectedObject selObj in sSet)
            {
                CvxSubObjectType cvxSubObjectType = GetSubObjectTypeBySubObjectId(selObj.ObjectId);
                // The first selected object with a supported sub type fixes subObjectType and
                // becomes the reference object whose owner defines the group.
                if (cvxSubObjectType != CvxSubObjectType.None)
                {
                    subObjectType = cvxSubObjectType;
                    exclusiveSubObjectId = selObj.ObjectId;
                    break;
                }
            }

            if (subObjectType == CvxSubObjectType.None || NetApi.IsValidObjectId(exclusiveSubObjectId) == false)
                return ObjectId.Null;

            // Maps the sub type to the kind of object that owns it. Pipes and structures belong to
            // a pipe network. Pressure pipes, fittings and appurtenances belong to a pressure
            // network. COGO points go to a point group, sample lines to a sample line group, and
            // block references to a block table record. Any sub type without a mapping leaves the
            // base type at None, which ends the call below.
            switch (subObjectType)
            {
                case CvxSubObjectType.CogoPoint:
                    baseObjectType = CvxBaseObjectType.PointGroup;
                    break;
                case CvxSubObjectType.Structure:
                case CvxSubObjectType.Pipe:
                    baseObjectType = CvxBaseObjectType.PipeNetwork;
                    break;
                case CvxSubObjectType.PressurePipe:
                case CvxSubObjectType.Fitting:
                case CvxSubObjectType.Appurtenance:
                    baseObjectType = CvxBaseObjectType.PressureNetwork;
                    break;
                case CvxSubObjectType.SampleLine:
                    baseObjectType = CvxBaseObjectType.SampleLineGroup;
                    break;
                case CvxSubObjectType.BlockReference:
                    baseObjectType = CvxBaseObjectType.BlockTableRecord;
                    break;
            }

            if (baseObjectType == CvxBaseObjectType.None)
                return ObjectId.Null;

            ObjectId returnBaseObjectId = ObjectId.Null;

            // One transaction serves both the reference lookup and the owner lookup for every
            // selected object. Objects are only opened for read.
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // If the reference object has no valid owner, nothing is collected and the call
                // returns ObjectId.Null, even when later objects do have owners.
                returnBaseObjectId = getBaseObjectIdFromSubObjectId(ts, exclusiveSubObjectId, subObjectType);
                if (NetApi.IsValidObjectId(returnBaseObjectId) == false)
                    return ObjectId.Null;

                // Keeps an object only when it has the same sub type and resolves to the same
                // owner. For example, if the first object is a pipe in network N1 and the
                // selection also has a second N1 pipe, a pipe in N2 and a structure in N1, the
                // returned handles are the two N1 pipes. The structure is dropped despite sharing
                // the network.
                foreach (SelectedObject selObj in sSet)
                {
                    CvxSubObjectType selSubObjectType = GetSubObjectTypeBySubObjectId(selObj.ObjectId);
                    if (selSubObjectType != subObjectType)
                        continue;

                    ObjectId baseObjectId = getBaseObjectIdFromSubObjectId(ts, selObj.ObjectId, selSubObjectType);
                    if (baseObjectId != returnBaseObjectId)
                        continue;

                    subObjectHandles.Add(selObj.ObjectId.Handle.ToString());
                }
            }

            return returnBaseObjectId;
        }

        /// <summary>
        /// Opens the sub-object as the class that matches subObjectType and returns the id of its
        /// owning object. That owner is the primary point group, network, sample line group or
        /// block definition. ObjectId.Null is returned for an invalid id, for a failed cast, or
        /// when the owner id is not valid.
        /// </summary>
        private static ObjectId getBaseObjectIdFromSubObjectId(Transaction ts, ObjectId subObjectId, CvxSubObjectType subObjectType)
        {
            ObjectId baseObjectId = ObjectId.Null;

            if (NetApi.IsValidObjectId(subObjectId) == false)
                return baseObjectId;

            switch (subObjectType)
            {
                case CvxSubObjectType.CogoPoint:
                    using (CogoPoint cp = ts.GetObject(subObjectId, OpenMode.ForRead) as CogoPoint)
                    {
                        if (cp != null && NetApi.IsValidObjectId(cp.PrimaryPointGroupId))
                            baseObjectId = cp.PrimaryPointGroupId;
                    }
                    break;
                case CvxSubObjectType.Pipe:
                    using (Pipe p = ts.GetObject(subObjectId, OpenMode.ForRead) as Pipe)
                    {
                        if (p != null && NetApi.IsValidObjectId(p.NetworkId))
                            baseObjectId = p.NetworkId;
                    }
                    break;
                case CvxSubObjectType.Structure:
                    using (Structure s = ts.GetObject(subObjectId, OpenMode.ForRead) as Structure)
                    {
                        if (s != null && NetApi.IsValidObjectId(s.NetworkId))
                            baseObjectId = s.NetworkId;
                    }
                    break;
                case CvxSubObjectType.PressurePipe:
                    using (PressurePipe pp = ts.GetObject(subObjectId, OpenMode.ForRead) as PressurePipe)
                    {
                        if (pp != null && NetApi.IsValidObjectId(pp.NetworkId))
                            baseObjectId = pp.NetworkId;
                    }
                    break;
                case CvxSubObjectType.Fitting:
                    using (PressureFitting pf = ts.GetObject(subObjectId, OpenMode.ForRead) as PressureFitting)
                    {
                        if (pf != null && NetApi.IsValidObjectId(pf.NetworkId))
                            baseObjectId = pf.NetworkId;
                    }
                    break;
                case CvxSubObjectType.Appurtenance:
                    using (PressureAppurtenance pa = ts.GetObject(subObjectId, OpenMode.ForRead) as PressureAppurtenance)
                    {
                        if (pa != null && NetApi.IsValidObjectId(pa.NetworkId))
                            baseObjectId = pa.NetworkId;
                    }
                    break;
                case CvxSubObjectType.SampleLine:
                    using (SampleLine sl = ts.GetObject(subObjectId, OpenMode.ForRead) as SampleLine)
                    {
                        if (sl != null && NetApi.IsValidObjectId(sl.GroupId))
                            baseObjectId = sl.GroupId;
                    }
                    break;
                case CvxSubObjectType.BlockReference:
                    using (BlockReference br = ts.GetObject(subObjectId, OpenMode.ForRead) as BlockReference)
                    {
                        // DynamicBlockTableRecord gives the dynamic block's defining record rather
                        // than the anonymous record a modified reference may use. This makes
                        // references of the same dynamic block group together.
                        if (br != null && NetApi.IsValidObjectId(br.DynamicBlockTableRecord))
                            baseObjectId = br.DynamicBlockTableRecord;
                    }
                    break;
            }

            return baseObjectId;
        }

        /// <summary>
        /// Classifies an id by exact RXClass equality, checked in a fixed order. An object whose
        /// class derives from one of the listed classes, without being that class itself, falls
        /// through to None.
        /// </summary>
        internal static CvxSubObjectType GetSubObjectTypeBySubObjectId(ObjectId subObjectId)
        {
            RXClass subObjectClass = subObjectId.ObjectClass;

            if (subObjectClass == RXObject.GetClass(typeof(CogoPoint)))
                return CvxSubObjectType.CogoPoint;
            if (subObjectClass == RXObject.GetClass(typeof(Structure)))
                return CvxSubObjectType.Structure;
            if (subObjectClass == RXObject.GetClass(typeof(Pipe)))
                return CvxSubObjectType.Pipe;
            if (subObjectClass == RXObject.GetClass(typeof(PressurePipe)))
                return CvxSubObjectType.PressurePipe;
            if (subObjectClass == RXObject.GetClass(typeof(PressureFitting)))
                return CvxSubObjectType.Fitting;
            if (subObjectClass == RXObject.GetClass(typeof(PressureAppurtenance)))
                return CvxSubObjectType.Appurtenance;
            if (subObjectClass == RXObject.GetClass(typeof(SampleLine)))
                return CvxSubObjectType.SampleLine;
            if (subObjectClass == RXObject.GetClass(typeof(BlockReference)))
                return CvxSubObjectType.BlockReference;

            return CvxSubObjectType.None;
        }
    }
}
