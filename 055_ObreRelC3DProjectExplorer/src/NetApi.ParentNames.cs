/*
 * Maps Civil 3D and AutoCAD object ids to tree-view icon indexes and to the display name of each
 * object's owning container, such as an alignment, site, assembly, point group, network or sample
 * line group. The dispatchers compare an id's runtime class with the class of each known type, in
 * order, and the first match wins. Parent-name lookups hand off to one helper per object type, and
 * each helper opens the object and then its parent read-only through the caller's transaction. The
 * caller must therefore supply an active transaction that stays open for the whole call. When a
 * parent exists but is unnamed, the helpers return the caller's placeholder strings; otherwise
 * most failures yield an empty string.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Surface = Autodesk.Civil.DatabaseServices.Surface;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        #region SetImageIndexByObjectType

        /// <summary>
        /// Picks the icon index for an object by testing its runtime class against each known type,
        /// one branch at a time. The tests compare class descriptors for equality, so an instance
        /// of a derived class does not match its base type's branch. Alignments, profiles,
        /// corridors and surfaces are opened and handed to type-specific helpers, which can choose
        /// among several icons. Every other matched type maps straight to a fixed index.
        /// </summary>
        internal static int SetImageIndexByObjectType(Transaction ts, ObjectId oId)
        {
            // Fallback icon, returned unchanged for any class that matches none of the branches
            // below, such as a sample line, which has a parent-name branch but no icon branch.
            int imageIndex = CvxIconIndexes.ObjectGeneric;
            if (oId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
            {
                // The object is opened read-only in the caller's transaction, and the using block
                // disposes the wrapper when it ends. The transaction itself must stay open across
                // the call.
                using (Alignment alignment = ts.GetObject(oId, OpenMode.ForRead) as Alignment)
                {
                    imageIndex = SetImageIndexByAlignmentType(ts, alignment, true);
                }
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(Profile)))
            {
                using (Profile profile = ts.GetObject(oId, OpenMode.ForRead) as Profile)
                {
                    imageIndex = SetImageIndexByProfileType(ts, profile, true);
                }
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(Corridor)))
            {
                using (Corridor corridor = ts.GetObject(oId, OpenMode.ForRead) as Corridor)
                {
                    // Unlike the alignment, profile and surface branches, the corridor helper
                    // receives false as its last argument.
                    imageIndex = SetImageIndexForCorridor(ts, corridor, false);
                }
            }
            else if (IsSiteFeatureLineId(oId))
            {
                imageIndex = CvxIconIndexes.FeatureLine;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(Parcel)))
            {
                imageIndex = CvxIconIndexes.Parcels;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(Catchment)))
            {
                imageIndex = CvxIconIndexes.Catchments;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(Assembly)))
            {
                imageIndex = CvxIconIndexes.Assembly;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(PointGroup)))
            {
                imageIndex = CvxIconIndexes.PointGroup;
            }
            else if (IsSurfaceId(oId))
            {
                using (Surface surface = ts.GetObject(oId, OpenMode.ForRead) as Surface)
                {
                    imageIndex = SetImageIndexBySurfaceType(ts, surface, true);
                }
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(Subassembly)))
            {
                imageIndex = CvxIconIndexes.Subassembly;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(CogoPoint)))
            {
                imageIndex = CvxIconIndexes.CogoPoint;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(Structure)))
            {
                imageIndex = CvxIconIndexes.Structure;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(Pipe)))
            {
                imageIndex = CvxIconIndexes.Pipe;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(PressurePipe)))
            {
                imageIndex = CvxIconIndexes.PressurePipe;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(PressureFitting)))
            {
                imageIndex = CvxIconIndexes.PressureFitting;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(PressureAppurtenance)))
            {
                imageIndex = CvxIconIndexes.PressureAppurtenance;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(SampleLineGroup)))
            {
                imageIndex = CvxIconIndexes.SampleLineGroup;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(BlockReference)))
            {
                imageIndex = CvxIconIndexes.Block;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(Body)))
            {
                imageIndex = CvxIconIndexes.Body;
            }
            else if (oId.ObjectClass == RXObject.GetClass(typeof(Solid3d)))
            {
                imageIndex = CvxIconIndexes.Solid3d;
            }

            return imageIndex;
        }
        #endregion

        #region GetParentNameByObjectId

        /// <summary>
        /// Returns the name of the container that owns the object, choosing a per-type helper by
        /// runtime class. strNone is passed only to the alignment, subassembly and feature line
        /// helpers. strNoName is used when a parent is found but its name is null or empty. A class
        /// with no branch, such as a corridor, surface or block reference, gets an empty string.
        /// </summary>
        internal static string GetParentNameByObjectId(Transaction ts, ObjectId objectId, string strNone, string strNoName)
        {
            string strParentName = string.Empty;
            if (objectId.ObjectClass == RXObject.GetClass(typeof(Profile)))
            {
                strParentName = GetProfileParentName(ts, objectId, strNoName);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
            {
                strParentName = GetAlignmentParentName(ts, objectId, strNone);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(Subassembly)))
            {
                strParentName = GetSubassemblyParentName(ts, objectId, strNone, strNoName);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(CogoPoint)))
            {
                strParentName = GetCogoPointParentName(ts, objectId, strNoName);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(Catchment)))
            {
                strParentName = GetCatchmentParentName(ts, objectId, strNoName);
            }
            else if (IsSiteFeatureLineId(objectId))
            {
                strParentName = GetFeaturelineParentName(ts, objectId, strNone);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(Parcel)))
            {
                strParentName = GetParcelParentName(ts, objectId);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(Pipe)))
            {
                strParentName = GetPipeParentName(ts, objectId, strNoName);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(Structure)))
            {
                strParentName = GetStructureParentName(ts, objectId, strNoName);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(PressurePipe)))
            {
                strParentName = GetPressurePipeParentName(ts, objectId, strNoName);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(PressureFitting)))
            {
                strParentName = GetFittingParentName(ts, objectId, strNoName);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(PressureAppurtenance)))
            {
                strParentName = GetAppurtenanceParentName(ts, objectId, strNoName);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(SampleLine)))
            {
                strParentName = GetSampleLineParentName(ts, objectId, strNoName);
            }
            else if (objectId.ObjectClass == RXObject.GetClass(typeof(SampleLineGroup)))
            {
                strParentName = GetSampleLineGroupParentName(ts, objectId, strNoName);
            }
            return strParentName;
        }

        /// <summary>
        /// A profile's parent is its alignment. The result is empty if the id does not open as a
        /// profile or the alignment id fails IsValidObjectId. For example, a profile on an
        /// alignment whose name is an empty string yields strNoName.
        /// </summary>
        private static string GetProfileParentName(Transaction ts, ObjectId objectId, string strNoName)
        {
            string strParentName = string.Empty;
            using (Profile profile = ts.GetObject(objectId, OpenMode.ForRead) as Profile)
            {
                if (profile != null && IsValidObjectId(profile.AlignmentId))
                {
                    using (Alignment alignment = ts.GetObject(profile.AlignmentId, OpenMode.ForRead) as Alignment)
                    {
                        if (alignment != null)
                        {
                            strParentName = string.IsNullOrEmpty(alignment.Name) ? strNoName : alignment.Name;
                        }
                    }
                }
            }
            return strParentName;
        }

        /// <summary>
        /// Alignments have no container object here. The name comes from GetAlignmentSiteName,
        /// which receives strNone as its fallback.
        /// </summary>
        private static string GetAlignmentParentName(Transaction ts, ObjectId objectId, string strNone)
        {
            string strParentName = string.Empty;
            using (Alignment align = ts.GetObject(objectId, OpenMode.ForRead) as Alignment)
            {
                if (align != null)
                {
                    strParentName = GetAlignmentSiteName(ts, align, strNone);
                }
            }
            return strParentName;
        }

        private static string GetSubassemblyParentName(Transaction ts, ObjectId objectId, string strNone, string strNoName)
        {
            // This is the only helper that starts from strNone instead of an empty string. A
            // subassembly that cannot be opened, or that has no valid assembly id, therefore
            // reports strNone rather than blank.
            string strParentName = strNone;
            using (Subassembly subassembly = ts.GetObject(objectId, OpenMode.ForRead) as Subassembly)
            {
                if (subassembly != null && IsValidObjectId(subassembly.AssemblyId))
                {
                    using (Assembly assembly = ts.GetObject(subassembly.AssemblyId, OpenMode.ForRead) as Assembly)
                    {
                        if (assembly != null)
                        {
                            strParentName = string.IsNullOrEmpty(assembly.Name) ? strNoName : assembly.Name;
                        }
                    }
                }
            }
            return strParentName;
        }

        /// <summary>
        /// A point's parent is taken to be its primary point group only. Any other groups the point
        /// belongs to are not consulted.
        /// </summary>
        private static string GetCogoPointParentName(Transaction ts, ObjectId objectId, string strNoName)
        {
            string strParentName = string.Empty;
            using (CogoPoint cgPoint = ts.GetObject(objectId, OpenMode.ForRead) as CogoPoint)
            {
                if (cgPoint != null && IsValidObjectId(cgPoint.PrimaryPointGroupId))
                {
                    using (PointGroup pointGroup = ts.GetObject(cgPoint.PrimaryPointGroupId, OpenMode.ForRead) as PointGroup)
                    {
                        if (pointGroup != null)
                        {
                            strParentName = string.IsNullOrEmpty(pointGroup.Name) ? strNoName : pointGroup.Name;
                        }
                    }
                }
            }
            return strParentName;
        }

        /// <summary>
        /// The id is opened as a CatchmentGroup. If the object behind ContainingGroupId is some
        /// other type, the cast yields null and the result stays empty.
        /// </summary>
        private static string GetCatchmentParentName(Transaction ts, ObjectId objectId, string strNoName)
        {
            string strParentName = string.Empty;
            using (Catchment catchment = ts.GetObject(objectId, OpenMode.ForRead) as Catchment)
            {
                if (catchment != null && IsValidObjectId(catchment.ContainingGroupId))
                {
                    using (CatchmentGroup catchGroup = ts.GetObject(catchment.ContainingGroupId, OpenMode.ForRead) as CatchmentGroup)
                    {
                        if (catchGroup != null)
                        {
                            strParentName = string.IsNullOrEmpty(catchGroup.Name) ? strNoName : catchGroup.Name;
                        }
                    }
                }
            }
            return strParentName;
        }

        /// <summary>
        /// The feature line is opened as a FeatureLine, and its site name comes from
        /// GetSiteFeaturelineSiteName with strNone as its fallback.
        /// </summary>
        private static string GetFeaturelineParentName(Transaction ts, ObjectId objectId, string strNone)
        {
            string strParentName = string.Empty;
            using (FeatureLine fl = ts.GetObject(objectId, OpenMode.ForRead) as FeatureLine)
            {
                if (fl != null)
                {
                    strParentName = GetSiteFeaturelineSiteName(ts, fl, strNone);
                }
            }
            return strParentName;
        }

        /// <summary>
        /// No placeholder argument is taken here. Whatever ComApi.GetParcelSiteName returns is
        /// passed through unchanged, including an empty result.
        /// </summary>
        private static string GetParcelParentName(Transaction ts, ObjectId objectId)
        {
            string strParentName = string.Empty;
            using (Parcel par = ts.GetObject(objectId, OpenMode.ForRead) as Parcel)
            {
                if (par != null)
                {
                    strParentName = ComApi.GetParcelSiteName(par);
                }
            }
            return strParentName;
        }

        /// <summary>
        /// Gravity pipes and structures share the same Network parent lookup. The pressure helpers
        /// below use PressurePipeNetwork instead.
        /// </summary>
        private static string GetPipeParentName(Transaction ts, ObjectId objectId, string strNoName)
        {
            string strParentName = string.Empty;
            using (Pipe pipe = ts.GetObject(objectId, OpenMode.ForRead) as Pipe)
            {
                if (pipe != null && IsValidObjectId(pipe.NetworkId))
                {
                    using (Network network = ts.GetObject(pipe.NetworkId, OpenMode.ForRead) as Network)
                    {
                        if (network != null)
                        {
                            strParentName = string.IsNullOrEmpty(network.Name) ? strNoName : network.Name;
                        }
                    }
                }
            }
            return strParentName;
        }

        /// <summary>
        /// Same pattern as the pipe helper: open the structure, follow NetworkId, and return the
        /// network name or strNoName when that name is empty.
        /// </summary>
        private static string GetStructureParentName(Transaction ts, ObjectId objectId, string strNoName)
        {
            string strParentName = string.Empty;
            using (Structure structure = ts.GetObject(objectId, OpenMode.ForRead) as Structure)
            {
                if (structure != null && IsValidObjectId(structure.NetworkId))
                {
                    using (Network network = ts.GetObject(structure.NetworkId, OpenMode.ForRead) as Network)
                    {
                        if (network != null)
                        {
                            strParentName = string.IsNullOrEmpty(network.Name) ? strNoName : network.Name;
                        }
                    }
                }
            }
            return strParentName;
        }

        /// <summary>
        /// The pressure pipe, fitting and appurtenance helpers differ only in the part type they
        /// cast to. All three read NetworkId and open it as a PressurePipeNetwork.
        /// </summary>
        private static string GetPressurePipeParentName(Transaction ts, ObjectId objectId, string strNoName)
        {
            string strParentName = string.Empty;
            using (PressurePipe pressurePipe = ts.GetObject(objectId, OpenMode.ForRead) as PressurePipe)
            {
                if (pressurePipe != null && IsValidObjectId(pressurePipe.NetworkId))
                {
                    using (PressurePipeNetwork pipeNetwork = ts.GetObject(pressurePipe.NetworkId, OpenMode.ForRead) as PressurePipeNetwork)
                    {
                        if (pipeNetwork != null)
                        {
                            strParentName = string.IsNullOrEmpty(pipeNetwork.Name) ? strNoName : pipeNetwork.Name;
                        }
                    }
                }
            }
            return strParentName;
        }

        private static string GetFittingParentName(Transaction ts, ObjectId objectId, string strNoName)
        {
            string strParentName = string.Empty;
            using (PressureFitting s = ts.GetObject(objectId, OpenMode.ForRead) as PressureFitting)
            {
                if (s != null && IsValidObjectId(s.NetworkId))
                {
                    using (PressurePipeNetwork pipeNetwork = ts.GetObject(s.NetworkId, OpenMode.ForRead) as PressurePipeNetwork)
                    {
                        if (pipeNetwork != null)
                        {
                            strParentName = string.IsNullOrEmpty(pipeNetwork.Name) ? strNoName : pipeNetwork.Name;
                        }
                    }
                }
            }
            return strParentName;
        }

        private static string GetAppurtenanceParentName(Transaction ts, ObjectId objectId, string strNoName)
        {
            string strParentName = string.Empty;
            using (PressureAppurtenance fitting = ts.GetObject(objectId, OpenMode.ForRead) as PressureAppurtenance)
            {
                if (fitting != null && IsValidObjectId(fitting.NetworkId))
                {
                    using (PressurePipeNetwork pipeNetwork = ts.GetObject(fitting.NetworkId, OpenMode.ForRead) as PressurePipeNetwork)
                    {
                        if (pipeNetwork != null)
                        {
                            strParentName = string.IsNullOrEmpty(pipeNetwork.Name) ? strNoName : pipeNetwork.Name;
                        }
                    }
                }
            }
            return strParentName;
        }

        /// <summary>
        /// A sample line's parent is its sample line group, reached through GroupId.
        /// </summary>
        private static string GetSampleLineParentName(Transaction ts, ObjectId objectId, string strNoName)
        {
            string strParentName = string.Empty;
            using (SampleLine sampleLine = ts.GetObject(objectId, OpenMode.ForRead) as SampleLine)
            {
                if (sampleLine != null && IsValidObjectId(sampleLine.GroupId))
                {
                    using (SampleLineGroup sampleGroup = ts.GetObject(sampleLine.GroupId, OpenMode.ForRead) as SampleLineGroup)
                    {
                        if (sampleGroup != null)
                        {
                            strParentName = string.IsNullOrEmpty(sampleGroup.Name) ? strNoName : sampleGroup.Name;
                        }
                    }
                }
            }
            return strParentName;
        }

        /// <summary>
        /// A sample line group's parent is an alignment found by GetSampleLineGroupParentAlignment.
        /// Each return leaves through the using blocks, so the objects opened so far are disposed
        /// on every path.
        /// </summary>
        private static string GetSampleLineGroupParentName(Transaction ts, ObjectId objectId, string strNoName)
        {
            using (SampleLineGroup sampleLineGroup = ts.GetObject(objectId, OpenMode.ForRead) as SampleLineGroup)
            {
                if (sampleLineGroup == null)
                {
                    return string.Empty;
                }

                // The alignment object returned by the helper is disposed here, when this block
                // ends. A null result means no parent alignment, and the method returns an empty
                // string rather than strNoName.
                using (Alignment al = GetSampleLineGroupParentAlignment(ts, sampleLineGroup))
                {
                    if (al == null)
                    {
                        return string.Empty;
                    }
                    return string.IsNullOrEmpty(al.Name) ? strNoName : al.Name;
                }
            }
        }
        #endregion

        #region GetSubObjectName method

        /// <summary>
        /// Names a child object shown under a container of the given kind. Point group children get
        /// their point number, and pipe network, pressure network and property set definition
        /// children get their Civil 3D object name. Block table record children get the block
        /// reference name. Sample line group children and any unlisted kind get no lookup at all.
        /// </summary>
        internal static string GetSubObjectName(CvxBaseObjectType objectType, ObjectId subObjectId, string strNoName)
        {
            string strName = string.Empty;
            switch (objectType)
            {
                case CvxBaseObjectType.PointGroup:
                    strName = GetCogoPointNumberByObjectId(subObjectId);
                    break;
                case CvxBaseObjectType.PipeNetwork:
                case CvxBaseObjectType.PressureNetwork:
                case CvxBaseObjectType.PropertySetDefinition:
                    strName = GetCivil3DObjectNameByObjectId(subObjectId);
                    break;
                case CvxBaseObjectType.BlockTableRecord:
                    strName = GetBlockReferenceNameById(subObjectId);
                    break;
                case CvxBaseObjectType.SampleLineGroup:
                default: break;
            }
            // Any empty lookup result, including the SampleLineGroup and default cases, is
            // replaced by strNoName. The method returns an empty string only if strNoName is
            // itself null or empty.
            if (string.IsNullOrEmpty(strName))
            {
                strName = strNoName;
            }
            return strName;
        }
        #endregion

        /// <summary>
        /// Tests for exact equality against four concrete surface classes. The abstract Surface
        /// base type, or any class derived from one of these four, returns false.
        /// </summary>
        internal static bool IsSurfaceType(Type type)
        {
            return type == typeof(TinSurface) ||
                                type == typeof(GridSurface) ||
                                type == typeof(GridVolumeSurface) ||
                                type == typeof(TinVolumeSurface);
        }
    }
}
