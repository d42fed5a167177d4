/*
 * Reads the Civil 3D pressure pipe networks of the active drawing into plain string arrays and
 * Cvx* part objects for the project explorer, opening everything ForRead. At network level,
 * GetPressureNetworks walks the network ids and sends each one through
 * GetPressureNetworkDetailsByObjectId, which fills two dictionaries keyed by the same ObjectId,
 * then reorders the detail dictionary by network name. At part level, GetPressurePartsByNetworkId
 * opens one transaction and shares it with the pipe, fitting, appurtenance and pipe run readers.
 * The pipe and fitting readers pass a ref Alignment through every detail call, so consecutive
 * parts on the same alignment reuse one opened object. No transaction here is committed; each is
 * disposed after reading only.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Gets the Pressure Networks in the drawing. All of the Networks in the drawing are added to the return value,
        /// sorted by name.
        /// </summary>
        /// <param name="networksDict">A dictionary where the keys are the Network object IDs, and the values are
        /// the details of each Network (each Network is represented by a .NET primitive type array of strings).</param>
        internal static void GetPressureNetworks(out Dictionary<ObjectId, string[]> networksDict, out Dictionary<ObjectId, bool> isReferenceDict, LayoutStyle lStyle)
        {
            // Both out dictionaries are created before any early return, so a caller always gets
            // empty dictionaries rather than null when there is no Civil document or no network.
            networksDict = new();
            isReferenceDict = new();

            // ActiveDocument can be null when no Civil drawing is active, and then nothing is
            // read.
            CivilDocument civDoc = CivilApplication.ActiveDocument;
            if (civDoc == null) return;

            // The transaction is disposed without Commit, which aborts it; that is enough here
            // because every object is opened ForRead.
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                using (ObjectIdCollection networkIds = civDoc.GetPressurePipeNetworkIds())
                {
                    foreach (ObjectId id in networkIds)
                    {
                        if (!IsValidObjectId(id))
                            continue;

                        // Both dictionaries are filled with Add, so an id that appeared twice
                        // would throw ArgumentException instead of being overwritten.
                        GetPressureNetworkDetailsByObjectId(ts, id, ref networksDict, ref isReferenceDict, lStyle);
                    }
                }
            }

            // Value[0] is the network name, the first element of the array built by the string[]
            // overload, so the detail dictionary is rebuilt in name order using
            // CvxAlphanumericStringComparer; isReferenceDict keeps its insertion order and is only
            // meant for lookup by key.
            networksDict = networksDict.OrderBy(x => x.Value[0], new CvxAlphanumericStringComparer()).ToDictionary(x => x.Key, x => x.Value);
        }
        /// <summary>
        /// The as-cast yields null for an object that is not a PressurePipeNetwork; such an id is
        /// then added to neither dictionary, so the two stay key-aligned.
        /// </summary>
        internal static void GetPressureNetworkDetailsByObjectId(Transaction ts, ObjectId pNetworkId, ref Dictionary<ObjectId, string[]> rtnValue, ref Dictionary<ObjectId, bool> isReferenceDict, LayoutStyle lStyle)
        {
            using (PressurePipeNetwork pressureNetwork = ts.GetObject(pNetworkId, OpenMode.ForRead) as PressurePipeNetwork)
            {
                if (pressureNetwork == null)
                    return;

                string[] network = GetPressureNetworkDetailsByObjectId(ts, pressureNetwork, lStyle);
                rtnValue.Add(pNetworkId, network);
                isReferenceDict.Add(pNetworkId, pressureNetwork.IsReferenceObject);
            }
        }
        /// <summary>
        /// Using the Transaction and Network, this will return the details of the provided Network as a .NET primitive type array of strings.
        /// </summary>
        /// <param name="ts">Details in the return value are gathered using this Transaction object.</param>
        /// <param name="c3dNetwork">The Network of which the details will be returned by this method.</param>
        /// <returns>An array of strings representing the details of the provided Network. Each element contains a different property's value.
        /// Because of this, you should access the elements of this array through the appropriate constants, for example:
        /// rtnValue[CvxPressureNetwork.NameIdx].</returns>
        internal static string[] GetPressureNetworkDetailsByObjectId(Transaction ts, PressurePipeNetwork c3dNetwork, LayoutStyle lStyle)
        {
            // Each reference or label-style column falls back to lStyle.GenericLabelNone when its
            // id is not valid, so an unset reference shows the layout's "none" text rather than a
            // stale or empty name.
            string surfaceName = (IsValidObjectId(c3dNetwork.ReferenceSurfaceId) == true) ? c3dNetwork.ReferenceSurfaceName : lStyle.GenericLabelNone;
            string alignmentName = (IsValidObjectId(c3dNetwork.ReferenceAlignmentId) == true) ? c3dNetwork.ReferenceAlignmentName : lStyle.GenericLabelNone;
            string pipeLabelStyleName = (IsValidObjectId(c3dNetwork.PipePlanLabelStyleId) == true) ? c3dNetwork.PipePlanLabelStyleName : lStyle.GenericLabelNone;
            string fittingLabelStyleName = (IsValidObjectId(c3dNetwork.FittingPlanLabelStyleId) == true) ? c3dNetwork.FittingPlanLabelStyleName : lStyle.GenericLabelNone;
            string appurtLabelStyleName = (IsValidObjectId(c3dNetwork.AppurtenancePlanLabelStyleId) == true) ? c3dNetwork.AppurtenancePlanLabelStyleName : lStyle.GenericLabelNone;

            // The counts are computed once and used twice: as the count columns and to decide
            // below whether the elevation range is meaningful.
            int pipeCount = c3dNetwork.GetPipeIds().Count;
            int fittingCount = c3dNetwork.GetFittingIds().Count;
            int appurtenanceCount = c3dNetwork.GetAppurtenanceIds().Count;
            int pipeRunCount = c3dNetwork.PipeRuns.Count;
            
            string minElevString = string.Empty;
            string maxElevString = string.Empty;
            // An empty network, with no pipes, fittings or appurtenances, leaves both elevation
            // columns as empty strings; otherwise InvariantCulture keeps the decimal separator a
            // period whatever the system locale, so with a format of "0.00" a value of 12.5
            // becomes "12.50".
            if (pipeCount > 0 || fittingCount > 0 || appurtenanceCount > 0)
            {
                minElevString = c3dNetwork.MinimumElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                maxElevString = c3dNetwork.MaximumElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
            }

            // Unlike the reference columns, an unset parts list yields an empty string, not
            // GenericLabelNone. The order of the returned array is the column order callers index
            // through the CvxPressureNetwork constants, and the counts are written as plain
            // integer strings.
            string partslistName = string.Empty;
            if (IsValidObjectId(c3dNetwork.PartsListId))
            {
                partslistName = c3dNetwork.PartsListName;
            }

            // now return
            return new string[]
            {
                c3dNetwork.Name,
                SanitizeDescriptionValue(c3dNetwork.Description, lStyle),
                partslistName,
                pipeCount.ToString(),
                fittingCount.ToString(),
                appurtenanceCount.ToString(),
                pipeRunCount.ToString(),
                surfaceName,
                alignmentName,
                minElevString,
                maxElevString,
                pipeLabelStyleName,
                fittingLabelStyleName,
                appurtLabelStyleName,
                c3dNetwork.ModifiedPipePlanLayerName,
                c3dNetwork.ModifiedFittingPlanLayerName,
                c3dNetwork.ModifiedAppurtenancePlanLayerName,
                "0", // Before, this column was "Parcel Layer";
                c3dNetwork.Handle.ToString()
            };
        }
        /// <summary>
        /// Opens its own transaction around the private overload and returns an empty list for an
        /// invalid network id without touching the database.
        /// </summary>
        internal static List<ObjectId> GetPressureNetworkPartsAsObjectIds(ObjectId networkId)
        {
            List<ObjectId> rtnValue = new();
            if (!IsValidObjectId(networkId))
                return rtnValue;

            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                rtnValue = GetPressureNetworkPartsAsObjectIds(ts, networkId);
            }
            return rtnValue;
        }
        /// <summary>
        /// Collects pipes first, then fittings, then appurtenances, skipping invalid ids; an id
        /// that does not open as a PressurePipeNetwork gives an empty list.
        /// </summary>
        private static List<ObjectId> GetPressureNetworkPartsAsObjectIds(Transaction ts, ObjectId networkId)
        {
            List<ObjectId> rtnValue = new();

            using (PressurePipeNetwork net = ts.GetObject(networkId, OpenMode.ForRead) as PressurePipeNetwork)
            {
                if (net == null)
                    return rtnValue;

                // pipes...
                using ObjectIdCollection pipeIds = net.GetPipeIds();
                foreach (ObjectId id in pipeIds)
                {
                    if (!IsValidObjectId(id))
                        continue;
                    rtnValue.Add(id);
                }

                // fittings...
                using ObjectIdCollection fittingIds = net.GetFittingIds();
                foreach (ObjectId id in fittingIds)
                {
                    if (!IsValidObjectId(id))
                        continue;
                    rtnValue.Add(id);
                }

                // appurtenances...
                using ObjectIdCollection appIds = net.GetAppurtenanceIds();
                foreach (ObjectId id in appIds)
                {
                    if (!IsValidObjectId(id))
                        continue;
                    rtnValue.Add(id);
                }
            }
            return rtnValue;
        }
        /// <summary>
        /// One transaction serves all four readers, so the parts are read from a single consistent
        /// view; each ref list is replaced by a new list, not appended to.
        /// </summary>
        internal static void GetPressurePartsByNetworkId(ObjectId networkId, ref List<CvxPressurePipe> pressurePipes, ref List<CvxPressureFitting> pressureFittings, ref List<CvxPressureAppurtenance> pressureAppurtenances, ref List<CvxPressurePipeRun> pressurePipeRuns, LayoutStyle lStyle)
        {
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                pressurePipes = GetPressurePipesByNetworkId(ts, networkId, lStyle);
                pressureFittings = GetPressureFittingsByNetworkId(ts, networkId, lStyle);
                pressureAppurtenances = GetPressureAppurtenancesByNetworkId(ts, networkId, lStyle);
                pressurePipeRuns = GetPressurePipeRunsByNetworkId(ts, networkId, lStyle);
            }
        }
        /// <summary>
        /// Returns (id, name) pairs for every pressure parts list that opens as a PressurePartList,
        /// through the caller's transaction; doSort applies sortByObjectStyleName, otherwise the
        /// collection's own order is kept.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetPressurePartLists(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> partLists = new();

            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            if (civilDoc == null)
                return partLists;

            // An empty list is returned when no Civil document is active; the collection itself is
            // disposed as soon as the loop and sort finish.
            using (PressurePartListCollection subCollection = civilDoc.Styles.GetPressurePartLists())
            {
                foreach (ObjectId id in subCollection)
                {
                    if (!IsValidObjectId(id))
                        continue;
                    using (PressurePartList ppl = ts.GetObject(id, OpenMode.ForRead) as PressurePartList)
                    {
                        if (ppl == null)
                            continue;
                        partLists.Add(new KeyValuePair<ObjectId, string>(id, ppl.Name));
                    }
                }
                if (doSort)
                    partLists.Sort(sortByObjectStyleName);
            }
            return partLists;
        }
        /// <summary>
        /// An invalid network id or an object that is not a pressure network gives an empty list;
        /// otherwise every valid pipe id goes through GetPressurePipeDetails.
        /// </summary>
        internal static List<CvxPressurePipe> GetPressurePipesByNetworkId(Transaction ts, ObjectId networkId, LayoutStyle lStyle)
        {
            List<CvxPressurePipe> retVal = new();

            if (!IsValidObjectId(networkId))
                return retVal;

            using (PressurePipeNetwork net = ts.GetObject(networkId, OpenMode.ForRead) as PressurePipeNetwork)
            {
                if (net != null)
                {
                    using (ObjectIdCollection pipeIds = net.GetPipeIds())
                    {
                        // The alignment cache spans the whole loop: for three pipes on alignment A
                        // followed by one on B, A is opened once and B once, and whichever is
                        // cached last is disposed after the loop.
                        Alignment cachedAlign = null;

                        foreach (ObjectId id in pipeIds)
                        {
                            if (!IsValidObjectId(id))
                                continue;

                            using (PressurePipe pipe = ts.GetObject(id, OpenMode.ForRead) as PressurePipe)
                            {
                                retVal.Add(GetPressurePipeDetails(ts, pipe, ref cachedAlign, lStyle));
                            }
                        }
                        if (cachedAlign != null)
                            cachedAlign.Dispose();
                    }
                }
            }
            // Sorting happens after all pipes are read, so the returned order follows
            // CvxPressurePipeNameAlphanumericComparer and not the order of the network's pipe ids.
            retVal.Sort(new CvxPressurePipeNameAlphanumericComparer());
            return retVal;
        }
        /// <summary>
        /// Fills the properties every pipe has in the object initializer, then adds the conditional
        /// ones: slope, alignment stations, surface cover, style, connected parts, curve data,
        /// vertical segments and nominal diameter. The caller owns c3dCachedAlignment and must
        /// dispose whatever is left in it.
        /// </summary>
        internal static CvxPressurePipe GetPressurePipeDetails(Transaction ts, PressurePipe c3dPipe, ref Alignment c3dCachedAlignment, LayoutStyle lStyle)
        {
            var rtnValue = new CvxPressurePipe(c3dPipe.ObjectId, (int)c3dPipe.PartType)
            {
                Name = c3dPipe.Name,
                Description = SanitizeDescriptionValue(c3dPipe.Description, lStyle),
                RenderMaterial = c3dPipe.Material,
                StartCoordinate = new Point2d(c3dPipe.StartPoint.X, c3dPipe.StartPoint.Y),
                EndCoordinate = new Point2d(c3dPipe.EndPoint.X, c3dPipe.EndPoint.Y),
                StartCenterlineElevation = c3dPipe.StartPoint.Z,
                EndCenterlineElevation = c3dPipe.EndPoint.Z,
                Bearing = c3dPipe.Bearing,
                TwoDLengthCenterToCenter = c3dPipe.Length2DCenterToCenter,
                ThreeDLengthCenterToCenter = c3dPipe.Length3DCenterToCenter,
                InnerDiameter = c3dPipe.InnerDiameter,
                OuterDiameter = c3dPipe.OuterDiameter,
                WallThickness = c3dPipe.WallThickness,
                PartDescription = c3dPipe.PartDescription,
                AutoCADHandle = c3dPipe.Handle.ToString(),
                PropertySetCount = getPropertySetCount(ts, c3dPipe),
                Violations = new string[0],
                Connections = c3dPipe.ConnectionCount,
                IsReferenceObject = c3dPipe.IsReferenceSubObject
            };
            // Slope is only taken for a pipe that has neither vertical segments nor a vertical
            // curve; for the others it keeps the CvxPressurePipe default.
            if (!c3dPipe.HasVerticalSegments && !c3dPipe.IsVerticalCurve)
                rtnValue.Slope = c3dPipe.Slope;

            // When the reference alignment is valid, the cached alignment is reopened only if it
            // is empty or belongs to a different alignment id, so consecutive pipes on one
            // alignment skip the GetObject call.
            if (IsValidObjectId(c3dPipe.ReferenceAlignmentId) == true)
            {
                if (c3dCachedAlignment == null)
                {
                    c3dCachedAlignment = ts.GetObject(c3dPipe.ReferenceAlignmentId, OpenMode.ForRead) as Alignment;
                }
                else
                {
                    if (c3dPipe.ReferenceAlignmentId != c3dCachedAlignment.ObjectId)
                        c3dCachedAlignment = ts.GetObject(c3dPipe.ReferenceAlignmentId, OpenMode.ForRead) as Alignment;
                }
                // If the id does not open as an Alignment the cache becomes null and the alignment
                // name, stations and offsets stay unset.
                if (c3dCachedAlignment != null)
                {
                    rtnValue.ReferenceAlignmentName = c3dPipe.ReferenceAlignmentName;
                    // The station and offset getters can throw; catching here leaves any values
                    // not yet read at their defaults, and the formatted strings below are still
                    // built from whatever values rtnValue holds.
                    try
                    {
                        rtnValue.StartStation = c3dPipe.StartStation;
                        rtnValue.EndStation = c3dPipe.EndStation;
                        rtnValue.StartOffset = c3dPipe.StartOffset;
                        rtnValue.EndOffset = c3dPipe.EndOffset;
                    }
                    catch
                    {
                        // This can occur when a violation is present.
                    }
                    // Start and end station strings are both produced through the cached
                    // alignment, using the layout's station display format and alignment station
                    // format.
                    rtnValue.FormattedStartStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dCachedAlignment, rtnValue.StartStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                    rtnValue.FormattedEndStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dCachedAlignment, rtnValue.EndStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                }
            }

            // Cover values are read only when a reference surface is set; otherwise MinimumCover
            // and MaximumCover keep their defaults.
            if (IsValidObjectId(c3dPipe.ReferenceSurfaceId) == true)
            {
                rtnValue.ReferenceSurfaceName = c3dPipe.ReferenceSurfaceName;
                rtnValue.MinimumCover = c3dPipe.MinimumCover;
                rtnValue.MaximumCover = c3dPipe.MaximumCover;
            }

            if (IsValidObjectId(c3dPipe.StyleId) == true)
            {
                rtnValue.ObjectStyleName = c3dPipe.StyleName;
            }

            // ideally, there will be no null or reference objects passed into this method (these checks are built into other methods which call this one).
            // Still, worthwhile to make these checks since there just might be some use case which makes my assumption un-reliable.
            if (IsValidObjectId(c3dPipe.StartPartId) == true)
            {
                // The connected part id is stored even if the object then fails to open as a
                // PressurePart; only the name depends on that cast.
                rtnValue.StartPartId = c3dPipe.StartPartId;
                using (PressurePart part = ts.GetObject(c3dPipe.StartPartId, OpenMode.ForRead) as PressurePart)
                {
                    if (part != null)
                    {
                        rtnValue.StartPartName = part.Name;
                    }
                }
            }
            if (IsValidObjectId(c3dPipe.EndPartId) == true)
            {
                rtnValue.EndPartId = c3dPipe.EndPartId;
                using (PressurePart part = ts.GetObject(c3dPipe.EndPartId, OpenMode.ForRead) as PressurePart)
                {
                    if (part != null)
                    {
                        rtnValue.EndPartName = part.Name;
                    }
                }
            }

            // Vertical radius applies only to a vertical curve, while radius, chord, centre point
            // and the start and end directions apply only to a horizontally curved pipe;
            // RadiusPoint keeps just X and Y of the centre point.
            if (c3dPipe.IsVerticalCurve == true)
                rtnValue.VerticalRadius = c3dPipe.VerticalRadius;
            if (c3dPipe.IsCurve == true)
            {
                rtnValue.HorizontalRadius = c3dPipe.HorizontalRadius;
                rtnValue.ChordLength = c3dPipe.ChordLength;
                rtnValue.RadiusPoint = new Point2d(c3dPipe.CenterPointLocation.X, c3dPipe.CenterPointLocation.Y);

                rtnValue.StartDirection = c3dPipe.StartDir;
                rtnValue.EndDirection = c3dPipe.EndDir;
            }
            if (c3dPipe.HasVerticalSegments)
            {
                // Only the number of vertical segments is kept, not the segments themselves.
                rtnValue.VerticalSegments = c3dPipe.GetVerticalSegments().Length;
            }

            // Clone of SharedResources.GetPropertyValue()
            if (c3dPipe.PartData.GetProperty(nominalDiameterId).Value != null)
            {
                // The property value is checked for null before ToString, so a pipe without a
                // nominal diameter value leaves NominalDiameterDescription unset.
                rtnValue.NominalDiameterDescription = c3dPipe.PartData.GetProperty(nominalDiameterId).Value.ToString();
            }

            return rtnValue;
        }
        /// <summary>
        /// A pipe counts as intermediate when some pipe run of its network contains it but neither
        /// starts nor ends with it. For a run [P1, P2, P3], P2 gives true while P1 and P3 give
        /// false; a pipe in a one-pipe run or in no run gives false.
        /// </summary>
        internal static bool IsPressurePipeIntermediateInPipeRun(ObjectId pipeId)
        {
            if (!IsValidObjectId(pipeId))
                return false;

            // The run pipe ids are copied into arrays inside the transaction, so the membership
            // test below runs after the transaction has closed and works only on ObjectId values.
            List<ObjectId[]> pipeIdArrays = new();
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // The network id comes from the pipe itself, so only the runs of the pipe's own
                // network are searched.
                ObjectId netId = ObjectId.Null;
                using (PressurePipe pipe = ts.GetObject(pipeId, OpenMode.ForRead) as PressurePipe)
                {
                    netId = pipe.NetworkId;
                }

                using (PressurePipeNetwork net = ts.GetObject(netId, OpenMode.ForRead) as PressurePipeNetwork)
                {
                    if (net != null)
                    {
                        if (net.HasPipeRun == true) // routine to create the netDetail does not run this if it does not have Pipe Runs! OK to not dispose of pipeRun if we do not need to retrieve the pipe Ids
                        {
                            foreach (PressurePipeRun pr in net.PipeRuns)
                            {
                                pipeIdArrays.Add(GetPressurePipeRunPipeIds(ts, pr).ToArray());
                            }
                        }
                    }
                }
            }

            foreach (ObjectId[] ids in pipeIdArrays)
            {
                // Contains is tested first, so First and Last decide only for runs that hold the
                // pipe; the first matching run returns true at once.
                if (ids.Contains(pipeId) == true && ids.First() != pipeId && ids.Last() != pipeId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Mirrors GetPressurePipesByNetworkId for fittings: same validity checks, the same ref
        /// alignment cache passed to GetPressureFittingDetails and disposed after the loop.
        /// </summary>
        internal static List<CvxPressureFitting> GetPressureFittingsByNetworkId(Transaction ts, ObjectId networkId, LayoutStyle lStyle)
        {
            List<CvxPressureFitting> retVal = new();

            if (!IsValidObjectId(networkId))
                return retVal;

            using (PressurePipeNetwork net = ts.GetObject(networkId, OpenMode.ForRead) as PressurePipeNetwork)
            {
                if (net != null)
                {
                    using (ObjectIdCollection fittingIds = net.GetFittingIds())
                    {
                        Alignment cachedAlign = null;

                        foreach (ObjectId id in fittingIds)
                        {
                            if (!IsValidObjectId(id))
                                continue;

                            using (PressureFitting fitting = ts.GetObject(id, OpenMode.ForRead) as PressureFitting)
                            {
                                retVal.Add(GetPressureFittingDetails(ts, fitting, ref cachedAlign, lStyle));
                            }
                        }
                        if (cachedAlign != null)
                            cachedAlign.Dispose();
                    }
                }
            }
            // The result is ordered by CvxPressureFittingNameAlphanumericComparer after all
            // fittings are read, not in the order of the network's fitting ids.
            retVal.Sort(new CvxPressureFittingNameAlphanumericComparer());
            return retVal;
        }
    }
}
