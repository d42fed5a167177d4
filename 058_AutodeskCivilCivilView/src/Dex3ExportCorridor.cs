/*
 * Turns a corridor's baselines and regions into meshable strips, and serializes the corridor's
 * style data, code infos and baselines. GenerateStrips drives the work in a fixed order: it builds
 * one strip per region for each baseline and for each offset baseline of that region, chains
 * strips of consecutive regions into a previous/next list, generates feature lines, joins them
 * across region boundaries, groups them, assigns materials through a MaterialMatcher with per-call
 * caches, builds link strips and finally adds filler faces between adjacent strips. The strips and
 * the broken-sequence names are derived state and are not part of the binary form.
 */
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Autodesk.CVE.Data.Civil;


namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportCorridor : Dex3ExportElement
    {
        /// <summary>
        /// Code infos and baselines are the serialized content; Read appends to these lists without
        /// clearing them.
        /// </summary>
        private readonly List<Dex3ExportFeatureLineCodeInfo> codeInfos = [];
        private readonly List<Dex3ExportBaseLine> baseLines = [];
        /// <summary>
        /// Rebuilt from the baselines by GenerateStrips, which clears it first; Write and Read do
        /// not touch it.
        /// </summary>
        private readonly List<Dex3ExportCorridorStrip> strips = [];
        /// <summary>
        /// Filled by GenerateLinkSequences with the name of each section whose material matched but
        /// whose link sequence could not be generated. There is one entry per failing section, so
        /// names can repeat, and GenerateStrips does not clear this list.
        /// </summary>
        private readonly List<string> brokenSequenceSubAssemblyNames = [];
        public override Autodesk.Civil.CivilView.Dex3ExportElementType ElementType => Autodesk.Civil.CivilView.Dex3ExportElementType.C3DCorridor;
        public string CodeSetStyleName { get; set; }
        public double MaxTriangleSideLength { get; set; }


        public List<Dex3ExportFeatureLineCodeInfo> CodeInfos => codeInfos;
        public List<Dex3ExportBaseLine> BaseLines => baseLines;
        public List<Dex3ExportCorridorStrip> Strips => strips;
        public List<string> BrokenSequenceSubAssemblyNames => brokenSequenceSubAssemblyNames;

        public Dex3ExportCorridor()
        {

        }

        public Dex3ExportCorridor(string name, string handle, string description, string layerName) : base(name, handle, description, layerName)
        {

        }

        /// <summary>
        /// Every strip is derived from the loaded baselines. Example, written as (baseline, region,
        /// offset baseline): baseline 0 with regions 0 and 1, where region 0 has one offset
        /// baseline, yields strips (0,0,-1), (0,0,0) and (0,1,-1).
        /// </summary>
        public void GenerateStrips(string corridorCode, MaterialMatcher materialMatcher)
        {
            strips.Clear();
            for (int i = 0; i < baseLines.Count; i++)
            {
                for (int j = 0; j < baseLines[i].Regions.Count; j++)
                {
                    // Offset baseline index -1 marks the strip that follows the region's main
                    // baseline; offset strips use their position k in the region's offset list.
                    strips.Add(new Dex3ExportCorridorStrip(baseLines[i], baseLines[i].Regions[j], i, j, -1, this));

                    for (int k = 0; k < baseLines[i].Regions[j].OffsetBaselines.BaseBaseLines.Count; k++)
                    {
                        strips.Add(new Dex3ExportCorridorStrip(baseLines[i].Regions[j].OffsetBaselines.BaseBaseLines[k], baseLines[i].Regions[j], i, j, k, this));
                    }
                }
            }

            // The previous/next chain has to exist before the augmentation steps below, which look
            // backwards through PreviousStrip.
            GenerateStripDoubleLinkedList();

            for (int i = 0; i < strips.Count; i++)
            {
                // Empty strips get no feature line data and are skipped by both boundary-joining
                // steps.
                if (!strips[i].IsEmpty)
                {
                    strips[i].GenerateFeaturelineData(corridorCode);
                }
            }

            // There are two joining passes. The first requires point code, bare class name and
            // side to match; the second drops the class name. Lines that can be joined by class
            // are therefore joined before the looser match gets a chance.
            AugmentFeaturelineData(true);
            AugmentFeaturelineData(false);

            for (int i = 0; i < strips.Count; i++)
            {
                if (!strips[i].IsEmpty)
                {
                    // Grouping runs only after both joining passes, so the groups see the lines
                    // together with their borrowed first points.
                    strips[i].GenerateFeatureLineGroups();
                }
            }

            // Materials and link sequences are set per section before link strips are built from
            // them, and filler faces between strips are added last.
            GenerateLinkSequences(corridorCode, materialMatcher);
            GenerateLinkStrips();

            AugmentCorridorMeshData();
        }

        /// <summary>
        /// Links each strip to the strip with the same baseline and offset baseline index in the
        /// next region. Example: (0,0,0) links to (0,1,0) only if region 1 also has an offset
        /// baseline at index 0; a strip of the last region, or one with no counterpart, gets no
        /// NextStrip here. Each lookup scans the whole list, so the cost grows with the square of
        /// the strip count.
        /// </summary>
        private void GenerateStripDoubleLinkedList()
        {
            for (int i = 0; i < strips.Count; i++)
            {
                Dex3ExportCorridorStrip strip = strips[i];
                int matchingRegionIdx = strip.RegionIndex + 1;
                Dex3ExportCorridorStrip nextStrip = FindStrip(strip.BaseLineIndex, matchingRegionIdx, strip.OffsetBaseLineIndex);
                if (nextStrip != null)
                {
                    strip.NextStrip = nextStrip;
                    nextStrip.PreviousStrip = strip;
                }
            }
        }

        /// <summary>
        /// Returns the first strip matching all three indices, or null when none does, as for the
        /// region after the last one.
        /// </summary>
        private Dex3ExportCorridorStrip FindStrip(int baseLineIndex, int regionIndex, int offsetBaseLineIndex)
        {
            for (int i = 0; i < strips.Count; i++)
            {
                if (strips[i].BaseLineIndex == baseLineIndex &&
                    strips[i].RegionIndex == regionIndex &&
                    strips[i].OffsetBaseLineIndex == offsetBaseLineIndex)
                {
                    return strips[i];
                }
            }
            return null;
        }

        /// <summary>
        /// For each non-empty strip whose previous strip is also non-empty, extends the strip's
        /// feature lines backwards into the previous region. A line qualifies when it is not a
        /// duplicate, its first point has station index 0 and that point's baseline station lies
        /// beyond the previous region's end station. The matching line in the previous strip must
        /// have the same point code and side, and also the same bare class name when matchClassName
        /// is set. It lends its last point as the new first point, and both lines are marked
        /// connected.
        /// </summary>
        private void AugmentFeaturelineData(bool matchClassName)
        {
            for (int i = 0; i < strips.Count; i++)
            {
                if (strips[i].PreviousStrip != null)
                {
                    if (!strips[i].PreviousStrip.IsEmpty)
                    {
                        if (!strips[i].IsEmpty)
                        {
                            // Example: if the previous region ends at station 100.0, a line
                            // starting at 100.5 is joined to its predecessor, while one starting
                            // exactly at 100.0 already meets it and is left alone. Because the
                            // test is written as a negation, a NaN station also counts as beyond
                            // the end.
                            double endStation = strips[i].PreviousStrip.Region.EndStation;

                            for (int j = 0; j < strips[i].RawFeatureLines.Count; j++)
                            {
                                Dex3RawFeatureLine rawFirst = strips[i].RawFeatureLines[j];
                                if (rawFirst.DuplicateReference == null)
                                {
                                    // Indexing Points[0] requires every raw feature line here to
                                    // have at least one point.
                                    Dex3RawFeatureLinePoint firstPoint = rawFirst.Points[0];
                                    if (firstPoint.StationIndex == 0)
                                    {
                                        if (!(firstPoint.Point.StationOffsetElevationToBaseline[0] <= endStation))
                                        {
                                            Dex3RawFeatureLine rawLast;
                                            if (matchClassName)
                                            {
                                                rawLast = strips[i].PreviousStrip.FindUnconnectedToNextRawFeatureLine(rawFirst.PointCode, rawFirst.BareClassName, rawFirst.IsLeft);
                                            }
                                            else
                                            {
                                                rawLast = strips[i].PreviousStrip.FindUnconnectedToNextRawFeatureLine(rawFirst.PointCode, rawFirst.IsLeft);
                                            }
                                            if (rawLast != null)
                                            {
                                                Dex3RawFeatureLinePoint lastPoint = rawLast.Points[rawLast.Points.Count - 1];
                                                // The new point reuses the last point's link index,
                                                // point index and point, gets station index 0, and
                                                // refers back to the line and strip it came from.
                                                Dex3RawFeatureLinePoint newFirstPoint = new Dex3RawFeatureLinePoint(0, lastPoint.LinkIndex, lastPoint.PointIndex, lastPoint.Point, rawLast, strips[i].PreviousStrip);
                                                rawFirst.Points.Insert(0, newFirstPoint); rawFirst.IsConnectedToPrevious = true; rawLast.IsConnectedToNext = true;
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

        /// <summary>
        /// Adds filler faces across the gap between a strip and its non-empty previous strip when
        /// the strip's first face-generating link starts beyond the previous region's end station.
        /// It pairs face links of the previous strip's last station with those of this strip's
        /// first station. Up to five passes run, each matching more loosely than the last, and
        /// further passes are skipped once the pair count equals the smaller of the two face link
        /// counts.
        /// </summary>
        private void AugmentCorridorMeshData()
        {
            for (int i = 0; i < strips.Count; i++)
            {
                Dex3ExportCorridorStrip strip = strips[i];
                if (strip.PreviousStrip != null)
                {
                    Dex3ExportCorridorStrip previousStrip = strip.PreviousStrip;
                    if (!previousStrip.IsEmpty)
                    {
                        if (!strip.IsEmpty)
                        {
                            double endStation = previousStrip.Region.EndStation;
                            Dex3ExportCalculatedLink firstFaceLink = strip.GetFirstFaceGeneratingLink();

                            // A strip with no face-generating link gets no fillers. This test uses
                            // the point's station relative to the subassembly, not the baseline
                            // station used for feature lines.
                            if (firstFaceLink != null && firstFaceLink.CalculatedPoints[0].StationOffsetElevationToSubassembly[0] > endStation)
                            {
                                // Both stations lists are assumed to be non-empty here.
                                Dex3ExportCorridorStation firstStation = strip.Stations[0];
                                Dex3ExportCorridorStation lastStation = previousStrip.Stations[previousStrip.Stations.Count - 1];
                                // Only links with faces are counted, since links flagged NoFace
                                // take no part in filler faces.
                                int firstCalcLinkCount = 0;
                                for (int j = 0; j < firstStation.Sections.Count; j++)
                                {
                                    for (int k = 0; k < firstStation.Sections[j].CalculatedLinks.Count; k++)
                                    {
                                        if (!firstStation.Sections[j].CalculatedLinks[k].NoFace)
                                        {
                                            ++firstCalcLinkCount;
                                        }
                                    }
                                }
                                int lastCalcLinkCount = 0;
                                for (int j = 0; j < lastStation.Sections.Count; j++)
                                {
                                    for (int k = 0; k < lastStation.Sections[j].CalculatedLinks.Count; k++)
                                    {
                                        if (!lastStation.Sections[j].CalculatedLinks[k].NoFace)
                                        {
                                            ++lastCalcLinkCount;
                                        }
                                    }
                                }
                                // The side with fewer face links becomes the source, so each
                                // source link can find a partner. Example: 6 face links at this
                                // strip's first station and 4 at the previous strip's last station
                                // switch the roles: the 4 previous links are the source, the
                                // target is 4, and partners are searched on this strip. Equal
                                // counts do not switch.
                                int targetLinkCount = firstCalcLinkCount;
                                bool isSwitched = false;
                                if (firstCalcLinkCount > lastCalcLinkCount)
                                {
                                    firstStation = previousStrip.Stations[previousStrip.Stations.Count - 1];
                                    lastStation = strip.Stations[0];
                                    targetLinkCount = lastCalcLinkCount;
                                    isSwitched = true;
                                }
                                int met = 0;
                                int links = 0;
                                // Pass one matches by region link. When isSwitched, the source
                                // link cl belongs to the previous strip and is passed first;
                                // otherwise other belongs to the previous strip and goes first.
                                // Either way, the previous-strip link is always the first argument
                                // of each filler face.
                                for (int j = 0; j < firstStation.Sections.Count; j++)
                                {
                                    Dex3ExportAppliedSubAssembly aas = firstStation.Sections[j];
                                    for (int k = 0; k < aas.CalculatedLinks.Count; k++)
                                    {
                                        Dex3ExportCalculatedLink cl = aas.CalculatedLinks[k];
                                        if (!cl.NoFace)
                                        {
                                            Dex3ExportCalculatedLink other = null;
                                            if (isSwitched)
                                            {
                                                other = lastStation.FindNoPreviousMatchingRegionLink(aas, cl);
                                            }
                                            else
                                            {
                                                other = lastStation.FindNoNextMatchingRegionLink(aas, cl);
                                            }
                                            if (other != null)
                                            {
                                                if (isSwitched)
                                                {
                                                    strip.CreateFillerFaceLinkToLink(cl, other, true);
                                                    ++links;
                                                }
                                                else
                                                {
                                                    strip.CreateFillerFaceLinkToLink(other, cl, true);
                                                    ++links;
                                                }
                                            }
                                        }
                                    }
                                }
                                // met totals the pairs from all passes. Each later pass runs only
                                // while met still differs from the target. Example: with a target
                                // of 4, if pass one pairs 3 links, pass two runs over all source
                                // links again and adds what it finds.
                                met += links;
                                // Pass two matches by bare class name.
                                if (targetLinkCount != met)
                                {
                                    links = 0;
                                    for (int j = 0; j < firstStation.Sections.Count; j++)
                                    {
                                        Dex3ExportAppliedSubAssembly aas = firstStation.Sections[j];
                                        for (int k = 0; k < aas.CalculatedLinks.Count; k++)
                                        {
                                            Dex3ExportCalculatedLink cl = aas.CalculatedLinks[k];
                                            if (!cl.NoFace)
                                            {
                                                Dex3ExportCalculatedLink other = null;
                                                if (isSwitched)
                                                {
                                                    other = lastStation.FindNoPreviousMatchingRegionLinkByBareClass(aas, cl);
                                                }
                                                else
                                                {
                                                    other = lastStation.FindNoNextMatchingRegionLinkByBareClass(aas, cl);
                                                }
                                                if (other != null)
                                                {
                                                    if (isSwitched)
                                                    {
                                                        strip.CreateFillerFaceLinkToLink(cl, other, true);
                                                        ++links;
                                                    }
                                                    else
                                                    {
                                                        strip.CreateFillerFaceLinkToLink(other, cl, true);
                                                        ++links;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    met += links;
                                }
                                // Pass three matches by codes.
                                if (targetLinkCount != met)
                                {
                                    links = 0;
                                    for (int j = 0; j < firstStation.Sections.Count; j++)
                                    {
                                        Dex3ExportAppliedSubAssembly aas = firstStation.Sections[j];
                                        for (int k = 0; k < aas.CalculatedLinks.Count; k++)
                                        {
                                            Dex3ExportCalculatedLink cl = aas.CalculatedLinks[k];
                                            if (!cl.NoFace)
                                            {
                                                Dex3ExportCalculatedLink other = null;
                                                if (isSwitched)
                                                {
                                                    other = lastStation.FindNoPreviousMatchingRegionLinkByCodes(aas, cl);
                                                }
                                                else
                                                {
                                                    other = lastStation.FindNoNextMatchingRegionLinkByCodes(aas, cl);
                                                }
                                                if (other != null)
                                                {
                                                    if (isSwitched)
                                                    {
                                                        strip.CreateFillerFaceLinkToLink(cl, other, true);
                                                        ++links;
                                                    }
                                                    else
                                                    {
                                                        strip.CreateFillerFaceLinkToLink(other, cl, true);
                                                        ++links;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    met += links;
                                }

                                // Pass four matches by bare class while ignoring codes.
                                if (targetLinkCount != met)
                                {
                                    links = 0;
                                    for (int j = 0; j < firstStation.Sections.Count; j++)
                                    {
                                        Dex3ExportAppliedSubAssembly aas = firstStation.Sections[j];
                                        for (int k = 0; k < aas.CalculatedLinks.Count; k++)
                                        {
                                            Dex3ExportCalculatedLink cl = aas.CalculatedLinks[k];
                                            if (!cl.NoFace)
                                            {
                                                Dex3ExportCalculatedLink other = null;
                                                if (isSwitched)
                                                {
                                                    other = lastStation.FindNoPreviousMatchingRegionLinkByBareClassNoCodes(aas, cl);
                                                }
                                                else
                                                {
                                                    other = lastStation.FindNoNextMatchingRegionLinkByBareClassNoCodes(aas, cl);
                                                }
                                                if (other != null)
                                                {
                                                    if (isSwitched)
                                                    {
                                                        strip.CreateFillerFaceLinkToLink(cl, other, true);
                                                        ++links;
                                                    }
                                                    else
                                                    {
                                                        strip.CreateFillerFaceLinkToLink(other, cl, true);
                                                        ++links;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    met += links;
                                }

                                // Pass five, the loosest, ignores both class and codes.
                                if (targetLinkCount != met)
                                {
                                    links = 0;
                                    for (int j = 0; j < firstStation.Sections.Count; j++)
                                    {
                                        Dex3ExportAppliedSubAssembly aas = firstStation.Sections[j];
                                        for (int k = 0; k < aas.CalculatedLinks.Count; k++)
                                        {
                                            Dex3ExportCalculatedLink cl = aas.CalculatedLinks[k];
                                            if (!cl.NoFace)
                                            {
                                                Dex3ExportCalculatedLink other = null;
                                                if (isSwitched)
                                                {
                                                    other = lastStation.FindNoPreviousMatchingRegionLinkNoClassNoCodes(aas, cl);
                                                }
                                                else
                                                {
                                                    other = lastStation.FindNoNextMatchingRegionLinkNoClassNoCodes(aas, cl);
                                                }
                                                if (other != null)
                                                {
                                                    if (isSwitched)
                                                    {
                                                        strip.CreateFillerFaceLinkToLink(cl, other, true);
                                                        ++links;
                                                    }
                                                    else
                                                    {
                                                        strip.CreateFillerFaceLinkToLink(other, cl, true);
                                                        ++links;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    met += links;
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns materials to every section of every station of every strip. A section's class or
        /// macro name is looked up in the matcher once per call and cached in asmTable. A null
        /// result is cached too, because Hashtable stores null values and Contains still finds the
        /// key, so an unmatched name is not looked up again. A matched section gets its tiling and
        /// material and tries to build its link sequence; sections that did not mesh fall back to
        /// per-link materials.
        /// </summary>
        private void GenerateLinkSequences(string corridorCode, MaterialMatcher materialMatcher)
        {
            Hashtable asmTable = new Hashtable();
            Hashtable corridorTable = new Hashtable();
            for (int i = 0; i < strips.Count; i++)
            {
                for (int j = 0; j < strips[i].Stations.Count; j++)
                {
                    for (int k = 0; k < strips[i].Stations[j].Sections.Count; k++)
                    {
                        Dex3ExportAppliedSubAssembly aas = strips[i].Stations[j].Sections[k];

                        // Preparation runs for every section, matched or not, before any sequence
                        // is built.
                        aas.PrepareForLinkMeshing(corridorCode);

                        MaterialProperties matProps = null;

                        string matchSearch = aas.SubAssemblyDbEntity.EitherClassOrMacroName;

                        if (asmTable.Contains(matchSearch))
                        {
                            matProps = asmTable[matchSearch] as MaterialProperties;
                        }
                        else
                        {
                            matProps = materialMatcher.MatchClass(matchSearch);
                            asmTable.Add(matchSearch, matProps);
                        }

                        bool isMeshed = false;
                        if (matProps != null)
                        {
                            aas.UTile = matProps.UMapRepeat;
                            aas.VTile = matProps.VMapRepeat;
                            aas.MaterialId = matProps.MaterialId;
                            aas.HasMappingMatch = true;

                            // Only sections with a class match try to mesh as a sequence. A
                            // failure records the subassembly name and falls through to the
                            // per-link handling below.
                            isMeshed = aas.GenerateLinkSequence();

                            if (!isMeshed)
                            {
                                brokenSequenceSubAssemblyNames.Add(aas.SubAssemblyDbEntity.Name);
                            }
                        }

                        if (!isMeshed)
                        {
                            // With no class match, each face link is matched by its own codes
                            // other than the corridor code. A link whose only code is the corridor
                            // code, or that has no codes, is matched by the corridor code itself.
                            // Both kinds of key share corridorTable.
                            if (matProps == null)
                            {
                                for (int l = 0; l < aas.CalculatedLinks.Count; l++)
                                {
                                    Dex3ExportCalculatedLink link = aas.CalculatedLinks[l];
                                    if (!link.NoFace)
                                    {
                                        IList<string> codes = link.GetCorridorCodesExcluding(corridorCode);
                                        if (codes.Count == 0)
                                        {
                                            if (corridorTable.Contains(corridorCode))
                                            {
                                                matProps = corridorTable[corridorCode] as MaterialProperties;
                                            }
                                            else
                                            {
                                                matProps = materialMatcher.MatchLink(corridorCode);
                                                corridorTable.Add(corridorCode, matProps);
                                            }

                                            if (matProps != null)
                                            {
                                                link.UTile = matProps.UMapRepeat;
                                                link.VTile = matProps.VMapRepeat;
                                                link.MaterialId = matProps.MaterialId;
                                                link.HasMappingMatch = true;
                                            }
                                        }
                                        else
                                        {
                                            // Every code is tried in order, and each match
                                            // overwrites the previous one, so the last matching
                                            // code wins. Example: if codes A and B both match, the
                                            // link gets B's material; if B has no match, A's
                                            // material remains.
                                            for (int m = 0; m < codes.Count; m++)
                                            {
                                                if (corridorTable.Contains(codes[m]))
                                                {
                                                    matProps = corridorTable[codes[m]] as MaterialProperties;
                                                }
                                                else
                                                {
                                                    matProps = materialMatcher.MatchLink(codes[m]);
                                                    corridorTable.Add(codes[m], matProps);
                                                }

                                                if (matProps != null)
                                                {
                                                    link.UTile = matProps.UMapRepeat;
                                                    link.VTile = matProps.VMapRepeat;
                                                    link.MaterialId = matProps.MaterialId;
                                                    link.HasMappingMatch = true;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A section whose class matched but whose sequence failed still
                                // lends its material to each face link, and those links are
                                // flagged as inherited.
                                for (int n = 0; n < aas.CalculatedLinks.Count; n++)
                                {
                                    Dex3ExportCalculatedLink cl = aas.CalculatedLinks[n];
                                    if (!cl.NoFace)
                                    {
                                        cl.UTile = aas.UTile;
                                        cl.VTile = aas.VTile;
                                        cl.MaterialId = aas.MaterialId;
                                        cl.HasMappingMatch = true;
                                        cl.HasInheritedMappingMatch = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every strip, empty ones included.
        /// </summary>
        private void GenerateLinkStrips()
        {
            for (int i = 0; i < strips.Count; i++)
            {
                strips[i].GenerateLinkStrips();
            }
        }

        /// <summary>
        /// Writes the type tag, element data, code set style name and maximum triangle side length,
        /// then the counted code infos and the counted baselines. Strips and broken-sequence names
        /// are not written; GenerateStrips rebuilds the strips from the baselines.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            WriteBinString(bw, ElementType.ToString());
            WriteElementData(bw);
            WriteBinString(bw, CodeSetStyleName);
            bw.Write(MaxTriangleSideLength);
            bw.Write(codeInfos.Count);
            for (int i = 0; i < codeInfos.Count; i++)
            {
                codeInfos[i].Write(bw);
            }
            bw.Write(baseLines.Count);
            for (int i = 0; i < baseLines.Count; i++)
            {
                baseLines[i].Write(bw);
            }
        }

        /// <summary>
        /// Starts directly at the element data, so the stream must already be past the type tag
        /// that Write emits. The remaining fields follow Write's order.
        /// </summary>
        public override void Read(BinaryReader br)
        {
            ReadElementData(br);
            CodeSetStyleName = ReadBinString(br);
            MaxTriangleSideLength = br.ReadDouble();

            int codeInfoCount = br.ReadInt32();
            for (int i = 0; i < codeInfoCount; i++)
            {
                Dex3ExportFeatureLineCodeInfo codeInfo = new Dex3ExportFeatureLineCodeInfo();
                codeInfo.Read(br);
                codeInfos.Add(codeInfo);
            }

            int baseLineCount = br.ReadInt32();
            for (int i = 0; i < baseLineCount; i++)
            {
                Dex3ExportBaseLine baseLine = new Dex3ExportBaseLine();
                baseLine.Read(br);
                baseLines.Add(baseLine);
            }
        }

        /// <summary>
        /// Prints the summary fields and every code info with its index, name, connect flag and
        /// draw flag. Baselines are only counted, and strips are left out.
        /// </summary>
        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.AsString());

            sb.AppendFormat("CodeSet Style Name       : {0}\n", CodeSetStyleName);
            sb.AppendFormat("Max Triangle Side Length : {0}\n", MaxTriangleSideLength);
            sb.AppendFormat("BaseLines Count          : {0}\n", baseLines.Count);
            sb.AppendFormat("CodeInfo Count           : {0}\n\n", codeInfos.Count);
            sb.Append("--- Code Info (index, name, connected, drawn) ---\n");
            for (int i = 0; i < codeInfos.Count; i++)
            {
                sb.AppendFormat("[{0}] : {1}, {2}, {3}\n", i, codeInfos[i].CodeName, codeInfos[i].IsConnect, codeInfos[i].IsDraw);
            }
            return sb.ToString();
        }
    }
}
