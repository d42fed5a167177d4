/*
 * Reads Civil 3D objects from the active drawing and turns them into Civ* export items in two
 * phases. The Get* methods scan one drawing collection, report unusable objects through
 * OnInvalidElementFound, build a shallow item with CreateCivilizedObject, register it in
 * parameters.LookupTable and raise OnItemFound. The Extract overloads later find the same drawing
 * object again by comparing the decimal string of its handle with Head.UniqueHandle. They then
 * fill in child items and set ExportFlags.IsExtracted. The public methods each start their own
 * transaction on the MDI active document's database, and only the erase and rebuild methods
 * commit. The remaining methods build a DEX3 corridor container, count or rebuild corridors, and
 * flatten Prospector folder trees into handle-pair lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.CVE.Data.Civil;
using System.Linq;
using Microsoft.Win32;
using Lanvitec.Math.Geometry3D;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Runtime;
using Lanvitec.Math;
using Lanvitec.Math.Core;
using CivLink = Autodesk.Civil.DatabaseServices.Link;
using AcadApplication = Autodesk.AutoCAD.ApplicationServices.Application;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using Exception = System.Exception;

namespace Autodesk.Civil.CivilView
{
    /// <summary>
    /// The On... event raisers called throughout come from CivItemEvents. NetApi declares no
    /// fields, so each call reads CivilApplication.ActiveDocument and the MDI active document
    /// afresh, and results depend on whichever drawing is active at that moment.
    /// </summary>
    public class NetApi : CivItemEvents
    {
        #region Alignments

        /// <summary>
        /// Returns only siteless alignments; sited ones are left to GetSiteAlignments, so calling
        /// both covers every alignment id once. Each returned item carries the names of its
        /// finished-ground profiles that have a nonzero length.
        /// </summary>
        public IList<CivAlignment> GetAlignments(ExportParameters parameters)
        {
            var output = new List<CivAlignment>();

            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = Autodesk.AutoCAD.ApplicationServices.Core.Application
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Starts at -1 and is incremented before any skip, so elementIndex is the
                // alignment's position in GetAlignmentIds, gaps included. For example, with ids
                // [sited A, siteless B], B is created with index 1.
                int alignmentIndex = -1;
                foreach (var alignmentId in civilDoc.GetAlignmentIds())
                {
                    alignmentIndex += 1;

                    var alignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment;
                    if (alignment is not null)
                    {
                        // Sited alignments are skipped silently, with no invalid-element event,
                        // because they are not errors here.
                        if (!alignment.IsSiteless) continue;
                        // Zero entities is checked before zero length, so an alignment with
                        // neither entities nor length reports only AlignmentOfZeroEntities.
                        if (alignment.Entities.Count == 0)
                        {
                            OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Alignment, InvalidItemReason.AlignmentOfZeroEntities));
                            continue;
                        }
                        if (alignment.Length == 0.0)
                        {
                            OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Alignment, InvalidItemReason.ZeroLengthAlignment));
                            continue;
                        }

                        // Top-level items have no parent. The index and parameters decide how
                        // CreateCivilizedObject builds the item and its names.
                        var civAlignment = alignment.CreateCivilizedObject(
                            parent: null,
                            elementIndex: alignmentIndex,
                            parameters: parameters);

                        // Only names are collected at this stage; the Profile items themselves are
                        // built later by ExtractProfiles.
                        foreach (ObjectId profileId in alignment.GetProfileIds())
                        {
                            // Ids that do not open as a Profile are skipped rather than reported.
                            if (ts.GetObject(profileId, OpenMode.ForRead) is not Profile profile)
                                continue;
                            if (profile.Length == 0.0)
                                continue;
                            // Only FG profiles are listed, the same filter ExtractProfiles
                            // applies, so the listed names and the extracted profiles agree.
                            if (profile.ProfileType != ProfileType.FG)
                                continue;

                            // GetProfileName starts its own transaction while this one is still
                            // open and reopens the profile by id only to read its name.
                            civAlignment.ProfileNames.Add(GetProfileName(profileId));
                        }

                        output.Add(civAlignment);

                        // Registering the item lets later stages find it through the lookup table.
                        parameters.LookupTable.Add(civAlignment);
                        OnItemFound(new CivItemFoundEventArgs(civAlignment.FullName));
                    }
                    else
                    {
                        // The id did not open as an Alignment, so it is reported and no item is
                        // produced. The index has still advanced.
                        OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Alignment, InvalidItemReason.InvalidObject));
                        continue;
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Mirror of GetAlignments for alignments that belong to a site. It uses the same index
        /// rule, so elementIndex is again the position among all alignment ids, not among site
        /// alignments only.
        /// </summary>
        public IList<CivAlignment> GetSiteAlignments(ExportParameters parameters)
        {
            var output = new List<CivAlignment>();

            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = Autodesk.AutoCAD.ApplicationServices.Core.Application
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                int alignmentIndex = -1;
                foreach (var alignmentId in civilDoc.GetAlignmentIds())
                {
                    alignmentIndex += 1;

                    var alignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment;
                    if (alignment is not null)
                    {
                        // Siteless alignments are left to GetAlignments.
                        if (alignment.IsSiteless) continue;
                        if (alignment.Entities.Count == 0)
                        {
                            OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Alignment, InvalidItemReason.AlignmentOfZeroEntities));
                            continue;
                        }
                        if (alignment.Length == 0.0)
                        {
                            OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Alignment, InvalidItemReason.ZeroLengthAlignment));
                            continue;
                        }

                        var civAlignment = alignment.CreateCivilizedObject(
                            parent: null,
                            elementIndex: alignmentIndex,
                            parameters: parameters);

                        // No ProfileType filter applies here, so every nonzero-length profile name
                        // is listed. ExtractProfiles still keeps only FG profiles when the item is
                        // extracted.
                        foreach (ObjectId profileId in alignment.GetProfileIds())
                        {
                            if (ts.GetObject(profileId, OpenMode.ForRead) is not Profile profile)
                                continue;
                            if (profile.Length == 0.0)
                                continue;

                            civAlignment.ProfileNames.Add(GetProfileName(profileId));
                        }

                        output.Add(civAlignment);

                        parameters.LookupTable.Add(civAlignment);
                        OnItemFound(new CivItemFoundEventArgs(civAlignment.FullName));
                    }
                    else
                    {
                        OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Alignment, InvalidItemReason.InvalidObject));
                        continue;
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Fills one alignment item found earlier by a Get method. It scans every alignment id,
        /// because the match is made by handle string rather than by looking the object up. There
        /// is no siteless check, so items from GetAlignments and from GetSiteAlignments both
        /// resolve here.
        /// </summary>
        public void Extract(ExportParameters parameters, CivAlignment alignment)
        {
            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (var alignmentId in civilDoc.GetAlignmentIds())
                {
                    var civAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment;
                    if (civAlignment is null) continue;
                    // Zero-length alignments were never listed by the Get methods, so they are
                    // skipped without a report.
                    if (civAlignment.Length == 0.0) continue;

                    // Handle.Value is a long, and ToString gives its decimal form, for example 42
                    // becomes "42". The comparison is ordinal and ignores case, so the text stored
                    // in UniqueHandle must use the same decimal form.
                    if (string.Compare(civAlignment.Handle.Value.ToString(), alignment.Head.UniqueHandle, System.StringComparison.OrdinalIgnoreCase) != 0)
                        continue;

                    // The extraction event is raised before any work, so listeners see the item
                    // even if a later step throws.
                    OnExtraction(new CivItemExtractionEventArgs(alignment.FullName));

                    // The order is the alignment's own data first, then its profiles, then its
                    // sample line groups. The two helpers reuse this transaction.
                    civAlignment.Extract(alignment, parameters);
                    ExtractProfiles(alignment, civAlignment, ts, parameters);
                    ExtractSampleLineGroups(alignment, civAlignment, ts, parameters);

                    // The loop does not break after a match. If no id matches, the flag stays
                    // false and nothing is extracted.
                    alignment.ExportFlags.IsExtracted = true;
                }
            }
        }

        /// <summary>
        /// Appends one extracted profile per FG profile of nonzero length, using the caller's open
        /// transaction.
        /// </summary>
        public void ExtractProfiles(CivAlignment alignment, Alignment civAlignment, Transaction ts, ExportParameters parameters)
        {
            // Advanced before the filters, so the index passed to Extract is the profile's
            // position in GetProfileIds. For example, if the first profile is EG and the second is
            // FG, the FG profile gets index 1.
            int profileIndex = -1;
            foreach (ObjectId profileId in civAlignment.GetProfileIds())
            {
                profileIndex += 1;

                if (ts.GetObject(profileId, OpenMode.ForRead) is not Profile civProfile) continue;
                if (civProfile.Length == 0.0) continue;
                if (civProfile.ProfileType != ProfileType.FG) continue;

                var profile = civProfile.Extract(civAlignment, alignment, profileIndex, parameters);
                // A null result from the Profile Extract call is skipped without a report.
                if (profile is null)
                    continue;

                profile.ExportFlags.IsExtracted = true;
                alignment.Profiles.Add(profile);
            }
        }

        /// <summary>
        /// Builds sample line groups and their sample lines under the alignment item, using the
        /// caller's transaction.
        /// </summary>
        public void ExtractSampleLineGroups(CivAlignment alignment, Alignment civAlignment, Transaction ts, ExportParameters parameters)
        {
            int groupIndex = -1;
            foreach (ObjectId sampleLineGroupId in civAlignment.GetSampleLineGroupIds())
            {
                // Counts every id, including ones that are not SampleLineGroups, so groupIndex is
                // the position in GetSampleLineGroupIds.
                groupIndex += 1;

                if (ts.GetObject(sampleLineGroupId, OpenMode.ForRead) is not SampleLineGroup civGroup) continue;

                var group = civGroup.CreateCivilizedObject(groupIndex);
                // A null group is skipped along with all of its sample lines. A group that is kept
                // is attached before its lines are read, so a group with no lines stays attached
                // with an empty list.
                if (group is null) continue;
                else
                    alignment.SampleLineGroups.Add(group);

                int sampleLineIndex = -1;
                foreach (ObjectId sampleLineId in civGroup.GetSampleLineIds())
                {
                    // Like groupIndex, this counts every sample line id, whether or not it opens
                    // or converts.
                    sampleLineIndex += 1;

                    if (ts.GetObject(sampleLineId, OpenMode.ForRead) is not SampleLine civSampleLine) continue;

                    var sampleLine = civSampleLine.CreateCivilizedObject(sampleLineIndex, parameters);
                    // A sample line that cannot be converted is left out and nothing is reported.
                    if (sampleLine is null) continue;

                    group.SampleLines.Add(sampleLine);


                }
            }
        }

        #endregion Alignments

        #region Corridors

        /// <summary>
        /// Lists every corridor that opens as a Corridor. No further checks are made here, and
        /// corridors without baselines are filtered out later by Extract.
        /// </summary>
        public IList<CivCorridor> GetCorridors(ExportParameters parameters)
        {
            var output = new List<CivCorridor>();
            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                int productIndex = -1;
                foreach (var corridorId in civilDoc.CorridorCollection)
                {
                    // The index counts every id in CorridorCollection, including ones reported as
                    // invalid.
                    productIndex += 1;
                    var corridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor;
                    if (corridor is not null)
                    {
                        var civCorridor = corridor.CreateCivilizedObject(
                            parent: null,
                            elementIndex: productIndex,
                            parameters: parameters);

                        output.Add(civCorridor);

                        parameters.LookupTable.Add(civCorridor);
                        OnItemFound(new CivItemFoundEventArgs(civCorridor.FullName));
                    }
                    else
                    {
                        OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Corridor, InvalidItemReason.InvalidObject));
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Fills one corridor item in two passes over its baselines. The first pass builds
        /// baselines, their regions and offset baselines, and their feature lines. The second pass
        /// adds applied assemblies to each region. The second pass reads corridor.Baselines[index]
        /// and Regions[regionIndex] by position, so it relies on the first pass having appended one
        /// item per index in drawing order.
        /// </summary>
        public void Extract(ExportParameters parameters, CivCorridor corridor)
        {
            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (var corridorId in civilDoc.CorridorCollection)
                {
                    var civCorridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor;
                    if (civCorridor is null) continue;
                    if (string.Compare(civCorridor.Handle.Value.ToString(), corridor.Head.UniqueHandle, System.StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        continue;
                    }
                    int numberOfBaselines = civCorridor.Baselines.Count;
                    // A corridor without baselines is skipped before the extraction event and
                    // stays unflagged.
                    if (numberOfBaselines == 0) continue;

                    OnExtraction(new CivItemExtractionEventArgs(corridor.FullName));

                    // create baselines, including their feature lines
                    for (int index = 0; index < numberOfBaselines; index++)
                    {
                        // Resolves to the overload that takes CivCorridor, Corridor and a baseline
                        // index.
                        Extract(corridor, civCorridor, index, parameters);
                    }

                    // create regions, applied assemblies, and applied subassemblies
                    for (int index = 0; index < numberOfBaselines; index++)
                    {
                        // The drawing baseline and the item at the same position are paired so
                        // that each region item can be matched with its BaselineRegion.
                        var civBaseline = civCorridor.Baselines[index];
                        var baseline = corridor.Baselines[index];

                        for (int regionIndex = 0; regionIndex < civBaseline.BaselineRegions.Count; regionIndex++)
                        {
                            // Resolves to the three-argument overload that adds applied
                            // assemblies, subassemblies, links, points and shapes to the region.
                            Extract(baseline.Regions[regionIndex], civBaseline.BaselineRegions[regionIndex], parameters);
                        }
                    }

                    corridor.ExportFlags.IsExtracted = true;
                }
            }
        }

        /// <summary>
        /// Builds the baseline item at the given index, attaches it to the corridor and registers
        /// it. It then fills its main feature lines and every region.
        /// </summary>
        public void Extract(CivCorridor corridor, Corridor civCorridor, int index, ExportParameters parameters)
        {
            var civBaseline = civCorridor.Baselines[index];

            var baseline = civBaseline.CreateCivilizedObject(
                parent: corridor,
                elementIndex: index,
                parameters: parameters);

            // A feature-line-based baseline has no profile to name, so ProfileName is left as
            // CreateCivilizedObject set it.
            if (!civBaseline.IsFeatureLineBased())
            {
                baseline.ProfileName = GetProfileName(civBaseline.ProfileId);
            }

            // The baseline is attached before its children are built, so the corridor's list order
            // follows the loop in the caller.
            corridor.Baselines.Add(baseline);
            parameters.LookupTable.Add(baseline);

            // baseline is typed CivCorridorBaseline, which selects the feature-line overload that
            // takes a baseline rather than an offset baseline.
            Extract(civBaseline.MainBaselineFeatureLines, baseline.MainFeaturelines, baseline, index, parameters);

            for (int index2 = 0; index2 < civBaseline.BaselineRegions.Count; index2++)
            {
                Extract(corridor, civCorridor, baseline, civBaseline, index2, parameters);
            }
            baseline.ExportFlags.IsExtracted = true;
        }

        /// <summary>
        /// Builds one region of a baseline, attaches and registers it, and then adds its offset
        /// baselines. Applied assemblies are added later by the corridor's second pass.
        /// </summary>
        public void Extract(CivCorridor corridor, Corridor civCorridor, CivCorridorBaseline baseline, Baseline civBaseline, int index, ExportParameters parameters)
        {
            var civRegion = civBaseline.BaselineRegions[index];

            var region = civRegion.CreateCivilizedObject(
                parent: baseline,
                elementIndex: index,
                parameters: parameters);

            baseline.Regions.Add(region);
            parameters.LookupTable.Add(region);

            // index2 is passed as the offset baseline's elementIndex, so positions follow the
            // OffsetBaselines collection.
            for (int index2 = 0; index2 < civRegion.OffsetBaselines.Count; index2++)
            {
                Extract(region, civRegion, index2, parameters);
            }

            region.ExportFlags.IsExtracted = true;
        }

        /// <summary>
        /// Builds one offset baseline of a region together with its related feature lines.
        /// </summary>
        public void Extract(CivCorridorBaselineRegion region, BaselineRegion civRegion, int index, ExportParameters parameters)
        {
            var civOffsetBaseline = civRegion.OffsetBaselines[index];
            // An empty slot in OffsetBaselines is skipped. The index sequence of the remaining
            // items keeps the gap.
            if (civOffsetBaseline is null)
            {
                return;
            }

            var offsetBaseline = civOffsetBaseline.CreateCivilizedObject(
                parent: region,
                elementIndex: index,
                parameters: parameters);
            // As with main baselines, a profile name is set only when the offset baseline is not
            // feature-line based.
            if (!civOffsetBaseline.IsFeatureLineBased())
            {
                offsetBaseline.ProfileName = GetProfileName(civOffsetBaseline.ProfileId);
            }

            region.OffsetBaselines.Add(offsetBaseline);
            parameters.LookupTable.Add(offsetBaseline);

            // offsetBaseline is typed CivCorridorOffsetBaseline, which selects the second
            // feature-line overload.
            Extract(civOffsetBaseline.RelatedOffsetBaselineFeatureLines, offsetBaseline.RelatedFeaturelines, offsetBaseline, index, parameters);

            offsetBaseline.ExportFlags.IsExtracted = true;
        }

        /// <summary>
        /// Fills the supplied collection item in place through CreateCivilizedObject rather than
        /// returning a new one, then registers and flags it. The baseline argument's static type
        /// picks the matching CreateCivilizedObject overload.
        /// </summary>
        public void Extract(BaselineFeatureLines civCollection, CivFeaturelineCollection collection, CivCorridorBaseline baseline, int index, ExportParameters parameters)
        {
            civCollection.CreateCivilizedObject(
                collection: collection,
                offsetBaseline: baseline,
                index: index,
                parameters: parameters);
            parameters.LookupTable.Add(collection);

            collection.ExportFlags.IsExtracted = true;
        }

        /// <summary>
        /// Same as the overload above, for a collection that belongs to an offset baseline.
        /// </summary>
        public void Extract(BaselineFeatureLines civCollection, CivFeaturelineCollection collection, CivCorridorOffsetBaseline offsetBaseline, int index, ExportParameters parameters)
        {
            civCollection.CreateCivilizedObject(
                collection: collection,
                offsetBaseline: offsetBaseline,
                index: index,
                parameters: parameters);
            parameters.LookupTable.Add(collection);

            collection.ExportFlags.IsExtracted = true;
        }

        /// <summary>
        /// Adds the applied assemblies of one region, each with its applied subassemblies and their
        /// links and points, and their shapes when enabled. It reads the region's Parent (a
        /// baseline) and that item's Parent (cast to CivCorridor), so the region must already be
        /// attached.
        /// </summary>
        public void Extract(CivCorridorBaselineRegion region, BaselineRegion civRegion, ExportParameters parameters)
        {
            // Despite the variable name, this is the FullName of the region's grandparent, the
            // corridor item.
            var civAlignmentName = region.Parent.Parent.FullName;
            // The indices are shown 1-based in the progress message. For example, the second
            // baseline of three and the first region of two give 2/3 and 1/2.
            var aplAlignmentIndex = region.Parent.Index + 1;
            var aplRegionIndex = region.Index + 1;
            var aplAlignmentCount = ((CivCorridor)region.Parent.Parent).Baselines.Count;
            var aplRegionCount = ((CivCorridorBaseline)region.Parent).Regions.Count;

            // Stations are sorted ascending, so elementIndex follows station order along the
            // baseline. Each assembly is then looked up by its station value.
            double[] regionStations = civRegion.AppliedAssemblies.Stations();
            Array.Sort(regionStations);
            for (int index = 0; index < regionStations.Length; index++)
            {
                // One progress event is raised per station before that station is built. For
                // station 5 of 40 the last two format arguments are 5 and 40.
                OnAppliedAssemblyExtraction(new CivItemExtractionEventArgs(string.Format(Localizer.Get("EvtMsgExtractingAppliedAssembly"),
                    civAlignmentName, aplAlignmentIndex, aplAlignmentCount,
                    aplRegionIndex, aplRegionCount,
                    index + 1, regionStations.Length)));

                var civAppliedAssembly = civRegion.AppliedAssemblies.GetItemAt(regionStations[index]);
                var appliedAssembly = civAppliedAssembly.CreateCivilizedObject(
                        parent: region,
                        elementIndex: index,
                        parameters: parameters);
                // The station is set here from the sorted array, after CreateCivilizedObject has
                // run.
                appliedAssembly.Station = regionStations[index];

                region.AppliedAssemblies.Add(appliedAssembly);
                parameters.LookupTable.Add(appliedAssembly);

                int appliedSubassemblyIndex = 0;
                // Subassembly indices follow the order of GetAppliedSubassemblies and start at 0.
                foreach (AppliedSubassembly item in civAppliedAssembly.GetAppliedSubassemblies())
                {
                    var appliedSubassembly = item.CreateCivilizedObject(
                            parent: appliedAssembly,
                            elementIndex: appliedSubassemblyIndex,
                            parameters: parameters);
                    appliedAssembly.Subassemblies.Add(appliedSubassembly);
                    parameters.LookupTable.Add(appliedSubassembly);
                    appliedSubassembly.ExportFlags.IsExtracted = true;

                    int calcLinkIndex = 0;
                    // Each link becomes a child of the applied subassembly. Its points are not
                    // built here.
                    foreach (CalculatedLink link in item.Links)
                    {
                        var calcLink = link.CreateCivilizedObject(
                                parent: appliedSubassembly,
                                elementIndex: calcLinkIndex,
                                parameters: parameters);
                        appliedSubassembly.Links.Add(calcLink);
                        parameters.LookupTable.Add(calcLink);
                        calcLink.ExportFlags.IsExtracted = true;

                        calcLinkIndex += 1;
                    }

                    // Points are read directly from the subassembly only when it yielded no links,
                    // so a subassembly with links contributes no points at this level.
                    if (calcLinkIndex == 0)
                    {
                        int pointIndex = 0;
                        foreach (CalculatedPoint point in item.Points)
                        {
                            var calcPoint = point.CreateCivilizedObject(
                                    parent: appliedSubassembly,
                                    elementIndex: pointIndex,
                                    parameters: parameters);
                            appliedSubassembly.Points.Add(calcPoint);
                            parameters.LookupTable.Add(calcPoint);
                            calcPoint.ExportFlags.IsExtracted = true;

                            pointIndex += 1;
                        }
                    }


                    // Extract Shapes
                    if (parameters.IncludeAppliedSubassemblyShapes)
                    {
                        // Shapes are read only when IncludeAppliedSubassemblyShapes is set. Each
                        // shape gets its own link items with points beneath them, separate from
                        // the link items in appliedSubassembly.Links.
                        int calcShapeIndex = 0;
                        foreach (CalculatedShape shape in item.Shapes)
                        {
                            var calcShape = shape.CreateCivilizedObject(
                                    parent: appliedSubassembly,
                                    elementIndex: calcShapeIndex,
                                    parameters: parameters);
                            appliedSubassembly.Shapes.Add(calcShape);
                            parameters.LookupTable.Add(calcShape);
                            calcShape.ExportFlags.IsExtracted = true;

                            // Advanced right after the shape is added, so the next shape's index
                            // is one higher regardless of how many links this shape has.
                            calcShapeIndex += 1;

                            int calcLinkIndex2 = 0;
                            foreach (CalculatedLink link in shape.CalculatedLinks)
                            {
                                var calcLink = link.CreateCivilizedObject(
                                        parent: calcShape,
                                        elementIndex: calcLinkIndex2,
                                        parameters: parameters);
                                calcShape.Links.Add(calcLink);
                                parameters.LookupTable.Add(calcLink);
                                calcLink.ExportFlags.IsExtracted = true;

                                int calcPointIndex = 0;
                                // Points under a shape link are indexed from 0 per link.
                                foreach (CalculatedPoint calcPoint in link.CalculatedPoints)
                                {
                                    var point = calcPoint.CreateCivilizedObject(
                                        parent: calcLink,
                                        elementIndex: calcPointIndex,
                                        parameters: parameters);
                                    calcLink.Points.Add(point);
                                    parameters.LookupTable.Add(point);
                                    point.ExportFlags.IsExtracted = true;

                                    calcPointIndex += 1;
                                }

                                calcLinkIndex2 += 1;
                            }
                        }
                    }

                    appliedSubassemblyIndex += 1;
                }

                // The assembly is flagged only after all its subassemblies have been built. If an
                // exception is thrown partway, the assembly stays in the region unflagged.
                appliedAssembly.ExportFlags.IsExtracted = true;
            }
        }

        #endregion Corridors

        #region Assemblies

        /// <summary>
        /// Lists every assembly and marks it extracted during the scan itself. Nothing more is read
        /// for an assembly than CreateCivilizedObject builds.
        /// </summary>
        public IList<CivAssembly> GetAssemblies(ExportParameters parameters)
        {
            var assemblyCollection = new List<CivAssembly>();

            var civilDoc = CivilApplication.ActiveDocument;

            // The document lock covers the ForWrite opens below. The transaction is never
            // committed, so it is rolled back on dispose.
            using (AcadApplication.DocumentManager.MdiActiveDocument.LockDocument())
            {
                using (var ts = AcadApplication
                    .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    // One try covers the whole loop. Any exception ends the scan with a single
                    // OperationFailed report, and the assemblies already collected are still
                    // returned.
                    try
                    {
                        int assemblyIndex = -1;
                        foreach (var assemblyId in civilDoc.AssemblyCollection)
                        {
                            // Incremented before the cast, so elementIndex stays the position in
                            // AssemblyCollection even for ids that fail.
                            assemblyIndex += 1;
                            var assembly = ts.GetObject(assemblyId, OpenMode.ForWrite) as Assembly;
                            if (assembly is not null)
                            {
                                var civAssembly = assembly.CreateCivilizedObject(
                                    parent: null,
                                    elementIndex: assemblyIndex,
                                    parameters: parameters);
                                civAssembly.ExportFlags.IsExtracted = true;
                                civAssembly.ExportFlags.IsInScanExtracted = true;

                                assemblyCollection.Add(civAssembly);
                                parameters.LookupTable.Add(civAssembly);
                                OnItemFound(new CivItemFoundEventArgs(civAssembly.FullName));
                            }
                            else
                            {
                                OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Assembly, InvalidItemReason.InvalidObject));
                            }
                        }
                    }
                    catch
                    {
                        OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Assembly, InvalidItemReason.OperationFailed));
                    }
                }
            }

            return assemblyCollection;
        }

        #endregion Assemblies

        #region Subassemblies

        /// <summary>
        /// Lists every subassembly together with its links, points and shapes, and sets either its
        /// side or its single-point codes. A per-item try lets one broken subassembly be reported
        /// as DataError while the scan goes on. The outer try turns any other failure into a single
        /// OperationFailed report.
        /// </summary>
        public IList<CivSubassembly> GetSubassemblies(ExportParameters parameters)
        {
            var subassemblyCollection = new List<CivSubassembly>();

            var civilDoc = CivilApplication.ActiveDocument;

            using (AcadApplication.DocumentManager.MdiActiveDocument.LockDocument())
            {
                using (var ts = AcadApplication
                    .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    try
                    {
                        int subassemblyIndex = -1;
                        foreach (var subassemblyId in civilDoc.SubassemblyCollection)
                        {
                            subassemblyIndex += 1;
                            try
                            {
                                var subassembly = ts.GetObject(subassemblyId, OpenMode.ForWrite) as Subassembly;
                                if (subassembly is not null)
                                {
                                    var civSubassembly = subassembly.CreateCivilizedObject(
                                        parent: null,
                                        elementIndex: subassemblyIndex,
                                        parameters: parameters);
                                    civSubassembly.ExportFlags.IsExtracted = true;
                                    civSubassembly.ExportFlags.IsInScanExtracted = true;

                                    subassemblyCollection.Add(civSubassembly);
                                    parameters.LookupTable.Add(civSubassembly);
                                    OnItemFound(new CivItemFoundEventArgs(civSubassembly.FullName));

                                    // A subassembly with exactly one point is handled by the
                                    // single-point branch below instead of the side lookup.
                                    if (subassembly.Points.Count == 1)
                                        civSubassembly.IsSinglePoint = true;

                                    // The same id is opened a second time, and the branches below
                                    // read from this second result.
                                    var subass = ts.GetObject(subassemblyId, OpenMode.ForWrite) as Subassembly;
                                    if (subass is not null)
                                    {
                                        foreach (var item2 in subass.Links)
                                        {
                                            // Link indices come from the link's own Index rather
                                            // than from a counter, while point and shape indices
                                            // below are counters that start at 0.
                                            var civLink = item2.CreateCivilizedObject(
                                                parent: civSubassembly,
                                                elementIndex: item2.Index,
                                                parameters: parameters);
                                            civLink.ExportFlags.IsExtracted = true;
                                            civLink.ExportFlags.IsInScanExtracted = true;
                                            civSubassembly.Links.Add(civLink);
                                            parameters.LookupTable.Add(civLink);

                                            // Point indices restart at 0 for each link.
                                            int pointIndex = -1;
                                            foreach (var item3 in item2.Points)
                                            {
                                                pointIndex += 1;
                                                var civPoint = item3.CreateCivilizedObject(
                                                    parent: civLink,
                                                    elementIndex: pointIndex,
                                                    parameters: parameters);
                                                civPoint.ExportFlags.IsExtracted = true;
                                                civPoint.ExportFlags.IsInScanExtracted = true;
                                                civLink.Points.Add(civPoint);
                                                parameters.LookupTable.Add(civPoint);
                                            }
                                        }

                                        int pointIndex2 = -1;
                                        // The subassembly's own points are added after all link
                                        // points, with their own 0-based counter.
                                        foreach (var item3 in subass.Points)
                                        {
                                            pointIndex2 += 1;
                                            var civPoint = item3.CreateCivilizedObject(
                                                parent: civSubassembly,
                                                elementIndex: pointIndex2,
                                                parameters: parameters);
                                            civPoint.ExportFlags.IsExtracted = true;
                                            civPoint.ExportFlags.IsInScanExtracted = true;
                                            civSubassembly.Points.Add(civPoint);
                                            parameters.LookupTable.Add(civPoint);
                                        }
                                        int shapeIndex = -1;
                                        foreach (var civShape in subass.Shapes)
                                        {
                                            shapeIndex += 1;
                                            var shape = civShape.CreateCivilizedObject(
                                                parent: civSubassembly,
                                                elementIndex: shapeIndex,
                                                parameters: parameters);
                                            shape.ExportFlags.IsExtracted = true;
                                            shape.ExportFlags.IsInScanExtracted = true;

                                            // Each shape link is created with the subassembly as
                                            // its parent, but it is stored in the shape's Links
                                            // list and registered in the lookup table.
                                            foreach (var item4 in civShape.Links)
                                            {
                                                var link = item4.CreateCivilizedObject(
                                                    parent: civSubassembly,
                                                    elementIndex: item4.Index,
                                                    parameters: parameters);
                                                link.ExportFlags.IsExtracted = true;
                                                link.ExportFlags.IsInScanExtracted = true;

                                                shape.Links.Add(link);
                                                parameters.LookupTable.Add(link);

                                                int pointIndex3 = -1;
                                                foreach (var item5 in item4.Points)
                                                {
                                                    pointIndex3 += 1;
                                                    var civPoint = item5.CreateCivilizedObject(
                                                        parent: link,
                                                        elementIndex: pointIndex3,
                                                        parameters: parameters);
                                                    civPoint.ExportFlags.IsExtracted = true;
                                                    civPoint.ExportFlags.IsInScanExtracted = true;
                                                    link.Points.Add(civPoint);
                                                    parameters.LookupTable.Add(civPoint);
                                                }
                                            }
                                            // The shape is attached and registered only after its
                                            // links are filled.
                                            civSubassembly.Shapes.Add(shape);
                                            parameters.LookupTable.Add(shape);
                                        }
                                        // Only multi-point subassemblies get a side. Single-point
                                        // ones copy the codes of their one point instead.
                                        if (!civSubassembly.IsSinglePoint)
                                        {
                                            #region Determine Side
                                            ParamLong paramLong = null;
                                            try
                                            {
                                                // The indexer may throw when no "Side" parameter
                                                // exists. The empty catch turns that into null.
                                                paramLong = subass.ParamsLong["Side"];
                                            }
                                            catch { }
                                            // The continue moves on to the next subassembly. The
                                            // item has already been added and registered, so it is
                                            // kept with ToSide at its default.
                                            if (paramLong == null)
                                                continue;

                                            // A Side value of 1 maps to Right and every other
                                            // value maps to Left, so 0 and 2 both give Left.
                                            civSubassembly.ToSide = (paramLong.Value == 1)
                                                ? HorizontalDirection.Right
                                                : HorizontalDirection.Left;
                                            #endregion
                                        }
                                        else
                                        {
                                            // Points[0] is the only point here, because
                                            // IsSinglePoint was set from a count of 1.
                                            var codes = subass.Points[0].Codes;
                                            int codeCount = codes.Count;
                                            if (codeCount > 0)
                                            {
                                                for (int codeIndex = 0; codeIndex < codeCount; codeIndex++)
                                                {
                                                    civSubassembly.SinglePointCodes.Add(codes[codeIndex]);
                                                }
                                            }
                                            // The codes are copied out one by one before the
                                            // collection is disposed, so SinglePointCodes does not
                                            // depend on it.
                                            codes.Dispose();
                                        }
                                    }
                                    else
                                    {
                                        OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Subassembly, InvalidItemReason.InvalidObject));
                                    }
                                }
                                else
                                {
                                    OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Subassembly, InvalidItemReason.InvalidObject));
                                }
                            }
                            catch
                            {
                                OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Subassembly, InvalidItemReason.DataError));
                            }
                        }
                    }
                    catch
                    {
                        OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Subassembly, InvalidItemReason.OperationFailed));
                    }
                }
            }

            return subassemblyCollection;
        }

        #endregion Subassemblies

        #region DEX3

        /// <summary>
        /// Builds a DEX3 container holding one selected Dex3ExportCorridor element for each
        /// selected corridor item that matches a drawing corridor by handle. Items of other types
        /// are ignored.
        /// </summary>
        public Dex3ExportContainer PutSelectedCorridorsintoDex3ExportContainer(IEnumerable<CivItem> selectedItems)
        {
            var exportContainer = new Dex3ExportContainer();

            var civilDoc = CivilApplication.ActiveDocument;
            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (var item in selectedItems.Where(i => i.ItemType == CivItemType.Corridor))
                {
                    // The drawing corridors are scanned in full for each selected item. A corridor
                    // selected twice produces two elements.
                    foreach (var itemId in civilDoc.CorridorCollection)
                    {
                        var corridorObj = ts.GetObject(itemId, OpenMode.ForRead) as Corridor;
                        if (corridorObj is null) continue;

                        if (string.Compare(corridorObj.Handle.Value.ToString(), item.Head.UniqueHandle, System.StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            continue;
                        }

                        // The element takes the drawing corridor's name, handle, description and
                        // layer, not the values stored on the selected item.
                        var exportElement = new Dex3ExportCorridor(corridorObj.Name, corridorObj.Handle.ToString(), corridorObj.Description, corridorObj.Layer)
                        {
                            IsSelected = true
                        };
                        exportContainer.Elements.Add(exportElement);
                    }
                }
            }

            return exportContainer;
        }

        /// <summary>
        /// Adds to GapAssemblyNames every assembly name that no subassembly in the drawing refers
        /// to through its AssemblyId. For example, with assemblies A and B and subassemblies that
        /// point only to A, only B is added with the value true.
        /// </summary>
        internal void Dex3GatherDotNetGapAssemblyNames(Dex3ExportContainer exportContainer)
        {
            var doc = AcadApplication.DocumentManager.MdiActiveDocument;
            using (AcadApplication.DocumentManager.MdiActiveDocument.LockDocument())
            {
                using (var ts = doc.Database.TransactionManager.StartTransaction())
                {
                    var assemblyNames = new List<string>();
                    foreach (var item in CivilApplication.ActiveDocument.AssemblyCollection)
                    {
                        // Null ids and ids that do not open as an Assembly are left out of the
                        // name list.
                        if (item.IsNull) continue;
                        if (ts.GetObject(item, OpenMode.ForWrite) is not Assembly obj) continue;
                        assemblyNames.Add(obj.Name);
                    }

                    // No assemblies means nothing can be a gap, and the early return leaves the
                    // container untouched.
                    if (assemblyNames.Count == 0)
                    {
                        return;
                    }

                    // This array runs parallel to assemblyNames: entry i turns true once some
                    // subassembly refers to an assembly named assemblyNames[i].
                    var assemblyFound = new bool[assemblyNames.Count];

                    foreach (var item in CivilApplication.ActiveDocument.SubassemblyCollection)
                    {
                        if (item.IsNull) continue;
                        if (ts.GetObject(item, OpenMode.ForWrite) is not Subassembly obj) continue;

                        if (!obj.AssemblyId.IsNull)
                        {
                            // Matching is done by name rather than by id, so the referenced
                            // assembly is opened to read its Name.
                            if (ts.GetObject(obj.AssemblyId, OpenMode.ForWrite) is not Assembly assembly) continue;

                            for (int index = 0; index < assemblyNames.Count; index++)
                            {
                                // The comparison is case-sensitive, because ignoreCase is false,
                                // and uses the invariant culture. Every entry with an equal name
                                // is marked, so duplicate assembly names are found together.
                                if (assemblyFound[index] == false &&
                                    string.Compare(assemblyNames[index], assembly.Name, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                {
                                    assemblyFound[index] = true;
                                }
                            }
                        }
                    }

                    for (int index = 0; index < assemblyNames.Count; index++)
                    {
                        // Only names that were never matched are added.
                        if (assemblyFound[index] == false)
                            exportContainer.GapAssemblyNames.Add(assemblyNames[index], true);
                    }
                }
            }
        }

        #endregion DEX3

        #region Pipe Networks

        /// <summary>
        /// Lists pipe networks that contain at least one pipe. Networks with only structures are
        /// skipped without any event, though their position still counts toward the index.
        /// </summary>
        public IList<CivPipeNetwork> GetPipeNetworks(ExportParameters parameters)
        {
            var output = new List<CivPipeNetwork>();
            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                int pipeNetworkIndex = -1;
                foreach (var networkId in civilDoc.GetPipeNetworkIds())
                {
                    pipeNetworkIndex += 1;
                    var network = ts.GetObject(networkId, OpenMode.ForRead) as Network;
                    if (network is not null)
                    {
                        if (network.GetPipeIds().Count == 0)
                        {
                            continue;
                        }

                        var civNetwork = network.CreateCivilizedObject(
                            parent: null,
                            elementIndex: pipeNetworkIndex,
                            parameters: parameters);

                        output.Add(civNetwork);

                        parameters.LookupTable.Add(civNetwork);
                        OnItemFound(new CivItemFoundEventArgs(civNetwork.FullName));
                    }
                    else
                    {
                        OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.PipeNetwork, InvalidItemReason.InvalidObject));
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Fills one network item found by handle with its pipes and then its structures, using one
        /// transaction for both.
        /// </summary>
        public void Extract(ExportParameters parameters, CivPipeNetwork network)
        {
            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (var networkId in civilDoc.GetPipeNetworkIds())
                {
                    var civNetwork = ts.GetObject(networkId, OpenMode.ForRead) as Network;
                    if (civNetwork is null) continue;
                    if (string.Compare(civNetwork.Handle.Value.ToString(), network.Head.UniqueHandle, System.StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        continue;
                    }

                    OnExtraction(new CivItemExtractionEventArgs(network.FullName));

                    ExtractPipes(civNetwork, network, ts, parameters);
                    ExtractPipeStructures(civNetwork, network, ts, parameters);

                    network.ExportFlags.IsExtracted = true;
                }
            }
        }

        /// <summary>
        /// Builds one pipe item for each id that opens as a Pipe. elementIndex is the position in
        /// GetPipeIds, so an id that fails to open leaves a gap.
        /// </summary>
        public void ExtractPipes(Network civNetwork, CivPipeNetwork network, Transaction ts, ExportParameters parameters)
        {
            var pipeIds = civNetwork.GetPipeIds();
            for (int pipeIndex = 0; pipeIndex < pipeIds.Count; pipeIndex++)
            {
                if (ts.GetObject(pipeIds[pipeIndex], OpenMode.ForRead) is not Pipe pipe) continue;

                // The pipe's decimal handle string is passed as uniqueId, the same form the
                // Extract methods match against.
                var civPipe = pipe.CreateCivilizedObject(
                    parent: network,
                    elementIndex: pipeIndex,
                    uniqueId: pipeIds[pipeIndex].Handle.Value.ToString(),
                    parameters: parameters);

                network.Pipes.Add(civPipe);
                parameters.LookupTable.Add(civPipe);
                civPipe.ExportFlags.IsExtracted = true;
            }
        }

        /// <summary>
        /// Same scheme as ExtractPipes, applied to the network's structures.
        /// </summary>
        public void ExtractPipeStructures(Network civNetwork, CivPipeNetwork network, Transaction ts, ExportParameters parameters)
        {
            var structIds = civNetwork.GetStructureIds();
            for (int structIndex = 0; structIndex < structIds.Count; structIndex++)
            {
                if (ts.GetObject(structIds[structIndex], OpenMode.ForRead) is not Structure structure) continue;

                var civStructure = structure.CreateCivilizedObject(
                    parent: network,
                    elementIndex: structIndex,
                    uniqueId: structIds[structIndex].Handle.Value.ToString(),
                    parameters: parameters);

                network.Structures.Add(civStructure);
                parameters.LookupTable.Add(civStructure);
                civStructure.ExportFlags.IsExtracted = true;
            }
        }

        #endregion PipeNetworks

        #region PointGroups

        /// <summary>
        /// Lists point groups that have at least one point. Any exception from the scan is wrapped
        /// in a CivilizerException named after this method, and no partial list is returned.
        /// </summary>
        public IList<CivPointGroup> GetPointGroups(ExportParameters parameters)
        {
            var output = new List<CivPointGroup>();

            try
            {
                var civilDoc = CivilApplication.ActiveDocument;

                using (var ts = AcadApplication
                    .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    int groupIndex = -1;
                    foreach (var groupId in civilDoc.PointGroups)
                    {
                        groupIndex += 1;
                        // ObjectId.GetObject opens the object through the transaction started just
                        // above, which is the top transaction.
                        var group = groupId.GetObject(OpenMode.ForRead) as PointGroup;
                        if (group is null)
                        {
                            OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.PointGroup, InvalidItemReason.DataError));
                            continue;
                        }
                        // Groups with zero points are reported as NoPointsInGroup, yet their
                        // position still advances groupIndex.
                        if (group.PointsCount <= 0)
                        {
                            OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.PointGroup, InvalidItemReason.NoPointsInGroup));
                            continue;
                        }

                        var pointGroup = group.CreateCivilizedObject(
                            civDoc: civilDoc,
                            parent: null,
                            elementIndex: groupIndex,
                            parameters: parameters);
                        // A null result from CreateCivilizedObject is reported as OperationFailed
                        // and the group is left out.
                        if (pointGroup is null)
                        {
                            OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.PointGroup, InvalidItemReason.OperationFailed));
                            continue;
                        }

                        output.Add(pointGroup);

                        parameters.LookupTable.Add(pointGroup);
                        OnItemFound(new CivItemFoundEventArgs(pointGroup.FullName));
                    }
                }
            }
            catch (Exception exc)
            {
                throw new CivilizerException("GetPointGroups", exc);
            }

            return output;
        }

        /// <summary>
        /// Fills one point group item found by handle. A false result from the group's Extract
        /// marks the item failed, reports OperationFailed and returns at once. An exception marks
        /// it failed and is rethrown wrapped.
        /// </summary>
        public void Extract(ExportParameters parameters, CivPointGroup pointGroup)
        {
            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    foreach (var groupId in civilDoc.PointGroups)
                    {
                        var group = groupId.GetObject(OpenMode.ForRead) as PointGroup;
                        if (group is null) continue;
                        if (string.Compare(group.Handle.Value.ToString(), pointGroup.Head.UniqueHandle, System.StringComparison.OrdinalIgnoreCase) != 0)
                            continue;
                        // Empty groups were never listed by GetPointGroups, so they are passed
                        // over here without a report.
                        if (group.PointsCount <= 0) continue;

                        OnExtraction(new CivItemExtractionEventArgs(pointGroup.FullName));
                        if (!group.Extract(civilDoc, pointGroup, parameters))
                        {
                            pointGroup.ExportFlags.IsFailedExtraction = true;
                            OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.PointGroup, InvalidItemReason.OperationFailed));
                            return;
                        }

                        pointGroup.ExportFlags.IsExtracted = true;
                    }
                }
                catch (Exception exc)
                {
                    pointGroup.ExportFlags.IsFailedExtraction = true;
                    throw new CivilizerException("Extract(CivilPointGroup)", exc);
                }
            }
        }

        #endregion PointGroups

        #region Sites

        /// <summary>
        /// Lists every object that opens as a Site. Its feature lines are added later by
        /// GetSiteFeaturelines.
        /// </summary>
        public IList<CivSite> GetSites(ExportParameters parameters)
        {
            var output = new List<CivSite>();
            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                int siteIndex = -1;
                foreach (var siteId in civilDoc.GetSiteIds())
                {
                    siteIndex += 1;

                    var site = ts.GetObject(siteId, OpenMode.ForRead) as Site;
                    if (site is not null)
                    {
                        var civSite = site.CreateCivilizedObject(
                            parent: null,
                            elementIndex: siteIndex,
                            parameters: parameters);

                        output.Add(civSite);

                        parameters.LookupTable.Add(civSite);
                        OnItemFound(new CivItemFoundEventArgs(civSite.FullName));
                    }
                    else
                    {
                        OnInvalidElementFound(new CivItemFoundInvalidEventArgs(CivItemType.Site, InvalidItemReason.InvalidObject));
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Site items need no drawing access to extract: only the event is raised and the flag is
        /// set. Their feature lines are extracted through the CivSiteFeatureline overload.
        /// </summary>
        public void Extract(ExportParameters parameters, CivSite site)
        {
            OnExtraction(new CivItemExtractionEventArgs(site.FullName));
            site.ExportFlags.IsExtracted = true;
        }

        /// <summary>
        /// Resolves the feature line straight from its stored handle instead of scanning a
        /// collection. Both a failed lookup and a wrong object type end in a wrapped
        /// CivilizerException after the item has been marked failed.
        /// </summary>
        public void Extract(ExportParameters parameters, CivSiteFeatureline featureLine)
        {
            var handle = new Handle(featureLine.Head.UniqueHandleAsLong);
            var db = AcadApplication.DocumentManager.MdiActiveDocument.Database;

            using (var ts = db.TransactionManager.StartTransaction())
            {
                try
                {
                    // The first argument, false, asks the database not to create an id for a
                    // handle it does not know.
                    var objId = db.GetObjectId(false, handle, 0);
                    if (ts.GetObject(objId, OpenMode.ForRead) is not FeatureLine civFeatureline)
                        throw new CivilizerException(Localizer.Get("ExMsgUSRSiteInGetSiteFeaturelines"), CivilizerExceptionReason.UnexpectedNullError);

                    OnExtraction(new CivItemExtractionEventArgs(featureLine.FullName));
                    civFeatureline.Extract(featureLine, parameters);

                    featureLine.ExportFlags.IsExtracted = true;
                }
                catch (Exception exc)
                {
                    featureLine.ExportFlags.IsFailedExtraction = true;
                    throw new CivilizerException("Extract(CivilSiteFeatureLine)", exc);
                }
            }
        }

        /// <summary>
        /// Attaches feature line items to site items that are already registered in the lookup
        /// table. GetSites must therefore have run first. The table comes from the first site's
        /// Root.Parameters rather than from the parameters argument.
        /// </summary>
        public void GetSiteFeaturelines(ExportParameters parameters, IList<CivSite> existingSites)
        {
            var civilDoc = CivilApplication.ActiveDocument;
            // With no sites there is no lookup table to read, so nothing is done.
            if (existingSites.Count == 0)
            {
                return;
            }
            var lt = existingSites[0].Root.Parameters.LookupTable;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    foreach (var siteId in civilDoc.GetSiteIds())
                    {
                        if (ts.GetObject(siteId, OpenMode.ForRead) is not Site site) continue;

                        var featureLineIds = site.GetFeatureLineIds();
                        // Sites without feature lines are never looked up, so only sites that have
                        // feature lines must be registered.
                        if (featureLineIds.Count > 0)
                        {
                            var handle0 = site.Handle.Value.ToString();
                            // The site is found by the same decimal handle string that Extract
                            // uses. A missing or non-site entry throws, and the outer catch wraps
                            // it.
                            var parentSite = lt.GetByHandle(handle0)
                                as CivSite
                                ?? throw new CivilizerException(Localizer.Get("ExMsgUSRSiteInGetSiteFeaturelines"), CivilizerExceptionReason.UnexpectedNullError);

                            int featurelineIndex = -1;
                            foreach (ObjectId childId in featureLineIds)
                            {
                                // Indices restart at 0 for each site and follow the order of
                                // GetFeatureLineIds.
                                featurelineIndex += 1;

                                var featurelineId = childId.GetObject(OpenMode.ForRead) as FeatureLine;
                                var parsedFeaturelineChild = featurelineId.CreateCivilizedObject(
                                    parent: parentSite,
                                    elementIndex: featurelineIndex,
                                    parameters: parameters);
                                // The feature lines are attached to the site and announced, but
                                // this method does not add them to the lookup table.
                                parentSite.Featurelines.Add(parsedFeaturelineChild);
                                OnItemFound(new CivItemFoundEventArgs(parsedFeaturelineChild.FullName));
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new CivilizerException("GetSiteFeatureLines", exc);
                }
            }
        }

        #endregion Sites

        #region Surfaces

        /// <summary>
        /// Lists TIN surfaces that have at least one triangle and records each one's extent as a
        /// Boundary. Grid, grid-volume, TIN-volume and other surface types are reported as
        /// UnsupportedSurfaceType.
        /// </summary>
        public IList<CivSurface> GetSurfaces(ExportParameters parameters)
        {
            var output = new List<CivSurface>();

            try
            {
                var civilDoc = CivilApplication.ActiveDocument;

                using (var ts = AcadApplication
                    .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    int surfaceIndex = -1;
                    foreach (var surfaceId in civilDoc.GetSurfaceIds())
                    {
                        var surface = surfaceId.GetObject(OpenMode.ForRead) as Surface;
                        // Unlike the other scans, the index advances only for objects that open as
                        // a Surface, so null entries leave no gap.
                        if (surface is null) continue;
                        else
                            surfaceIndex += 1;

                        // reason stays Undefined only when no check failed. That is why Undefined
                        // means valid in the TIN branch.
                        var reason = InvalidItemReason.Undefined;
                        var isValid = false;
                        CivItemType itemType;
                        var boundary = new Boundary();
                        // The runtime class name is upper-cased for matching, so a TinSurface
                        // object yields "TINSURFACE".
                        switch (surface.GetType().Name.ToUpperInvariant())
                        {
                            case "TINSURFACE":
                                if (surface is not TinSurface civilSurface)
                                {
                                    reason = InvalidItemReason.InvalidSurfaceObject;
                                }
                                else
                                {
                                    // do all the things to check if the surface extracted sucessfully 
                                    var triangleCollection = civilSurface.GetTriangles(false);
                                    // GetTriangles(false) is called only to check the surface
                                    // here. Extract calls it again to read the vertices.
                                    if (triangleCollection is null)
                                    {
                                        reason = InvalidItemReason.CouldntGetTriangles;
                                    }
                                    else
                                    {
                                        if (triangleCollection.Count == 0)
                                        {
                                            reason = InvalidItemReason.ZeroTriangles;
                                        }
                                        else
                                        {
                                            var properties = surface.GetGeneralProperties();
                                            // Applying the minimum corner and then the maximum
                                            // corner from the general properties gives a box with
                                            // the surface's X, Y and elevation range.
                                            boundary.Apply(properties.MinimumCoordinateX, properties.MinimumCoordinateY, properties.MinimumElevation);
                                            boundary.Apply(properties.MaximumCoordinateX, properties.MaximumCoordinateY, properties.MaximumElevation);
                                        }
                                    }
                                }
                                itemType = CivItemType.SurfaceTin;
                                // isValid can become true only in this branch, so every other case
                                // reaches the invalid report below.
                                isValid = reason == InvalidItemReason.Undefined;
                                break;
                            case "GRIDVOLUMESURFACE":
                                itemType = CivItemType.SurfaceGridVolume;
                                reason = InvalidItemReason.UnsupportedSurfaceType;
                                break;
                            case "GRIDSURFACE":
                                itemType = CivItemType.SurfaceGrid;
                                reason = InvalidItemReason.UnsupportedSurfaceType;
                                break;
                            case "TINVOLUMESURFACE":
                                itemType = CivItemType.SurfaceTinVolume;
                                reason = InvalidItemReason.UnsupportedSurfaceType;
                                break;
                            default:
                                itemType = CivItemType.Undefined;
                                reason = InvalidItemReason.UnsupportedSurfaceType;
                                break;
                        }
                        if (!isValid)
                        {
                            OnInvalidElementFound(new CivItemFoundInvalidEventArgs(itemType, reason));
                            continue;
                        }

                        var civSurface = surface.CreateCivilizedObject(
                            parent: null,
                            elementIndex: surfaceIndex,
                            parameters: parameters);
                        // The boundary computed above replaces whatever CreateCivilizedObject set.
                        civSurface.Boundary = boundary;

                        output.Add(civSurface);
                        parameters.LookupTable.Add(civSurface);
                        OnItemFound(new CivItemFoundEventArgs(civSurface.FullName));
                    }
                }
            }
            catch (Exception exc)
            {
                throw new CivilizerException("GetSurfaces", exc);
            }

            return output;
        }

        /// <summary>
        /// Fills one TIN surface item found by handle. It matches a material, flattens every
        /// triangle into a coordinate array and meshes it into a CivMeshTriangles. Non-TIN surfaces
        /// and surfaces with no triangles are skipped without a report and stay unflagged.
        /// </summary>
        public void Extract(ExportParameters parameters, CivSurface surface)
        {
            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    foreach (var surfaceId in civilDoc.GetSurfaceIds())
                    {
                        var civSurface = surfaceId.GetObject(OpenMode.ForRead) as Surface;
                        if (civSurface is null) continue;

                        if (string.Compare(civSurface.Handle.Value.ToString(), surface.Head.UniqueHandle, System.StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            continue;
                        }

                        if (civSurface is not TinSurface civTinSurface) continue;

                        var triangleCollection = civTinSurface.GetTriangles(false);
                        if (triangleCollection is null) continue;

                        if (triangleCollection.Count == 0) continue;

                        OnExtraction(new CivItemExtractionEventArgs(surface.FullName));

                        // The surface's own data is read before the material match, whose
                        // arguments include the item's name, layer, material and style name.
                        civSurface.Extract(surface);

                        // MaterialProperties(0, 1.0, 1.0) is passed as the last argument to Match.
                        // The id and the U and V repeats from the result are stored on the item
                        // and passed on to the mesher.
                        var order = new MaterialProperties(0, 1.0, 1.0);
                        var result = parameters.Materials.Match(surface.Head.Name, surface.Head.LayerName, surface.Material, surface.StyleName, order);
                        surface.MaterialId = result.MaterialId;
                        surface.UMapRepeat = result.UMapRepeat;
                        surface.VMapRepeat = result.VMapRepeat;

                        // Nine doubles per triangle: X, Y and Z for each of the three vertices.
                        // For two triangles the array holds 18 values, and the second triangle
                        // starts at offset 9.
                        var coordVals = new double[triangleCollection.Count * 3 * 3];
                        int counter = 0;
                        foreach (var item in triangleCollection)
                        {
                            coordVals[counter] = item.Vertex1.Location.X;
                            coordVals[counter + 1] = item.Vertex1.Location.Y;
                            coordVals[counter + 2] = item.Vertex1.Location.Z;
                            coordVals[counter + 3] = item.Vertex2.Location.X;
                            coordVals[counter + 4] = item.Vertex2.Location.Y;
                            coordVals[counter + 5] = item.Vertex2.Location.Z;
                            coordVals[counter + 6] = item.Vertex3.Location.X;
                            coordVals[counter + 7] = item.Vertex3.Location.Y;
                            coordVals[counter + 8] = item.Vertex3.Location.Z;
                            // Vertices shared by adjacent triangles are written once per triangle,
                            // so the array holds repeated points.
                            counter += 9;
                        }

                        // mesh the surface points
                        var meshTriangles = new CivMeshTriangles();

                        // The progress handlers are attached only for the duration of
                        // FromSurfacePoints and detached right after it returns.
                        meshTriangles.MeshFromSurfacePointsBegin +=
                            MeshFromSurfacePointsBeginEventHandler;
                        meshTriangles.MeshFromSurfacePointsEnd +=
                            MeshFromSurfacePointsEndEventHandler;
                        meshTriangles.MeshFromSurfacePointsProgress +=
                            MeshFromSurfacePointsProgressEventHandler;

                        meshTriangles.FromSurfacePoints(coordVals, result.MaterialId, result.UMapRepeat, result.VMapRepeat, 0.0, 0.0);

                        meshTriangles.MeshFromSurfacePointsBegin -=
                            MeshFromSurfacePointsBeginEventHandler;
                        meshTriangles.MeshFromSurfacePointsEnd -=
                            MeshFromSurfacePointsEndEventHandler;
                        meshTriangles.MeshFromSurfacePointsProgress -=
                            MeshFromSurfacePointsProgressEventHandler;

                        // Both counts describe the flattened input rather than the mesh result.
                        // For example, 100 triangles give 300 points and 100 faces.
                        surface.OriginalPointCount = triangleCollection.Count * 3;
                        surface.OriginalFaceCount = triangleCollection.Count;

                        surface.Mesh = meshTriangles;

                        surface.ExportFlags.IsExtracted = true;
                    }
                }
                catch (Exception exc)
                {
                    // Any failure, including one in meshing, marks the item failed before it is
                    // rethrown wrapped.
                    surface.ExportFlags.IsFailedExtraction = true;
                    throw new CivilizerException("Extract(CivilSurface)", exc);
                }
            }
        }

        #endregion Surfaces

        #region Misc

        public string GetActiveDocumentDrawingFileName()
        {
            // Returns the Name of the MDI active document.
            return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name;
        }

        /// <summary>
        /// Returns the profile's name, or an empty string when the id does not open as a Profile.
        /// It uses its own transaction, so callers may call it while they hold one open.
        /// </summary>
        public string GetProfileName(ObjectId objId)
        {
            var name = string.Empty;
            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (ts.GetObject(objId, OpenMode.ForRead) is Profile profile)
                {
                    name = profile.Name;
                }
            }
            return name;
        }

        /// <summary>
        /// Returns the vertices of a lightweight Polyline as Vec3D values in vertex order. Any
        /// other object type gives an empty list, and the parameters argument is not read.
        /// </summary>
        public IList<Vec3D> GetPolyline(ObjectId objId, ExportParameters parameters)
        {
            var lines = new List<Vec3D>();

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (ts.GetObject(objId, OpenMode.ForRead) is Autodesk.AutoCAD.DatabaseServices.Polyline polyline)
                {
                    for (int index = 0; index < polyline.NumberOfVertices; index++)
                    {
                        Point3d p = polyline.GetPoint3dAt(index);
                        lines.Add(new Vec3D(p.X, p.Y, p.Z));
                    }

                    // if the polyline is closed, then we need to add another vertex, the first one
                    if (polyline.Closed)
                        lines.Add(lines[0]);
                }
            }

            return lines;
        }

        /// <summary>
        /// Erases the object only when it opens as a lightweight Polyline. The commit is made only
        /// in that case, and any other object leaves the transaction to roll back on dispose.
        /// </summary>
        public void ErasePolyline(ObjectId objId)
        {
            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (ts.GetObject(objId, OpenMode.ForWrite) is Autodesk.AutoCAD.DatabaseServices.Polyline polyline)
                {
                    polyline.Erase(true);
                    ts.Commit();
                }
            }
        }
        #endregion

        #region ProspectorFolders

        /// <summary>
        /// Counts the corridors whose IsOutOfDate is set, using a read-only pass.
        /// </summary>
        public int GetNumberOfOutOfDateCorridors()
        {
            int numberOfcorridorsOutOfDate = 0;
            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (var corridorId in civilDoc.CorridorCollection)
                {
                    if (ts.GetObject(corridorId, OpenMode.ForRead) is Corridor corridor && corridor.IsOutOfDate)
                    {
                        numberOfcorridorsOutOfDate++;
                    }
                }
            }

            return numberOfcorridorsOutOfDate;
        }

        /// <summary>
        /// Rebuilds only out-of-date corridors. A single commit after the loop keeps the rebuilds
        /// together, so an exception before it rolls all of them back.
        /// </summary>
        public void RebuildOutOfDateCorridors()
        {
            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (var corridorId in civilDoc.CorridorCollection)
                {
                    if (ts.GetObject(corridorId, OpenMode.ForWrite) is Corridor corridor && corridor.IsOutOfDate)
                    {
                        corridor.Rebuild();
                    }
                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Rebuilds every corridor whether or not it is out of date, with the same single commit
        /// after the loop.
        /// </summary>
        public void RebuildAllCorridors()
        {
            var civilDoc = CivilApplication.ActiveDocument;

            using (var ts = AcadApplication
                .DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (var corridorId in civilDoc.CorridorCollection)
                {
                    if (ts.GetObject(corridorId, OpenMode.ForWrite) is Corridor corridor)
                    {
                        corridor.Rebuild();
                    }
                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Returns null for null, invalid or erased ids before any open is tried. An id that opens
        /// as something other than a Folder also gives null.
        /// </summary>
        public static Folder GetProspectorFolder(Transaction ts, ObjectId folderId)
        {
            if (folderId.IsNull || !folderId.IsValid || folderId.IsErased)
            {
                return null;
            }

            return ts.GetObject(folderId, OpenMode.ForRead) as Folder;
        }

        /// <summary>
        /// Walks the folder tree depth first and appends, for each subfolder, a pair of [parent
        /// handle, folder handle] with the folder's name. A parent's entry comes before its
        /// descendants, and the root itself is not added. For example, Root→A→B gives [Root,A] "A"
        /// followed by [A,B] "B".
        /// </summary>
        public static void GetProspectorSubFolders(Transaction ts, Folder rootFolder, ref List<KeyValuePair<long[], string>> folders)
        {
            foreach (var id in rootFolder.GetSubFolders())
            {
                var folder = GetProspectorFolder(ts, id);
                // A subfolder that cannot be opened is skipped together with its whole subtree.
                if (folder is null) continue;

                folders.Add(new KeyValuePair<long[], string>(new long[] { rootFolder.Handle.Value, id.Handle.Value }, folder.Name));

                GetProspectorSubFolders(ts, folder, ref folders);
            }
        }

        /// <summary>
        /// Maps each CivAlignmentType case to a Civil 3D AlignmentType by a fixed pairing, for
        /// example Ditches to Rail and Curbs to Utility. Centerline and any value not listed map to
        /// Centerline.
        /// </summary>
        public static AlignmentType ConvertAlignmentType(CivAlignmentType civAlignmentType)
        {
            switch (civAlignmentType)
            {
                case CivAlignmentType.Breaklines:
                    return AlignmentType.CurbReturn;
                case CivAlignmentType.BreaklineWalls:
                    return AlignmentType.Offset;
                case CivAlignmentType.Ditches:
                    return AlignmentType.Rail;
                case CivAlignmentType.Curbs:
                    return AlignmentType.Utility;
                case CivAlignmentType.Centerline:
                default:
                    return AlignmentType.Centerline;
            }
        }

        /// <summary>
        /// Lists the subfolders under the Prospector root folder for the mapped alignment type. An
        /// empty list means the root was missing or had no subfolders.
        /// </summary>
        public static List<KeyValuePair<long[], string>> GetProspectorFoldersByAlignmentType(CivAlignmentType civAlignmentType)
        {
            var folders = new List<KeyValuePair<long[], string>>();

            var db = AcadApplication.DocumentManager.MdiActiveDocument.Database;
            var type = ConvertAlignmentType(civAlignmentType);

            using (var ts = db.TransactionManager.StartTransaction())
            {
                var rootFolderId = FolderUtil.GetAlignmentRootFolder(type, db);
                var rootFolder = GetProspectorFolder(ts, rootFolderId);

                if (rootFolder is not null)
                {
                    GetProspectorSubFolders(ts, rootFolder, ref folders);
                }
            }

            return folders;
        }

        /// <summary>
        /// Same as the alignment version, but the root folder is chosen by the object class through
        /// GetNonAlignmentRootFolder.
        /// </summary>
        private static List<KeyValuePair<long[], string>> getNonAlignmentProspectorFolders(RXClass rxClass)
        {
            var folders = new List<KeyValuePair<long[], string>>();

            var db = AcadApplication.DocumentManager.MdiActiveDocument.Database;

            using (var ts = db.TransactionManager.StartTransaction())
            {
                var rootFolderId = FolderUtil.GetNonAlignmentRootFolder(rxClass, db);
                var rootFolder = GetProspectorFolder(ts, rootFolderId);

                if (rootFolder is not null)
                {
                    GetProspectorSubFolders(ts, rootFolder, ref folders);
                }
            }

            return folders;
        }

        public static List<KeyValuePair<long[], string>> GetPipeNetworkProspectorFolders()
        {
            // Passes the runtime class of Network to select the pipe network root folder.
            return getNonAlignmentProspectorFolders(RXObject.GetClass(typeof(Network)));
        }

        public static List<KeyValuePair<long[], string>> GetSurfaceProspectorFolders()
        {
            // Passes the runtime class of Surface to select the surface root folder.
            return getNonAlignmentProspectorFolders(RXObject.GetClass(typeof(Surface)));
        }

        public static List<KeyValuePair<long[], string>> GetCorridorProspectorFolders()
        {
            // Passes the runtime class of Corridor to select the corridor root folder.
            return getNonAlignmentProspectorFolders(RXObject.GetClass(typeof(Corridor)));
        }

        #endregion
    }
}
