/*
 * Reads Civil 3D pipe networks, their structures and their pipes from the active drawing and turns
 * them into display data: one string row per network, or CvxStructure and CvxPipe records. Reads
 * run inside a transaction that the caller passes in; the id-only overload of
 * GetNetworkPartsAsObjectIds and SetStructuresToCommonPartSize start their own. When records are
 * built for many structures or pipes, one opened Alignment is shared through a ref parameter, and
 * the method that owns the loop disposes it once at the end. The cache-update methods rebuild a
 * changed pipe or structure record, overwrite the matching entry in lists held by the caller, and
 * then refresh the parts connected to it. Results are ordered with the Cvx alphanumeric comparers.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Autodesk.AutoCAD.Colors;
using System.Xml.Linq;
using Telerik.WinControls;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Aec;
using Autodesk.AutoCAD.Windows;
using System.Resources;
using Autodesk.Civil.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Matches the sample line group, sample line, corridor section and section types by exact
        /// type equality, so a subclass of any of them returns false.
        /// </summary>
        internal static bool IsSampleLineGroupRelatedType(System.Type type)
        {
            return type == typeof(SampleLineGroup) || 
                type == typeof(SampleLine) || 
                type == typeof(CorridorSection)||
                type == typeof(Autodesk.Civil.DatabaseServices.Section);
        }

        #region 'Get [X] Object Details By Id'

        #region 'Pipe Networks'

        /// <summary>
        /// Builds a map from each network id to its detail row, then rebuilds the map in
        /// network-name order. When no Civil document is active, it returns an empty dictionary
        /// without touching the transaction.
        /// </summary>
        internal static Dictionary<ObjectId, string[]> GetPipeNetworks(Transaction ts, LayoutStyle lStyle)
        {
            Dictionary<ObjectId, string[]> rtnValue = new Dictionary<ObjectId, string[]>();
            //---------------------------------
            CivilDocument c3dCivilDoc = CivilApplication.ActiveDocument;
            if (c3dCivilDoc == null)
            {
                return rtnValue;
            }
            // The id collection is disposed by the using block once the loop has enumerated it.
            using (var c3dNetworkIds = c3dCivilDoc.GetPipeNetworkIds())
            {
                foreach (ObjectId curNetworkId in c3dNetworkIds)
                {
                    // Ids that fail IsValidObjectId are skipped, so they get no row.
                    // Dictionary.Add would throw if the collection held the same id twice.
                    if (!IsValidObjectId(curNetworkId))
                    {
                        continue;
                    }
                    rtnValue.Add(curNetworkId, 
                        GetPipeNetworkDetailsByObjectId(ts, curNetworkId, lStyle));
                }
            }
            // Value[0] is the network name written by GetPipeNetworkDetailsByObjectId. Sorting and
            // then calling ToDictionary creates a new dictionary whose entries are added in that
            // sorted order.
            return rtnValue
                .OrderBy(x => x.Value[0], new CvxAlphanumericStringComparer()) // Sort the dictionary by network name
                .ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// The array length comes from PipeNetworkDataColumns.Count, but indices 0 to 11 are
        /// written unconditionally, so the layout must define at least 12 columns or an
        /// IndexOutOfRangeException is thrown. If the id does not open as a Network, the array is
        /// returned with every entry null.
        /// </summary>
        internal static string[] GetPipeNetworkDetailsByObjectId(Transaction ts, ObjectId networkId, LayoutStyle lStyle)
        {
            string[] rtnValue = new string[lStyle.PipeNetworkDataColumns.Count];
            // The as cast yields null for any object that is not a Network, which leads to the
            // early return of the all-null row.
            using (Network c3dNetwork = ts.GetObject(networkId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network)
            {
                if (c3dNetwork == null)
                {
                    return rtnValue;
                }
                // PIPE COUNT
                int pipeCount = 0;
                // Each lookup in this method sits in its own empty catch, so a property that
                // throws leaves its default value (0, GenericLabelNone or an empty string) instead
                // of losing the whole row.
                try
                {
                    using (var c3dPipeIds = c3dNetwork.GetPipeIds())
                    {
                        pipeCount = c3dPipeIds.Count;
                    }
                }
                catch
                {
                }
                // STRUCTURE COUNT
                int structureCount = 0;
                try
                {
                    using (var c3dPipeIds = c3dNetwork.GetStructureIds())
                    {
                        structureCount = c3dPipeIds.Count;
                    }
                }
                catch { }
                // ALIGNMENT
                string strRefAlign = lStyle.GenericLabelNone;
                try
                {
                    // The alignment name is read only when the reference alignment id passes the
                    // check; otherwise the column shows GenericLabelNone.
                    if (IsValidObjectId(c3dNetwork.ReferenceAlignmentId))
                    {
                        strRefAlign = c3dNetwork.ReferenceAlignmentName;
                    }
                }
                catch
                {
                }
                // REFERENCE SURFACE
                string strRefSurface = lStyle.GenericLabelNone;
                try
                {
                    // Works like the alignment column: if the surface id fails the check or the
                    // read throws, GenericLabelNone stays.
                    if (IsValidObjectId(c3dNetwork.ReferenceSurfaceId))
                    {
                        strRefSurface = c3dNetwork.ReferenceSurfaceName;
                    }
                }
                catch
                {
                }
                // PARTS LIST
                string strPartsList = lStyle.GenericLabelNone;
                // The parts list lookup has no try/catch, so an exception from opening the parts
                // list reaches the caller. A non-PartsList object leaves GenericLabelNone.
                if (IsValidObjectId(c3dNetwork.PartsListId))
                {
                    using (Autodesk.Civil.DatabaseServices.Styles.PartsList curPartsList = ts.GetObject(c3dNetwork.PartsListId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.PartsList)
                    {
                        if (curPartsList != null)
                        {
                            strPartsList = curPartsList.Name;
                        }
                    }
                }
                // STRUCTURE LAYER
                string strStructureLayer = string.Empty;
                // The two layer columns default to an empty string rather than GenericLabelNone,
                // so a network with no layer id shows a blank cell.
                try
                {
                    if (IsValidObjectId(c3dNetwork.StructurePlanLayerId))
                    {
                        // The text shown is ModifiedStructurePlanLayerName. It is not read from
                        // the layer record behind StructurePlanLayerId; that id only decides
                        // whether a name is shown at all.
                        strStructureLayer = c3dNetwork.ModifiedStructurePlanLayerName;
                    }
                }
                catch
                {
                }
                // PIPE LAYER
                string strPipeLayer = string.Empty;
                try
                {
                    if (IsValidObjectId(c3dNetwork.PipePlanLayerId))
                    {
                        strPipeLayer = c3dNetwork.ModifiedPipePlanLayerName;
                    }
                }
                catch
                {
                }
                // STRUCTURE PLAN LABEL STYLE
                string strStructurePlanLabelStyle = lStyle.GenericLabelNone;
                // The style name is read by opening the id as a LabelStyle in the caller's
                // transaction. The pipe label style column below follows the same pattern.
                if (IsValidObjectId(c3dNetwork.StructurePlanLabelStyleId))
                {
                    using (var structureName = ts.GetObject(c3dNetwork.StructurePlanLabelStyleId, OpenMode.ForRead) as LabelStyle)
                    {
                        strStructurePlanLabelStyle = structureName.Name;
                    }
                }
                // PIPE PLAN LABEL STYLE
                string strPipePlanLabelStyle = lStyle.GenericLabelNone;
                if (IsValidObjectId(c3dNetwork.PipePlanLabelStyleId))
                {
                    using (var structureName = ts.GetObject(c3dNetwork.PipePlanLabelStyleId, OpenMode.ForRead) as LabelStyle)
                    {
                        strPipePlanLabelStyle = structureName.Name;
                    }
                }
                //
                rtnValue[0] = c3dNetwork.Name;                                                                          //  NETWORK NAME
                // SanitizeDescriptionValue receives the raw description along with lStyle, so the
                // text in the row can differ from the network's stored description.
                rtnValue[1] = SanitizeDescriptionValue(c3dNetwork.Description, lStyle);                                 //  DESCRIPTION
                rtnValue[2] = strPartsList;                                                                             //  PARTS LIST
                // Counts are stored as text. A network whose GetStructureIds call threw shows "0",
                // which looks the same as a network with no structures.
                rtnValue[3] = structureCount.ToString();                                                                //  STRUCTURE COUNT
                rtnValue[4] = pipeCount.ToString();                                                                     //  PIPE COUNT
                rtnValue[5] = strRefAlign;                                                                              //  REF. ALIGNMENT
                rtnValue[6] = strRefSurface;                                                                            //  REF. SURFACE
                rtnValue[7] = strStructurePlanLabelStyle;                                                               //  STRUCTURE PLAN LABEL STYLE
                rtnValue[8] = strPipePlanLabelStyle;                                                                    //  PIPE PLAN LABEL STYLE
                rtnValue[9] = strStructureLayer;                                                                        //  STRUCTURE LAYER
                rtnValue[10] = strPipeLayer;                                                                            //  PIPE LAYER
                // The handle's string form ends the row and gives a stable way to identify the
                // network in the drawing database.
                rtnValue[11] = c3dNetwork.Handle.ToString();                                                           //  AUTOCAD HANDLE
            }
            return rtnValue;
        }

        /// <summary>
        /// Starts its own transaction on the active document's database and delegates to the
        /// private overload. Dispose runs without Commit, so the read-only transaction is aborted.
        /// An id that fails the check returns an empty list without starting a transaction.
        /// </summary>
        internal static List<ObjectId> GetNetworkPartsAsObjectIds(ObjectId networkId)
        {
            var rtnValue = new List<ObjectId>();
            if (!IsValidObjectId(networkId))
            {
                return rtnValue;
            }
            using (Transaction ts = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                return GetNetworkPartsAsObjectIds(ts, networkId);
            }
        }

        /// <summary>
        /// Returns all structure ids first and then all pipe ids, each in collection order, with
        /// invalid ids dropped. For example, a network with structures S1 and S2 and pipes P1, P2
        /// and P3 yields [S1, S2, P1, P2, P3]. A non-network id gives an empty list.
        /// </summary>
        private static List<ObjectId> GetNetworkPartsAsObjectIds(Transaction ts, ObjectId networkId)
        {
            var rtnValue = new List<ObjectId>();
            using (Autodesk.Civil.DatabaseServices.Network c3dNetwork = ts.GetObject(networkId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network)
            {
                if (c3dNetwork == null)
                {
                    return rtnValue;
                }
                using (ObjectIdCollection structureIds = c3dNetwork.GetStructureIds())
                {
                    foreach (ObjectId curStructureId in structureIds)
                    {
                        if (IsValidObjectId(curStructureId))
                        {
                            rtnValue.Add(curStructureId);
                        }
                    }
                    // The pipe collection is opened inside the structure collection's using block,
                    // so both collections are disposed before the method returns.
                    using (ObjectIdCollection pipeIds = c3dNetwork.GetPipeIds())
                    {
                        foreach (ObjectId curPipeId in pipeIds)
                        {
                            if (IsValidObjectId(curPipeId))
                            {
                                rtnValue.Add(curPipeId);
                            }
                        }
                    }
                }
                return rtnValue;
            }
        }

        /// <summary>
        /// Returns null when the id fails the check or the opened object is not a Surface.
        /// </summary>
        private static Autodesk.Civil.DatabaseServices.Surface getPipeNetworkComparedSurface(Transaction ts, ObjectId myObjectId)
        {
            Autodesk.Civil.DatabaseServices.Surface rtnValue = null;
            if (IsValidObjectId(myObjectId))
            {
                rtnValue = ts.GetObject(myObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Surface;
            }
            return rtnValue;
        }

        #endregion

        #region 'Structures'

        /// <summary>
        /// Builds one CvxStructure for each valid structure in the network. One alignment cache,
        /// passed by ref, is shared across the loop so consecutive structures on the same alignment
        /// open it only once. The list is sorted by structure name before it is returned. An
        /// invalid or non-network id gives an empty list.
        /// </summary>
        internal static List<CvxStructure> GetStructureCollectionDetailsByNetworkObjectId(Transaction ts, Dictionary<string, string> partFamilyNameDictionary, LayoutStyle lStyle, ObjectId networkId)
        {
            var rtnValue = new List<CvxStructure>();
            if (!IsValidObjectId(networkId))
            {
                return rtnValue;
            }
            using (Autodesk.Civil.DatabaseServices.Network c3dNetwork = ts.GetObject(networkId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network)
            {
                if (c3dNetwork != null)
                {
                    Alignment c3dAlignmentCached = null;
                    // Ids that fail the check, or that do not open as a Structure, are skipped and
                    // add no record.
                    foreach (ObjectId curStructureId in c3dNetwork.GetStructureIds())
                    {
                        if (!IsValidObjectId(curStructureId))
                        {
                            continue;
                        }
                        using (Autodesk.Civil.DatabaseServices.Structure c3dStructure = ts.GetObject(curStructureId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Structure)
                        {
                            if (c3dStructure == null)
                            {
                                continue;
                            }
                            // Passing the cache by ref lets GetStructureDetailsByObjectId replace
                            // it when this structure references a different alignment, and the new
                            // alignment stays cached for the next structure.
                            CvxStructure cvxStructure = GetStructureDetailsByObjectId(ts, c3dStructure, partFamilyNameDictionary, lStyle, ref c3dAlignmentCached);
                            rtnValue.Add(cvxStructure);
                        }
                    }
                    // The cache is disposed once, after the loop, because every iteration may
                    // still be reading the same alignment object.
                    c3dAlignmentCached?.Dispose();
                    c3dAlignmentCached = null;
                }
            }
            rtnValue.Sort(new CvxStructureNameAlphanumericComparer());
            return rtnValue;
        }

        /// <summary>
        /// Collects names into a SortedDictionary keyed by name with the alphanumeric comparer,
        /// then copies the pairs into an id-to-name dictionary in that sorted order. If two
        /// structures share a name, only the first one found is kept, so one of two structures both
        /// named "A" does not appear.
        /// </summary>
        internal static Dictionary<ObjectId, string> GetStructureNamesByPipeNetwork(Transaction ts, Autodesk.Civil.DatabaseServices.Network c3dNetwork)
        {
            var rtnValue = new Dictionary<ObjectId, string>();
            var comparer = new CvxAlphanumericStringComparer();
            var dictionary = new SortedDictionary<string, ObjectId>(comparer);
            foreach (ObjectId curStructureId in c3dNetwork.GetStructureIds())
            {
                if (!IsValidObjectId(curStructureId))
                {
                    continue;
                }
                using (Autodesk.Civil.DatabaseServices.Structure curStructure = ts.GetObject(curStructureId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Structure)
                {
                    // The ContainsKey check stops SortedDictionary.Add from throwing on a
                    // duplicate name; the later structure is dropped instead.
                    if (curStructure != null && !dictionary.ContainsKey(curStructure.Name))
                    {
                        dictionary.Add(curStructure.Name, curStructureId);
                    }
                }
            }
            foreach (KeyValuePair<string, ObjectId> curItem in dictionary)
            {
                rtnValue.Add(curItem.Value, curItem.Key);
            }
            dictionary.Clear();
            return rtnValue;
        }

        /// <summary>
        /// Copies structure properties into a new CvxStructure. Most dimensions come from get*
        /// helpers that receive the supported part contexts, so which values are filled depends on
        /// the structure's part data. The caller owns the alignment passed in c3dCachedAlignment,
        /// may reuse it for the next call, and must dispose it afterwards.
        /// </summary>
        internal static CvxStructure GetStructureDetailsByObjectId(Transaction ts, Autodesk.Civil.DatabaseServices.Structure c3dStructure, Dictionary<string, string> partFamilyNameDictionary, LayoutStyle lStyle, ref Alignment c3dCachedAlignment)
        {
            PartDataRecord c3dPartData = c3dStructure.PartData;
            // The supported contexts are computed once here and passed to each helper and to the
            // sump check below, so the part data is not queried repeatedly.
            PartContextType[] supportedContexts = c3dPartData.GetSupportedContexts();
            // Most dimensions are formatted with the elevation format; only the rim-to-sump height
            // uses the world format.
            string strElevationDisplayFormat = lStyle.StrElevationDisplayFormat;
            string strWorldDisplayFormat = lStyle.StrWorldDisplayFormat;

            // create the return value
            CvxStructure rtnValue = new CvxStructure(c3dStructure.ObjectId)
            {
                Violations = getStructureRuleViolations(ts, c3dStructure, strElevationDisplayFormat, lStyle.ElevationDecimalPlaces),     //  Rule Violations
                StructureName = c3dStructure.Name,                                                                                      //  Name
                Description = SanitizeDescriptionValue(c3dStructure.Description, lStyle),                                               //  Description 
                PartType = (int)c3dStructure.PartType,                                                                                  //  Part Type
                PartSubType = c3dStructure.PartSubType,                                                                                 //  Part Subtype
                Shape = CvxLocalize.StructureBoundingShapeTypeEnumToText(c3dStructure.BoundingShape, supportedContexts),                //  Shape
                StructureStyleName = c3dStructure.StyleName,                                                                            //  Structure Style Name
                ConnectedPipeCount = c3dStructure.ConnectedPipesCount,                                                                  //  Pipe Conn
                Coordinate = new Point2d(c3dStructure.Easting, c3dStructure.Northing),                                                  //  Coordinate
                RimElevation = c3dStructure.RimElevation.Value,                                                                               //  Rim Elevation
                SurfaceAdjustmentValue = c3dStructure.SurfaceAdjustmentValue,                                                           //  Surface Adjustment Value
                AutomaticSurfaceAdjustment = c3dStructure.AutomaticRimSurfaceAdjustment,                                                //  Automatic Surface Adjustment
                RuleSetStyleName = c3dStructure.RuleSetStyleName,                                                                       //  Rule Set Style Name
                OverrideRuleSet = c3dStructure.OverrideRuleSet,                                                                         //  Override Rule Set
                RenderMaterial = c3dStructure.Material,                                                                                 //  Material
                InnerWidth = getStructureInnerDiameterOrWidth(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),           //  Inner Width
                InnerLength = getStructureInnerLength(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),                   //  Inner Length
                OuterHeight = getStructureHeight(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),                        //  Height
                ConeHeight = getStructureConeHeight(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),                     //  Cone Height
                RimToSumpHeight = getStructureRimToSumpHeight(ts, strWorldDisplayFormat, c3dStructure, supportedContexts),              //  Rim To Sump Height
                FloorThickness = getStructureFloorThickness(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),              //  Floor Thickness
                WallThickness = getStructureWallThickness(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),               //  Wall Thickness
                HeadwallBaseThickness = getStructureHeadwallBaseThickness(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),                //  Wall Base Thickness
                HeadwallBaseWidth = getStructureHeadwallBaseWidth(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),       //  Wall Base Width
                Frame = getStructureFrameType(c3dStructure, supportedContexts),                                                         //  Frame
                FrameWidth = getStructureFrameDiameter(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),                  //  Frame Width
                FrameHeight = getStructureFrameHeight(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),                   //  Frame Height
                FrameLength = getStructureFrameLength(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),                   //  Frame Length
                Cover = getStructureCoverType(c3dStructure, supportedContexts),                                                         //  Cover Type
                Grate = getStructureGrateType(c3dStructure, supportedContexts),                                                         //  Grate Type
                RotationAngle = c3dStructure.Rotation,                                                                                  //  Rotation
                OuterLength = getStructureOuterLength(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),                   //  Outer Length
                OuterWidth = getStructureOuterDiameterOrWidth(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),           //  Outer Width
                VerticalPipeClearance = getStructureVerticalPipeClearance(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),//  Vertical Pipe Clearance
                BarrelPipeClearance = getStructureBarrelPipeClearance(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),   //  Barrel Pipe Clearance
                BarrelHeight = getStructureBarrelHeight(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),                 //  Barrel Height
                SlabThickness = getStructureSlabClearance(ts, strElevationDisplayFormat, c3dPartData, supportedContexts),               //  Slab Thickness
                PartDescription = getStructurePartDescription(ts, partFamilyNameDictionary, c3dStructure),                             //  Part Description
                PartSizeName = getStructurePartSizeName(ts, c3dStructure),                                                              //  Part Size
                AutoCADHandle = c3dStructure.Handle.ToString(),                                                                         //  AutoCAD Handle
                PropertySetCount = getPropertySetCount(ts, c3dStructure),                                                               //  Property Sets
                ReferenceSurfaceName = string.IsNullOrEmpty(c3dStructure.RefSurfaceName) ? string.Empty : c3dStructure.RefSurfaceName,  //  Reference Surface Name
                IsReferenceObject = c3dStructure.IsReferenceObject,                                                                     //  Is Reference Object
                ConnectedPipeNames = c3dStructure.GetConnectedPipeNames(),                                                              //  Connected Pipe Names
            };
            
            // alignment name
            if (IsValidObjectId(c3dStructure.RefAlignmentId))
            {
                // When nothing is cached yet, the structure's reference alignment is opened and
                // becomes the cache.
                if (c3dCachedAlignment == null)
                {
                    c3dCachedAlignment = ts.GetObject(c3dStructure.RefAlignmentId, OpenMode.ForRead) as Alignment;
                }
                else if (c3dStructure.RefAlignmentId != c3dCachedAlignment.ObjectId)
                {
                    // When the referenced alignment differs from the cached one, the newly opened
                    // alignment replaces the cache. For structures on alignments A, A and B, A is
                    // opened once and reused, and then B is opened.
                    c3dCachedAlignment = ts.GetObject(c3dStructure.RefAlignmentId, OpenMode.ForRead) as Alignment;
                }
                // A reference id that does not open as an Alignment leaves the cache null, and the
                // alignment fields on the record keep their defaults.
                if (c3dCachedAlignment != null)
                {
                    rtnValue.ReferenceAlignmentName = c3dCachedAlignment.Name;
                    // The three assignments run in order inside one try. If Offset throws, Station
                    // is already set but Offset and FormattedStationString keep their defaults.
                    try
                    {
                        rtnValue.Station = c3dStructure.Station;
                        rtnValue.Offset = c3dStructure.Offset;
                        // The station text is formatted against the cached alignment with the
                        // layout's station format settings. The helper name says it checks the
                        // range of the station value.
                        rtnValue.FormattedStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dCachedAlignment, c3dStructure.Station, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                    }
                    catch
                    {
                    }
                }
            }

            // surface elevation
            try
            {
                // Surface elevation at the insertion point is read only when a reference surface
                // id passes the check. A read that throws leaves SurfaceElevation at its default.
                if (IsValidObjectId(c3dStructure.RefSurfaceId))
                {
                    rtnValue.SurfaceElevation = c3dStructure.SurfaceElevationAtInsertionPoint;
                }
            }
            catch
            {
            }

            // sump parameters
            if (supportedContexts.Contains(PartContextType.Sump))
            {
                // Sump control, depth and elevation are read only when the part data supports the
                // Sump context; otherwise these record fields stay at their defaults.
                rtnValue.ControlSumpBy = (int)c3dStructure.ControlSumpBy;
                rtnValue.SumpDepth = c3dStructure.SumpDepth.Value;
                rtnValue.SumpElevation = c3dStructure.SumpElevation.Value;
            }

            return rtnValue;
        }

        #endregion

        #region 'Structure & Part Helpers'

        /// <summary>
        /// Rebuilds the pipe's record and overwrites the matching entry in pipesList; a pipe not
        /// already in the list is not added. Next it refreshes the start structure, the end
        /// structure and every other structure in impactedStructures, each time passing this pipe
        /// as ignorePipeId. When reSortStructuresByName is true, pipesList is then sorted by pipe
        /// name.
        /// </summary>
        internal static void UpdatePipeAndConnectedStructuresInCache(Transaction ts, Autodesk.Civil.DatabaseServices.Pipe c3dPipe, List<CvxPipe> pipesList, List<CvxStructure> structuresList, Dictionary<string, string> partFamiliesDict, LayoutStyle lStyle, bool reSortStructuresByName, List<ObjectId> impactedStructures)
        {
            Alignment c3dAlignment = null;
            CvxPipe updatedPipe = GetPipeDetailsByPipeId(ts, c3dPipe, partFamiliesDict, lStyle, ref c3dAlignment);
            var pipeDataRecordIndex = pipesList.FindIndex(p => p.ObjectId == updatedPipe.ObjectId);
            if (pipeDataRecordIndex >= 0)
            {
                pipesList[pipeDataRecordIndex] = updatedPipe;
            }
            // The alignment opened for this pipe is disposed before the structure refreshes, which
            // each open and dispose their own alignment.
            c3dAlignment?.Dispose();
            c3dAlignment = null;
            // Passing this pipe's id as ignorePipeId stops each structure refresh from rebuilding
            // the pipe record that was just replaced.
            UpdateStructureAndConnectedPipesInCache(ts, c3dPipe.StartStructureId, structuresList, pipesList, partFamiliesDict, lStyle, false, c3dPipe.ObjectId);
            UpdateStructureAndConnectedPipesInCache(ts, c3dPipe.EndStructureId, structuresList, pipesList, partFamiliesDict, lStyle, false, c3dPipe.ObjectId);
            // The start and end structures are filtered out because they were refreshed just
            // above, so they are not rebuilt twice. An end with a null or invalid id returns early
            // in the id overload.
            foreach (ObjectId impactedStructureId in impactedStructures.Where(id => id != c3dPipe.StartStructureId && id != c3dPipe.EndStructureId))
            {
                UpdateStructureAndConnectedPipesInCache(ts, impactedStructureId, structuresList, pipesList, partFamiliesDict, lStyle, false, c3dPipe.ObjectId);
            }
            if (reSortStructuresByName)
            {
                pipesList.Sort(new CvxPipeNameAlphanumericComparer());
            }
        }

        /// <summary>
        /// Replaces the structure's record in structuresList, then rebuilds the record of each
        /// connected pipe except ignorePipeId and overwrites it in pipesList. Records missing from
        /// either list are not added. The structure and its pipes share one alignment cache, which
        /// is disposed at the end.
        /// </summary>
        internal static void UpdateStructureAndConnectedPipesInCache(Transaction ts, Autodesk.Civil.DatabaseServices.Structure c3dStructure, List<CvxStructure> structuresList, List<CvxPipe> pipesList, Dictionary<string, string> partFamiliesDict, LayoutStyle lStyle, bool structureNameWasChanged = false, Autodesk.AutoCAD.DatabaseServices.ObjectId ignorePipeId = default)
        {
            Alignment c3dAlignment = null;
            CvxStructure updatedStructure = GetStructureDetailsByObjectId(ts, c3dStructure, partFamiliesDict, lStyle, ref c3dAlignment);
            var dataRecordIndex = structuresList.FindIndex(p => p.ObjectId == updatedStructure.ObjectId);
            if (dataRecordIndex >= 0)
            {
                structuresList[dataRecordIndex] = updatedStructure;
            }
            for (var i = 0; i < structuresList.Count; i++)
            {
                if (structuresList[i].ObjectId == updatedStructure.ObjectId)
                {
                    structuresList[i] = updatedStructure;
                    break;
                }
            }

            // Connected pipes are read by index from 0 to ConnectedPipesCount - 1 through
            // get_ConnectedPipe.
            for (int i = 0; i < c3dStructure.ConnectedPipesCount; i++)
            {
                ObjectId curPipeId = c3dStructure.get_ConnectedPipe(i);
                // With the default ignorePipeId, which is ObjectId.Null, no valid pipe matches, so
                // every connected pipe is rebuilt.
                if (IsValidObjectId(curPipeId) && (curPipeId != ignorePipeId))
                {
                    using (Autodesk.Civil.DatabaseServices.Pipe curPipe = ts.GetObject(curPipeId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Pipe)
                    {
                        if (curPipe != null)
                        {
                            // The same alignment cache is passed to each pipe, so pipes that
                            // reference the structure's alignment reuse the object already open.
                            CvxPipe updatedPipe = GetPipeDetailsByPipeId(ts, curPipe, partFamiliesDict, lStyle, ref c3dAlignment);
                            var pipeDataRecordIndex = pipesList.FindIndex(p => p.ObjectId == updatedPipe.ObjectId);
                            if (pipeDataRecordIndex >= 0)
                            {
                                pipesList[pipeDataRecordIndex] = updatedPipe;
                            }
                        }
                    }
                }
            }
            c3dAlignment?.Dispose();
            c3dAlignment = null;
            // The list is re-sorted only when the caller reports a name change, because the name
            // comparer is the only thing that decides each record's position.
            if (structureNameWasChanged)
            {
                structuresList.Sort(new CvxStructureNameAlphanumericComparer());
            }
        }

        /// <summary>
        /// Opens the id as a Structure and delegates to the overload above. It does nothing when
        /// the id fails the check or is not a Structure, and the opened structure is disposed after
        /// the update.
        /// </summary>
        internal static void UpdateStructureAndConnectedPipesInCache(Transaction ts, ObjectId structureId, List<CvxStructure> structuresList, List<CvxPipe> pipesList, Dictionary<string, string> partFamiliesDict, LayoutStyle lStyle, bool structureNameWasChanged = false, Autodesk.AutoCAD.DatabaseServices.ObjectId ignorePipeId = default)
        {
            if (!IsValidObjectId(structureId))
            {
                return;
            }
            using (Autodesk.Civil.DatabaseServices.Structure c3dStructure = ts.GetObject(structureId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Structure)
            {
                if (c3dStructure != null)
                {
                    UpdateStructureAndConnectedPipesInCache(ts, 
                        c3dStructure, 
                        structuresList, 
                        pipesList, 
                        partFamiliesDict, 
                        lStyle, 
                        structureNameWasChanged,
                        ignorePipeId);
                }
            }
        }

        /// <summary>
        /// Aborts before changing anything if any id is not exactly a Structure, or if the family
        /// id or size id fails the check. For example, [structure, pipe] returns at the pipe and
        /// leaves the structure unchanged. Otherwise it locks the document, which AutoCAD requires
        /// for writes made outside a command, swaps each structure, refreshes the cache and commits
        /// once.
        /// </summary>
        internal static void SetStructuresToCommonPartSize(List<ObjectId> structureIds, ObjectId familyId, ObjectId sizeId, Dictionary<string, string> partFamiliesDict, List<CvxPipe> pipesList, List<CvxStructure> structuresList, LayoutStyle lStyle)
        {
            // verify that the object ids are single structure object ids
            for (int i = 0; i < structureIds.Count; i++)
            {
                // ObjectClass is compared to the Structure RXClass by equality, so every entry in
                // the list is checked before anything is opened.
                if (structureIds[i].ObjectClass != RXClass.GetClass(typeof(Autodesk.Civil.DatabaseServices.Structure)))
                {
                    return;
                }
            }

            if (!IsValidObjectId(familyId) || !IsValidObjectId(sizeId))
            {
                return;
            }
            // get the active document
            Document activeDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // lock the active document
            using (DocumentLock loc = activeDocument.LockDocument())
            {
                // create a new transaction
                using (Transaction ts = activeDocument.Database.TransactionManager.StartTransaction())
                {
                    // convert the ids to entities
                    foreach (ObjectId curStructureId in structureIds)
                    {
                        using (Autodesk.Civil.DatabaseServices.Structure curStructure = ts.GetObject(curStructureId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Structure)
                        {
                            // The swap is made in the open transaction, and the cache refresh that
                            // follows reads the structure in the same transaction, so the records
                            // show the new family and size before the commit.
                            curStructure.SwapPartFamilyAndSize(familyId, sizeId);

                            // ObjectId.Null as ignorePipeId means every pipe connected to the
                            // swapped structure has its record rebuilt.
                            UpdateStructureAndConnectedPipesInCache(ts, 
                                curStructure, 
                                structuresList, 
                                pipesList, 
                                partFamiliesDict, 
                                lStyle,
                                false, 
                                Autodesk.AutoCAD.DatabaseServices.ObjectId.Null);
                        }
                    }

                    // commit the transaction
                    ts.Commit();
                } // end using - ts
            } // end using - loc
        }

        #endregion

        #endregion
    }
}
