/*
 * Reads Civil 3D assemblies, subassemblies and corridors from the active drawing and turns them
 * into rows and detail objects for the explorer's lists. Corridor, assembly and subassembly data
 * is linked through assembly ids: each corridor baseline region names one assembly, and each
 * subassembly names its parent assembly. Most methods take a caller's transaction and open every
 * object read-only inside it, while a few entry points start their own transaction on the active
 * document. Invalid ids and objects that do not open as the expected type are skipped or yield
 * empty or default results, so callers get partial data rather than an exception for those cases.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Maps every valid corridor of the active civil document to the assembly ids used by its
        /// baseline regions, in baseline then region order. The list keeps one entry per region, so
        /// an assembly used by three regions appears three times; subassembly region counts rely on
        /// those repeats. Returns an empty map when there is no active civil document.
        /// </summary>
        internal static Dictionary<ObjectId, List<ObjectId>> GetCorridorIdsAndReferencedAssemblyIds(Transaction ts)
        {
            var corridorIdsAndReferencedAssemblyIds = new Dictionary<ObjectId, List<ObjectId>>();

            CivilDocument doc = CivilApplication.ActiveDocument;
            if (doc is null)
            {
                return corridorIdsAndReferencedAssemblyIds;
            }

            using (var corridors = doc.CorridorCollection)
            {
                foreach (ObjectId corridorId in corridors)
                {
                    if (IsValidObjectId(corridorId))
                    {
                        using (Corridor corridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor)
                        {
                            if (corridor is not null)
                            {
                                var newAssemblyIds = new List<ObjectId>();
                                foreach (Baseline bl in corridor.Baselines)
                                {
                                    foreach (BaselineRegion br in bl.BaselineRegions)
                                    {
                                        if (IsValidObjectId(br.AssemblyId))
                                        {
                                            newAssemblyIds.Add(br.AssemblyId);
                                        }
                                    }
                                }

                                // A corridor with no valid region assemblies still gets an entry
                                // with an empty list.
                                corridorIdsAndReferencedAssemblyIds.Add(corridorId, newAssemblyIds);
                            }
                        }
                    }
                }
            }

            return corridorIdsAndReferencedAssemblyIds;
        }

        /// <summary>
        /// Returns id and name pairs for each valid assembly in the active document that opens as
        /// an Assembly, in collection order, or an empty list when there is no active civil
        /// document.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetAllAssemblies(Transaction ts)
        {
            var myItems = new List<KeyValuePair<ObjectId, string>>();

            CivilDocument doc = CivilApplication.ActiveDocument;
            if (doc is null)
            {
                return myItems;
            }

            using (var assemblies = doc.AssemblyCollection)
            {
                foreach (ObjectId assemblyId in assemblies)
                {
                    if (IsValidObjectId(assemblyId))
                    {
                        using (Assembly assembly = ts.GetObject(assemblyId, OpenMode.ForRead) as Assembly)
                        {
                            if (assembly is not null)
                            {
                                myItems.Add(new KeyValuePair<ObjectId, string>(assemblyId, assembly.Name));
                            }
                        }
                    }
                }
            }

            return myItems;
        }

        /// <summary>
        /// Builds one assembly row keyed by the assembly handle string. When the id does not open
        /// as an Assembly, or the filter rejects it, the result is an empty key with an empty
        /// array. mySubAsmCount is still written whenever the details were computed, even for a
        /// filtered-out assembly.
        /// </summary>
        internal static KeyValuePair<string, string[]> GetAssemblyPropertiesByObjectId(
            Transaction ts, ObjectId assemblyId, ref int mySubAsmCount, CvxAssemblyFilter assemblyFilter, LayoutStyle lStyle)
        {
            KeyValuePair<string, string[]> myItem = new KeyValuePair<string, string[]>("", new string[0]);

            using (Assembly c3dAssembly = ts.GetObject(assemblyId, OpenMode.ForRead) as Assembly)
            {
                if (c3dAssembly is not null)
                {
                    string[] assemblyDetailsByAssembly = GetAssemblyDetailsByAssembly(ts, c3dAssembly, ref mySubAsmCount, assemblyFilter, lStyle);
                    // An empty details array is how GetAssemblyDetailsByAssembly signals that the
                    // filter excluded this assembly.
                    if (assemblyDetailsByAssembly.Length == 0)
                    {
                        return myItem;
                    }

                    myItem = new KeyValuePair<string, string[]>(
                        c3dAssembly.Handle.ToString(),
                        assemblyDetailsByAssembly);
                }
            }

            return myItem;
        }

        /// <summary>
        /// Collects the display values for one assembly and applies the referenced or unreferenced
        /// filter. The filter can only be checked after the corridor scan, because it depends on
        /// how many corridors use the assembly. The returned array has eleven entries in a fixed
        /// column order: name, description, style, code set style, corridor count, region count,
        /// subassembly count, offset assembly count, type, handle and property set count. Any
        /// consumer that indexes into it depends on that order.
        /// </summary>
        internal static string[] GetAssemblyDetailsByAssembly(
            Transaction ts, Assembly c3dAssembly, ref int mySubAsmCount, CvxAssemblyFilter assemblyFilter, LayoutStyle lStyle)
        {
            // Style names default to empty when the style id is invalid or does not open as the
            // expected style type.
            string myAsmCodeSetStyle = string.Empty;
            ObjectId myAsmCodeSetStyleId = c3dAssembly.CodeSetStyleId;
            if (IsValidObjectId(myAsmCodeSetStyleId))
            {
                using (CodeSetStyle codeSetStyle = myAsmCodeSetStyleId.GetObject(OpenMode.ForRead) as CodeSetStyle)
                {
                    if (codeSetStyle is not null)
                    {
                        myAsmCodeSetStyle = codeSetStyle.Name;
                    }
                }
            }

            string myAsmType = CvxLocalize.GetAssemblyTypeEnumToText(c3dAssembly.Type);
            // Written through the ref parameter so the caller receives the count even when this
            // method returns an empty array.
            mySubAsmCount = GetSubAssemblyCountByAssembly(ts, c3dAssembly);

            string myAsmStyle = string.Empty;
            ObjectId myAsmStyleId = c3dAssembly.StyleId;
            if (IsValidObjectId(myAsmStyleId))
            {
                using (AssemblyStyle assemblyStyle = myAsmStyleId.GetObject(OpenMode.ForRead) as AssemblyStyle)
                {
                    if (assemblyStyle is not null)
                    {
                        myAsmStyle = assemblyStyle.Name;
                    }
                }
            }

            var referencedCorridorIds = new List<ObjectId>();
            // Passing false means corridors are counted whether or not they rebuild automatically.
            // The ref list is replaced inside the call, so its starting content does not matter.
            GetCorridorRegionsReferencedToAssemblyId(ts, c3dAssembly.ObjectId, false, ref referencedCorridorIds, out int corridorRegionCount, lStyle);
            // Filtered out: only referenced assemblies are wanted, and no corridor uses this one.
            if (assemblyFilter is CvxAssemblyFilter.ShowReferencedAssemblies && referencedCorridorIds.Count == 0)
            {
                return new string[0];
            }

            // Filtered out: only unreferenced assemblies are wanted, and at least one corridor
            // uses this one.
            if (assemblyFilter is CvxAssemblyFilter.ShowUnreferencedAssemblies && referencedCorridorIds.Count > 0)
            {
                return new string[0];
            }

            return new string[]
            {
                c3dAssembly.Name,
                SanitizeDescriptionValue(c3dAssembly.Description, lStyle),
                myAsmStyle,
                myAsmCodeSetStyle,
                referencedCorridorIds.Count.ToString(),
                corridorRegionCount.ToString(),
                mySubAsmCount.ToString(),
                c3dAssembly.OffsetAssemblies.Count.ToString(),
                myAsmType,
                c3dAssembly.Handle.ToString(),
                getPropertySetCount(ts, c3dAssembly).ToString()
            };
        }

        /// <summary>
        /// Wrapper that opens the assembly by id and returns 0 when the id is invalid or does not
        /// open as an Assembly.
        /// </summary>
        internal static int GetSubAssemblyCountByAssemblyId(Transaction ts, ObjectId assemblyId)
        {
            int subAsmCount = 0;

            if (IsValidObjectId(assemblyId))
            {
                using (Assembly c3dAssembly = ts.GetObject(assemblyId, OpenMode.ForRead) as Assembly)
                {
                    if (c3dAssembly is not null)
                    {
                        subAsmCount = GetSubAssemblyCountByAssembly(ts, c3dAssembly);
                    }
                }
            }

            return subAsmCount;
        }

        /// <summary>
        /// Sums the subassembly ids in every group of the assembly itself and in every group of
        /// each offset assembly. For example, groups holding 3 and 2 subassemblies plus one offset
        /// assembly whose group holds 4 give 9. Ids are counted, not opened, so their validity is
        /// not checked here.
        /// </summary>
        internal static int GetSubAssemblyCountByAssembly(Transaction ts, Assembly c3dAssembly)
        {
            int subAsmCount = 0;

            foreach (AssemblyGroup group in c3dAssembly.Groups)
            {
                using (ObjectIdCollection subassemblyIds = group.GetSubassemblyIds())
                {
                    subAsmCount += subassemblyIds.Count;
                }
            }

            foreach (OffsetAssembly offsetAssembly in c3dAssembly.OffsetAssemblies)
            {
                foreach (AssemblyGroup group in offsetAssembly.Groups)
                {
                    using (ObjectIdCollection subassemblyIds = group.GetSubassemblyIds())
                    {
                        subAsmCount += subassemblyIds.Count;
                    }
                }
            }

            return subAsmCount;
        }

        /// <summary>
        /// Finds every corridor region in the active document that uses the given assembly.
        /// filteredCorridorIds receives the distinct corridor ids and regionCount the total number
        /// of regions. For example, regions (C1, baseline 0, region 0), (C1, baseline 0, region 2)
        /// and (C2, baseline 1, region 0) give two corridor ids and a region count of 3.
        /// </summary>
        internal static List<CvxCorridorRegion> GetCorridorRegionsReferencedToAssemblyId(
            Transaction ts, ObjectId assemblyId, bool isFilterByAutoRebuild, ref List<ObjectId> filteredCorridorIds, out int regionCount, LayoutStyle lStyle)
        {
            var corridorRegions = new List<CvxCorridorRegion>();
            // The ref list is always replaced with a new one, so any ids the caller put in it are
            // dropped, and it stays empty when there is no active document.
            filteredCorridorIds = new List<ObjectId>();
            regionCount = 0;

            CivilDocument doc = CivilApplication.ActiveDocument;
            if (doc is null)
            {
                return corridorRegions;
            }

            using (var corridors = doc.CorridorCollection)
            {
                corridorRegions = GetCorridorRegionsFromCorridorIdsByAssemblyId(ts, assemblyId, isFilterByAutoRebuild, lStyle, corridors.ToList());
            }

            // A corridor with several matching regions is listed only once, in the order its first
            // region was found.
            foreach (CvxCorridorRegion region in corridorRegions)
            {
                if (!filteredCorridorIds.Contains(region.CorridorId))
                {
                    filteredCorridorIds.Add(region.CorridorId);
                }
            }

            regionCount = corridorRegions.Count;

            return corridorRegions;
        }

        /// <summary>
        /// Gathers the regions that use each subassembly's parent assembly, searching only the
        /// corridors already recorded on that subassembly. It runs under its own transaction on the
        /// active document. A region is added only once, by corridor id, baseline index and region
        /// index, because several subassemblies can share one assembly and would otherwise report
        /// the same regions again.
        /// </summary>
        internal static List<CvxCorridorRegion> GetCorridorRegionsFromCorridorIdsByAssemblyId(
            List<CvxSubassembly> cvxSubassemblies, bool isFilterByAutoRebuild, LayoutStyle lStyle)
        {
            var corridorRegions = new List<CvxCorridorRegion>();

            using Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction();

            foreach (CvxSubassembly subassembly in cvxSubassemblies)
            {
                List<CvxCorridorRegion> corridorRegionsBySubassembly = GetCorridorRegionsFromCorridorIdsByAssemblyId(
                    ts, subassembly.AssemblyId, isFilterByAutoRebuild, lStyle, subassembly.CorridorIds);
                foreach (CvxCorridorRegion region in corridorRegionsBySubassembly)
                {
                    // Linear search over the regions collected so far, so the cost grows with the
                    // square of the region count.
                    if (corridorRegions.Where(x => x.CorridorId == region.CorridorId
                        && x.BaselineIndex == region.BaselineIndex
                        && x.RegionIndex == region.RegionIndex).Count() <= 0)
                    {
                        corridorRegions.Add(region);
                    }
                }
            }

            return corridorRegions;
        }

        /// <summary>
        /// Walks the given corridors and asks each baseline for its regions that use assemblyId.
        /// When isFilterByAutoRebuild is true, corridors that do not rebuild automatically are
        /// skipped entirely.
        /// </summary>
        internal static List<CvxCorridorRegion> GetCorridorRegionsFromCorridorIdsByAssemblyId(
            Transaction ts, ObjectId assemblyId, bool isFilterByAutoRebuild, LayoutStyle lStyle, List<ObjectId> corridorIds)
        {
            var corridorRegions = new List<CvxCorridorRegion>();

            foreach (ObjectId corridorId in corridorIds)
            {
                if (IsValidObjectId(corridorId))
                {
                    using (Corridor corridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor)
                    {
                        if (corridor is not null)
                        {
                            if (isFilterByAutoRebuild && !corridor.RebuildAutomatic)
                            {
                                continue;
                            }

                            // Starts at -1 and is incremented before use, so the first baseline
                            // gets index 0. These zero-based indexes identify regions in the
                            // deduplication above.
                            int baselineIndex = -1;
                            foreach (Baseline baseline in corridor.Baselines)
                            {
                                baselineIndex++;
                                corridorRegions.AddRange(
                                    getCorridorRegionsListByBaseline(ts, corridor, baseline, baselineIndex, assemblyId, true, lStyle));
                            }
                        }
                    }
                }
            }

            return corridorRegions;
        }

        /// <summary>
        /// Returns the code set style id of the subassembly's parent assembly. The result is
        /// ObjectId.Null when the subassembly or its assembly does not open as the expected type.
        /// It uses its own transaction on the active document.
        /// </summary>
        internal static ObjectId GetCodeSetStyleIdBySubAssemblyId(ObjectId subAssemblyId)
        {
            var codeSetStyleId = ObjectId.Null;

            using Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction();

            using (Subassembly subAssembly = ts.GetObject(subAssemblyId, OpenMode.ForRead) as Subassembly)
            {
                if (subAssembly is not null)
                {
                    using (Assembly assembly = ts.GetObject(subAssembly.AssemblyId, OpenMode.ForRead) as Assembly)
                    {
                        if (assembly is not null)
                        {
                            codeSetStyleId = assembly.CodeSetStyleId;
                        }
                    }
                }
            }

            return codeSetStyleId;
        }

        /// <summary>
        /// Builds a detail object for every valid subassembly in the active document and returns
        /// them sorted with CvxSubassembly.CompareTo. The document is locked and one transaction is
        /// used for the whole scan. The corridor-to-assembly map is built once up front and shared
        /// by every subassembly, rather than being rebuilt for each one. Returns an empty list when
        /// there is no active civil document.
        /// </summary>
        internal static List<CvxSubassembly> GetSubassemblies(LayoutStyle lStyle)
        {
            var subassemblies = new List<CvxSubassembly>();

            CivilDocument doc = CivilApplication.ActiveDocument;
            if (doc is null)
            {
                return subassemblies;
            }

            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                var corridorIdsAndReferencedAssemblyIds = GetCorridorIdsAndReferencedAssemblyIds(ts);
                using (var subassemblyCollection = doc.SubassemblyCollection)
                {
                    foreach (ObjectId subassemblyId in subassemblyCollection)
                    {
                        if (IsValidObjectId(subassemblyId))
                        {
                            using (Subassembly c3dSubassembly = ts.GetObject(subassemblyId, OpenMode.ForRead) as Subassembly)
                            {
                                if (c3dSubassembly is not null)
                                {
                                    // An empty group name is passed because this scan works from
                                    // the document collection, not from an assembly group.
                                    subassemblies.Add(GetSubassemblyProperties
                                        (ts, c3dSubassembly, corridorIdsAndReferencedAssemblyIds, lStyle, string.Empty));
                                }
                            }
                        }
                    }
                }
            }

            subassemblies.Sort((x, y) => x.CompareTo(y));

            return subassemblies;
        }

        /// <summary>
        /// Single-subassembly entry point. It rebuilds the full corridor-to-assembly map on every
        /// call, so calling it in a loop scans all corridors each time.
        /// </summary>
        internal static CvxSubassembly GetSubassemblyProperties(Transaction ts, ObjectId subassemblyId, LayoutStyle lStyle, string groupName)
        {
            CvxSubassembly detail;
            using (Subassembly c3dSubassembly = ts.GetObject(subassemblyId, OpenMode.ForRead) as Subassembly)
            {
                var corridorIdsAndRefAssemblyIds = GetCorridorIdsAndReferencedAssemblyIds(ts);
                detail = GetSubassemblyProperties(ts, c3dSubassembly, corridorIdsAndRefAssemblyIds, lStyle, groupName);
            }

            return detail;
        }

        /// <summary>
        /// Fills a CvxSubassembly from the subassembly, its parent assembly and the precomputed
        /// corridor map. CorridorsCount is the number of corridors whose regions use the parent
        /// assembly. RegionsCount is the number of those regions.
        /// </summary>
        internal static CvxSubassembly GetSubassemblyProperties(Transaction ts, Subassembly c3dSubassembly,
            Dictionary<ObjectId, List<ObjectId>> corridors, LayoutStyle lStyle, string groupName)
        {
            // The assembly name stays GenericLabelNone when there is no parent assembly, and
            // becomes GenericLabelNoName when the parent has an empty name.
            string subAssemblyName = lStyle.GenericLabelNone;
            if (c3dSubassembly.HasParentAssembly && IsValidObjectId(c3dSubassembly.AssemblyId))
            {
                using (Assembly subAssembly = ts.GetObject(c3dSubassembly.AssemblyId, OpenMode.ForRead) as Assembly)
                {
                    if (subAssembly is not null)
                    {
                        if (string.IsNullOrEmpty(subAssembly.Name))
                        {
                            subAssemblyName = lStyle.GenericLabelNoName;
                        }
                        else
                        {
                            subAssemblyName = subAssembly.Name;
                        }
                    }
                }
            }

            var assemblyIdAssignedToCorridor = new List<ObjectId>();
            int regionCount = 0;
            // Counts regions by exploiting the repeated ids in the map. If corridor A lists [X, X,
            // Y] and corridor B lists [X], a subassembly on assembly X gets corridors [A, B] and a
            // region count of 3.
            foreach (KeyValuePair<ObjectId, List<ObjectId>> corridor in corridors)
            {
                var assemblyIds = corridor.Value;
                if (assemblyIds.Contains(c3dSubassembly.AssemblyId))
                {
                    assemblyIdAssignedToCorridor.Add(corridor.Key);
                    foreach (ObjectId assemblyId in assemblyIds)
                    {
                        if (assemblyId == c3dSubassembly.AssemblyId)
                        {
                            regionCount++;
                        }
                    }
                }
            }

            var detail = new CvxSubassembly()
            {
                Name = c3dSubassembly.Name,
                Description = SanitizeDescriptionValue(c3dSubassembly.Description, lStyle),
                Id = c3dSubassembly.Id,
                Version = c3dSubassembly.Version,
                Status = c3dSubassembly.Status,
                AssemblyId = c3dSubassembly.AssemblyId,
                AssemblyName = subAssemblyName,
                CorridorIds = assemblyIdAssignedToCorridor,
                Mode = c3dSubassembly.GeometryGenerator.GeometryGenerateMode,
                LinksCount = c3dSubassembly.Links.Count,
                PointsCount = c3dSubassembly.Points.Count,
                ShapesCount = c3dSubassembly.Shapes.Count,
                CorridorsCount = assemblyIdAssignedToCorridor.Count,
                RegionsCount = regionCount,
                ClassName = c3dSubassembly.GeometryGenerator.MacroOrClassName,
                ProjectOrAssemblyName = c3dSubassembly.GeometryGenerator.ProjectOrAssemblyName,
                PropertySetCount = getPropertySetCount(ts, c3dSubassembly),
                CodeSetStyleName = c3dSubassembly.CodeSetStyleName,
                GroupName = groupName,
                AutoCADHandle = c3dSubassembly.Handle.ToString(),
                IsUsed = c3dSubassembly.IsUsed,
                IsFromSubassemblyComposer = c3dSubassembly.IsFromSubassemblyComposer,
                HasParentAssembly = c3dSubassembly.HasParentAssembly
            };

            // Parameters and violations are added after construction, from helper methods.
            detail.Parameters = GetSubassemblyParameters(ts, c3dSubassembly, lStyle);
            // OffsetToAssembly is only read when a parent assembly exists; otherwise the property
            // keeps its default value.
            if (c3dSubassembly.HasParentAssembly)
            {
                detail.OffsetToAssembly = c3dSubassembly.OffsetToAssembly;
            }

            detail.Violations = GetSubassemblyViolations(c3dSubassembly);

            return detail;
        }

        /// <summary>
        /// Produces tooltip-formatted violation messages for the subassembly. Status holds a single
        /// value, so at most one of the two status messages appears, and the unused message can be
        /// added to it. The result therefore has zero to two entries.
        /// </summary>
        internal static string[] GetSubassemblyViolations(Subassembly c3dSubassembly)
        {
            var myViolations = new List<string>();

            if (c3dSubassembly.Status is SubassemblyStatus.MissingDefinition)
            {
                myViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_SubassemblyFileNotFound")));
            }

            if (c3dSubassembly.Status is SubassemblyStatus.OutOfDate)
            {
                myViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_SubassemblyOutOfDate")));
            }

            if (!c3dSubassembly.IsUsed)
            {
                myViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_SubassemblyUnassigned")));
            }

            return myViolations.ToArray();
        }

        /// <summary>
        /// Reports which side an assembly group builds toward: -1 for left, 1 for right, 0
        /// otherwise. Subassemblies without a side are ignored. The first subassembly that has a
        /// side sets the direction, and any later one on the opposite side makes the result 0. For
        /// example, Left, Left, Right gives 0, while Left then a sideless one gives -1. An invalid
        /// id, or an id that does not open as a Subassembly, anywhere in the group also returns 0.
        /// </summary>
        internal static int GetSubAssemblyGroupSide(Transaction ts, AssemblyGroup c3dAssemblyGroup)
        {
            int myGroupSide = 0;

            using (ObjectIdCollection subassemblyIds = c3dAssemblyGroup.GetSubassemblyIds())
            {
                int subAssemblyIndex = -1;
                foreach (ObjectId subAssemblyId in subassemblyIds)
                {
                    if (!IsValidObjectId(subAssemblyId))
                    {
                        return 0;
                    }

                    using (Subassembly c3dSubassembly = ts.GetObject(subAssemblyId, OpenMode.ForRead) as Subassembly)
                    {
                        if (c3dSubassembly is null)
                        {
                            return 0;
                        }

                        if (!c3dSubassembly.HasSide)
                        {
                            continue;
                        }

                        // The index only advances for subassemblies that have a side, so index 0
                        // means the first sided one, not the first in the group.
                        subAssemblyIndex++;
                        if (subAssemblyIndex == 0)
                        {
                            if (c3dSubassembly.Side == SubassemblySideType.Left)
                            {
                                myGroupSide = -1;
                            }
                            else if (c3dSubassembly.Side == SubassemblySideType.Right)
                            {
                                myGroupSide = 1;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if ((c3dSubassembly.Side == SubassemblySideType.Left && myGroupSide == 1) || (c3dSubassembly.Side == SubassemblySideType.Right && myGroupSide == -1))
                            {
                                return 0;
                            }
                        }
                    }
                }
            }

            return myGroupSide;
        }

        /// <summary>
        /// Resolves a resource id through the subassembly. A null or empty id is returned unchanged
        /// without a lookup.
        /// </summary>
        private static string getSubAssemblyResourceString(Transaction ts, Subassembly c3dSubAssembly, string myResourceId)
        {
            string myResourceProperty = myResourceId;
            if (!string.IsNullOrEmpty(myResourceId))
            {
                myResourceProperty = c3dSubAssembly.GetResourceString(myResourceId);
            }

            return myResourceProperty;
        }

        /// <summary>
        /// Entry point that opens the subassembly in its own transaction on the active document and
        /// returns its parameters. The list is empty when the id does not open as a Subassembly.
        /// </summary>
        internal static List<CvxSubassemblyParameter> GetSubassemblyParameters(ObjectId subassemblyId, LayoutStyle lStyle)
        {
            var myItems = new List<CvxSubassemblyParameter>();

            using Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction();

            using (Subassembly c3dSubassembly = ts.GetObject(subassemblyId, OpenMode.ForRead) as Subassembly)
            {
                if (c3dSubassembly is not null)
                {
                    myItems = GetSubassemblyParameters(ts, c3dSubassembly, lStyle);
                }
            }

            return myItems;
        }
    }
}
