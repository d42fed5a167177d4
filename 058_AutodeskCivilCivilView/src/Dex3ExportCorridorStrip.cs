/*
 * Builds the export model for the stations of one baseline and region pair, and turns it into
 * feature lines, longitudinal link faces and a shared pool of vertices and texture coordinates.
 * The constructor fills the station list from the sorted stations of the region or the baseline,
 * then attaches each applied subassembly whose origin station matches a station exactly.
 * GenerateFeaturelineData must run before GenerateFeatureLineGroups, because the grouping reads
 * the duplicate flags and first points it leaves behind. GenerateLinkStrips chains matching links
 * from station to station, sets corridorLength and the overshadow flags, then emits strip faces
 * and filler faces. Every face stores indices into MeshPoints and MapPoints, which AddMeshPoint
 * and AddMapPoint fill through coordinate-keyed caches that GenerateLinkStrips empties when it
 * finishes.
 */
using Lanvitec.Math.Core;

using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

using Autodesk.CVE.Data.Vesper;

namespace Autodesk.Civil.CivilView
{
    /// <summary>
    /// An export element whose ElementType is CorridorStrip. It holds the stations of one baseline
    /// and region pair and everything generated from them. It refers to neighbouring strips through
    /// NextStrip and PreviousStrip, which this class never assigns and only reads in AsString.
    /// </summary>
    public class Dex3ExportCorridorStrip : Dex3ExportElement
    {
        /// <summary>
        /// Maps a round-trip formatted "x|y|z" key built from a point's BaselineXYZ to that point's
        /// index in meshPoints, so points with identical coordinates share one vertex. Emptied at
        /// the end of GenerateLinkStrips.
        /// </summary>
        private readonly Hashtable meshPointsCache = new();
        /// <summary>
        /// Same role as meshPointsCache, but for mapPoints, keyed on the round-trip formatted "X|Y"
        /// of a texture coordinate.
        /// </summary>
        private readonly Hashtable mapPointsCache = new();

        /// <summary>
        /// Accurate baseline length. It stays 0 until GenerateLinkStrips assigns it. The
        /// span-mapping path divides station distances by it and the other mapping path receives it
        /// as an argument, so no face may be built before that assignment.
        /// </summary>
        private double corridorLength;

        /// <summary>
        /// One entry per sorted station, in source order. Positions in this list are the station
        /// indices stored in feature-line points and in link strips.
        /// </summary>
        private readonly List<Dex3ExportCorridorStation> stations = new();
        /// <summary>
        /// Rebuilt by GenerateFeaturelineData. Lines judged duplicates stay in the list and are
        /// marked through DuplicateReference rather than removed.
        /// </summary>
        private readonly List<Dex3RawFeatureLine> rawFeatureLines = new();
        private readonly List<Dex3RawFeatureLineGroup> rawFeatureLineGroups = new();

        /// <summary>
        /// Names of subassemblies whose feature-line points collided at one station. Names are
        /// appended and never cleared, so repeats accumulate across repeated
        /// GenerateFeaturelineData calls.
        /// </summary>
        private readonly List<string> siameseSubAssemblyNames = new();

        /// <summary>
        /// One group per distinct subassembly Name, in the order the names are first met while
        /// walking the stations.
        /// </summary>
        private readonly List<Dex3RawLinkStripGroup> linkGroups = new();

        /// <summary>
        /// Deduplicated vertex pool. Index i here matches index i in soeTag.SOE and
        /// pointCodesTag.Codes, because AddMeshPoint appends to all three together.
        /// </summary>
        private readonly List<Dex3ExportCalculatedPoint> meshPoints = new();
        /// <summary>
        /// Texture-coordinate pool addressed by the MapIndex fields of faces. It is independent of
        /// meshPoints, so a face's point indices and map indices generally differ.
        /// </summary>
        private readonly List<Vec2D> mapPoints = new();
        /// <summary>
        /// Faces that bridge links left unpaired by strip chaining. They are kept apart from
        /// linkGroups, so GetTotalLinkStripFaceCount does not count them.
        /// </summary>
        private readonly List<Dex3RawLinkFace> fillerFaces = new();
        /// <summary>
        /// Receives one delimited code string per new mesh point, so its Codes list stays parallel
        /// to meshPoints.
        /// </summary>
        private readonly VesperTagCivil3DCorridorSurfacePointCodes pointCodesTag = new();
        /// <summary>
        /// Receives the station, offset and elevation of each new mesh point, parallel to
        /// meshPoints.
        /// </summary>
        private readonly VesperTagCivil3DCorridorSurfaceStationsOffsetsElevations soeTag = new();
        public int BaseLineIndex { get; set; }
        public int OffsetBaseLineIndex { get; set; }
        public int RegionIndex { get; set; }

        public Dex3ExportCorridorStrip NextStrip { get; set; }
        public Dex3ExportCorridorStrip PreviousStrip { get; set; }

        public Dex3ExportCorridor ParentCorridor { get; set; }
        public Dex3ExportBaseBaseLine BaseLine { get; set; }
        public Dex3ExportBaseLineRegion Region { get; set; }

        public override Dex3ExportElementType ElementType { get { return Dex3ExportElementType.CorridorStrip; } }

        public List<Dex3ExportCorridorStation> Stations { get { return stations; } }
        public List<Dex3RawFeatureLine> RawFeatureLines { get { return rawFeatureLines; } }
        public List<Dex3RawFeatureLineGroup> RawFeatureLineGroups { get { return rawFeatureLineGroups; } }
        /// <summary>
        /// Set when two points of one feature line fall on the same station at different offsets.
        /// Nothing in this class resets it.
        /// </summary>
        public bool HadSiameseRawFeatureLinePoints { get; private set; }
        public List<string> SiameseSubAssemblyNames { get { return siameseSubAssemblyNames; } }
        public List<Dex3ExportCalculatedPoint> MeshPoints { get { return meshPoints; } }
        public List<Vec2D> MapPoints { get { return mapPoints; } }
        public List<Dex3RawLinkStripGroup> LinkGroups { get { return linkGroups; } }
        public List<Dex3RawLinkFace> FillerFaces { get { return fillerFaces; } }

        /// <summary>
        /// True when no station carries a section, which includes a strip with no stations at all.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                int sectionCount = 0;
                for (int i = 0; i < stations.Count; i++)
                {
                    sectionCount += stations[i].Sections.Count;
                }
                if (sectionCount == 0)
                {
                    return true;
                }
                return false;
            }
        }

        public VesperTagCivil3DCorridorSurfacePointCodes PointCodesTag { get { return pointCodesTag; } }
        public VesperTagCivil3DCorridorSurfaceStationsOffsetsElevations SoeTag { get { return soeTag; } }

        /// <summary>
        /// Order matters here: GenerateStationData walks the list that GenerateStations fills.
        /// Feature lines, groups and link strips are not built here; the caller invokes those
        /// methods afterwards.
        /// </summary>
        public Dex3ExportCorridorStrip(Dex3ExportBaseBaseLine baseLine, Dex3ExportBaseLineRegion region, int baseLineIndex, int regionIndex, int offsetBaseLineIndex, Dex3ExportCorridor parentCorridor)
        {
            BaseLine = baseLine;
            Region = region;
            BaseLineIndex = baseLineIndex;
            OffsetBaseLineIndex = offsetBaseLineIndex;
            RegionIndex = regionIndex;
            ParentCorridor = parentCorridor;

            GenerateStations();
            GenerateStationData();
        }

        /// <summary>
        /// Copies the sorted stations from whichever object owns them for this kind of baseline:
        /// the region for a plain baseline, and the baseline itself for the two offset kinds. Any
        /// other ElementType, or a null SortedStations array, leaves the list empty.
        /// </summary>
        private void GenerateStations()
        {
            stations.Clear();

            switch (BaseLine.ElementType)
            {
                case Dex3ExportElementType.C3DBaseLine:
                    if (Region.SortedStations != null)
                    {
                        for (int i = 0; i < Region.SortedStations.Length; i++)
                        {
                            stations.Add(new Dex3ExportCorridorStation(Region.SortedStations[i]));
                        }
                    }
                    break;

                case Dex3ExportElementType.C3DOffsetBaseLine:
                    // The cast result is not null-checked, so BaseLine must really be this type
                    // whenever its ElementType says so.
                    Dex3ExportOffsetBaseLine c3DOffsetBaseLine = BaseLine as Dex3ExportOffsetBaseLine;
                    if (c3DOffsetBaseLine.SortedStations != null)
                    {
                        for (int i = 0; i < c3DOffsetBaseLine.SortedStations.Length; i++)
                        {
                            stations.Add(new Dex3ExportCorridorStation(c3DOffsetBaseLine.SortedStations[i]));
                        }
                    }
                    break;

                case Dex3ExportElementType.C3DHardcodedOffsetBaseLine:
                    Dex3ExportHardcodedOffsetBaseLine c3DHardcodedOffsetBaseLine = BaseLine as Dex3ExportHardcodedOffsetBaseLine;
                    if (c3DHardcodedOffsetBaseLine.SortedStations != null)
                    {
                        for (int i = 0; i < c3DHardcodedOffsetBaseLine.SortedStations.Length; i++)
                        {
                            stations.Add(new Dex3ExportCorridorStation(c3DHardcodedOffsetBaseLine.SortedStations[i]));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Looks up the applied subassemblies for this baseline in the region by the baseline's
        /// UniqueId. Each one is attached to every station whose value equals its origin station
        /// under exact double equality. A subassembly whose origin station differs from every
        /// station, even slightly, is attached nowhere and its links get no back-reference.
        /// </summary>
        private void GenerateStationData()
        {
            int appliedLinksId = BaseLine.UniqueId;

            IList<Dex3ExportAppliedSubAssembly> appliedSubAssemblies = Region.GetAppliedSubAssemblies(appliedLinksId);
            for (int i = 0; i < stations.Count; i++)
            {
                for (int j = 0; j < appliedSubAssemblies.Count; j++)
                {
                    if (appliedSubAssemblies[j].OriginStationOffsetElevationToBaseline[0] == stations[i].Station)
                    {
                        stations[i].Sections.Add(appliedSubAssemblies[j]);
                        // Later code follows these back-references from a link to its subassembly,
                        // for siamese names, face subassembly names and span-mapping decisions.
                        for (int l = 0; l < appliedSubAssemblies[j].CalculatedLinks.Count; l++)
                        {
                            appliedSubAssemblies[j].CalculatedLinks[l].SubAssemblyBelongedTo = appliedSubAssemblies[j];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds rawFeatureLines from the links that carry corridorCode. Each code on each point
        /// of such a link feeds a line identified by that code, the section's position j in its
        /// station and the point's position l in its link. The new lines then go through duplicate
        /// flagging and absorption. GenerateFeatureLineGroups and the Find methods expect this
        /// method to have run first.
        /// </summary>
        public void GenerateFeaturelineData(string corridorCode)
        {
            if (rawFeatureLines.Count != 0)
            {
                for (int i = 0; i < rawFeatureLines.Count; i++)
                {
                    rawFeatureLines[i].Points.Clear();
                }
                rawFeatureLines.Clear();
            }

            // Local to one call, so line identity never carries over between calls.
            Hashtable rawFeatureLineCache = new();

            for (int i = 0; i < stations.Count; i++)
            {
                Dex3ExportCorridorStation corridorStation = stations[i];
                for (int j = 0; j < corridorStation.Sections.Count; j++)
                {
                    Dex3ExportAppliedSubAssembly appliedSubAssembly = corridorStation.Sections[j];
                    // Stored on each new line and later matched by the FindUnconnected overloads
                    // that take a class name.
                    string className = appliedSubAssembly.SubAssemblyDbEntity.EitherBareClassOrMacroName;

                    for (int k = 0; k < appliedSubAssembly.CalculatedLinks.Count; k++)
                    {
                        Dex3ExportCalculatedLink calculatedLink = appliedSubAssembly.CalculatedLinks[k];
                        // Only whole links are filtered by corridorCode. The codes on their points
                        // are not, so every other code on those points also gets a line.
                        if (calculatedLink.HasCorridorCode(corridorCode))
                        {
                            for (int l = 0; l < calculatedLink.CalculatedPoints.Count; l++)
                            {
                                Dex3ExportCalculatedPoint calculatedPoint = calculatedLink.CalculatedPoints[l];
                                for (int m = 0; m < calculatedPoint.CorridorCodes.Count; m++)
                                {
                                    string code = calculatedPoint.CorridorCodes[m];
                                    // The key leaves out the link index k. Equal codes at the same
                                    // section slot and point slot, coming from different links of
                                    // one station, therefore share a line. For example, code "X"
                                    // in section 1 at point 0 gives "X,1,0" for both links, and
                                    // AddRawFeaturelinePoint keeps only the first point per
                                    // station.
                                    string hash = $"{code},{j},{l}";

                                    Dex3RawFeatureLine featureLine = null;
                                    if (rawFeatureLineCache.ContainsKey(hash))
                                    {
                                        featureLine = rawFeatureLineCache[hash] as Dex3RawFeatureLine;
                                    }
                                    else
                                    {
                                        // The side is fixed by the offset of the point that
                                        // creates the line. A negative offset goes left and zero
                                        // or positive goes right, even if later points cross the
                                        // baseline.
                                        bool isLeft = false;
                                        if (calculatedPoint.StationOffsetElevationToBaseline[1] < 0)
                                        {
                                            isLeft = true;
                                        }

                                        featureLine = new Dex3RawFeatureLine(code, hash, j, l, isLeft, className, calculatedLink);
                                        rawFeatureLines.Add(featureLine);
                                        rawFeatureLineCache.Add(hash, featureLine);
                                    }
                                    AddRawFeaturelinePoint(featureLine, i, k, l, calculatedPoint);
                                }
                            }
                        }
                    }
                }
            }

            // Flagging runs before absorption, and absorption compares only lines that are still
            // without a DuplicateReference.
            FlagDuplicateRawFeatureLines();
            AbsorbDuplicateRawFeatureLines();
        }

        /// <summary>
        /// Appends at most one point per station to a line. A second point at the station already
        /// last on the line is dropped, and if its offset differs it is recorded as siamese. When
        /// the line skips stations, for example last station index 3 and now 5, a gap marker is
        /// inserted before the new point, so the line is broken rather than bridged.
        /// </summary>
        private void AddRawFeaturelinePoint(Dex3RawFeatureLine line, int stationIndex, int linkIndex, int pointIndex, Dex3ExportCalculatedPoint point)
        {
            bool addPoint = true;

            if (line.Points.Count != 0)
            {
                int lastIndex = line.Points.Count - 1;

                if (line.Points[lastIndex].IsGap == false)
                {
                    if (line.Points[lastIndex].StationIndex == stationIndex)
                    {
                        // Same offset means the same position reached again through another link,
                        // so it is dropped without a record.
                        if (line.Points[lastIndex].Point.StationOffsetElevationToBaseline[1] == point.StationOffsetElevationToBaseline[1])
                        {
                            addPoint = false;
                        }
                        else
                        {
                            // The earlier point is kept, and the subassembly name of the line's
                            // own link is recorded.
                            addPoint = false;
                            HadSiameseRawFeatureLinePoints = true;
                            siameseSubAssemblyNames.Add(line.CalculatedLinkBelongedTo.SubAssemblyBelongedTo.SubAssemblyDbEntity.Name);
                        }
                    }
                    else if (line.Points[lastIndex].StationIndex + 1 != stationIndex)
                    {
                        line.Points.Add(new Dex3RawFeatureLinePoint(true));
                    }
                }
            }
            if (addPoint)
            {
                line.Points.Add(new Dex3RawFeatureLinePoint(stationIndex, linkIndex, pointIndex, point));
            }
        }

        /// <summary>
        /// Marks line j as a copy of line i when both share the point code (ignoring case,
        /// invariant culture), the side, the point count including gaps, and the offset of the
        /// first point. All four tests are symmetric and transitive, so the first line of each
        /// matching set in list order stays the reference and every copy points straight at it.
        /// Points[0] always exists, because each line is created together with its first point.
        /// </summary>
        private void FlagDuplicateRawFeatureLines()
        {
            for (int i = 0; i < rawFeatureLines.Count; i++)
            {
                if (rawFeatureLines[i].DuplicateReference == null)
                {
                    for (int j = 0; j < rawFeatureLines.Count; j++)
                    {
                        if (i != j)
                        {
                            if (rawFeatureLines[j].DuplicateReference == null)
                            {
                                if (String.Compare(rawFeatureLines[i].PointCode, rawFeatureLines[j].PointCode, true, System.Globalization.CultureInfo.InvariantCulture) == 0 &&
                                    rawFeatureLines[i].IsLeft == rawFeatureLines[j].IsLeft &&
                                    rawFeatureLines[i].Points.Count == rawFeatureLines[j].Points.Count &&
                                    rawFeatureLines[i].Points[0].Point.StationOffsetElevationToBaseline[1] == rawFeatureLines[j].Points[0].Point.StationOffsetElevationToBaseline[1])
                                {
                                    rawFeatureLines[j].DuplicateReference = rawFeatureLines[i];
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares lines that still have no reference. Lines with the same section slot, side and
        /// point code (ignoring case) are merged: the one with fewer real points points to the
        /// other and is marked IsDuplicateBecauseOfMerge. For example, 7 entries with 1 gap count
        /// as 6 and beat 5 entries with no gap.
        /// </summary>
        private void AbsorbDuplicateRawFeatureLines()
        {
            for (int i = 0; i < rawFeatureLines.Count; i++)
            {
                if (rawFeatureLines[i].DuplicateReference == null)
                {
                    for (int j = 0; j < rawFeatureLines.Count; j++)
                    {
                        if (i != j)
                        {
                            if (rawFeatureLines[j].DuplicateReference == null)
                            {
                                if (rawFeatureLines[i].SectionIndex == rawFeatureLines[j].SectionIndex &&
                                    rawFeatureLines[i].IsLeft == rawFeatureLines[j].IsLeft &&
                                    String.Compare(rawFeatureLines[i].PointCode, rawFeatureLines[j].PointCode, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                {
                                    // Gap markers are subtracted, so only real station points
                                    // count toward the comparison.
                                    int pointsA = rawFeatureLines[i].Points.Count - rawFeatureLines[i].TotalGaps;
                                    int pointsB = rawFeatureLines[j].Points.Count - rawFeatureLines[j].TotalGaps;

                                    if (pointsA > pointsB)
                                    {
                                        rawFeatureLines[j].DuplicateReference = rawFeatureLines[i];
                                        rawFeatureLines[j].IsDuplicateBecauseOfMerge = true;
                                    }
                                    else if (pointsA < pointsB)
                                    {
                                        rawFeatureLines[i].DuplicateReference = rawFeatureLines[j];
                                        rawFeatureLines[i].IsDuplicateBecauseOfMerge = true;
                                    }
                                    else
                                    {
                                        rawFeatureLines[j].DuplicateReference = rawFeatureLines[i];
                                        rawFeatureLines[j].IsDuplicateBecauseOfMerge = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void PerformLateralOrderingOfFeatureLines()
        {
            int nonDuplicateCount = 0;
            for (int i = 0; i < rawFeatureLines.Count; i++)
            {
                if (rawFeatureLines[i].DuplicateReference == null)
                {
                    nonDuplicateCount++;
                }
            }

            double[] offsets = new double[nonDuplicateCount];
            int tempCounter = 0;

            for (int i = 0; i < rawFeatureLines.Count; i++)
            {
                if (rawFeatureLines[i].DuplicateReference == null)
                {
                    offsets[tempCounter] = rawFeatureLines[i].Points[0].Point.StationOffsetElevationToBaseline[1];
                    tempCounter++;
                }
            }
            // Ascending order, so index 0 is the leftmost line, the one with the most negative
            // offset.
            Array.Sort(offsets);

            for (int i = 0; i < nonDuplicateCount; i++)
            {
                for (int j = 0; j < rawFeatureLines.Count; j++)
                {
                    if (rawFeatureLines[j].DuplicateReference == null &&
                        rawFeatureLines[j].LateralIndex == -1 &&
                        rawFeatureLines[j].Points[0].Point.StationOffsetElevationToBaseline[1] == offsets[i])
                    {
                        rawFeatureLines[j].LateralIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Groups the non-duplicate lines by PointCode, visiting them in lateral order. Groups
        /// therefore appear in the order of their leftmost line, and the lines inside each group
        /// run from left to right. For example, offsets -5 with code A, -2 with code B and 3 with
        /// code A give group A [-5, 3] followed by group B [-2].
        /// </summary>
        public void GenerateFeatureLineGroups()
        {
            if (rawFeatureLineGroups.Count != 0)
            {
                for (int i = 0; i < rawFeatureLineGroups.Count; i++)
                {
                    rawFeatureLineGroups[i].RawFeatureLines.Clear();
                }
                rawFeatureLineGroups.Clear();
            }

            PerformLateralOrderingOfFeatureLines();

            int nonDuplicateCount = 0;
            for (int i = 0; i < rawFeatureLines.Count; i++)
            {
                if (rawFeatureLines[i].DuplicateReference == null)
                {
                    nonDuplicateCount++;
                }
            }

            // Keys use default string equality, so case matters here, unlike in the duplicate
            // tests.
            Hashtable pointCodeCache = new();

            for (int i = 0; i < nonDuplicateCount; i++)
            {
                Dex3RawFeatureLine featureLine = FindNonDuplicateByLateralIndex(i);
                Dex3RawFeatureLineGroup featureLineGroup = null;
                if (pointCodeCache.Contains(featureLine.PointCode) == false)
                {
                    featureLineGroup = new Dex3RawFeatureLineGroup(featureLine.PointCode);
                    pointCodeCache.Add(featureLine.PointCode, featureLineGroup);
                    rawFeatureLineGroups.Add(featureLineGroup);
                }
                else
                {
                    featureLineGroup = pointCodeCache[featureLine.PointCode] as Dex3RawFeatureLineGroup;
                }
                featureLineGroup.RawFeatureLines.Add(featureLine);
            }
        }

        /// <summary>
        /// Returns the index of the vertex at the point's BaselineXYZ, appending the point only the
        /// first time those exact coordinates appear. "R" formatting round-trips each double, so
        /// only identical values collide; 1.0 and 1.0000000001 stay separate. A new vertex also
        /// appends its station, offset and elevation to soeTag and its codes to pointCodesTag. A
        /// repeat returns the earlier index and adds nothing, so the codes of a later point at the
        /// same coordinates are not stored.
        /// </summary>
        public int AddMeshPoint(Dex3ExportCalculatedPoint point)
        {
            string key = $"{point.BaselineXYZ[0]:R}|{point.BaselineXYZ[1]:R}|{point.BaselineXYZ[2]:R}";

            if (!meshPointsCache.Contains(key))
            {
                meshPoints.Add(point);

                soeTag.SOE.Add(new Vec3D(point.StationOffsetElevationToBaseline[0], point.StationOffsetElevationToBaseline[1], point.StationOffsetElevationToBaseline[2]));
                pointCodesTag.Codes.Add(point.GetCodesAsDelimitedString());

                int index = meshPoints.Count - 1;
                meshPointsCache.Add(key, index);
                return index;
            }
            return (int)meshPointsCache[key];
        }

        /// <summary>
        /// Same scheme for texture coordinates: an exact X and Y match returns the earlier index,
        /// otherwise the coordinate is appended.
        /// </summary>
        public int AddMapPoint(Vec2D point)
        {
            string key = $"{point.X:R}|{point.Y:R}";

            if (!mapPointsCache.Contains(key))
            {
                mapPoints.Add(point);
                int index = mapPoints.Count - 1;
                mapPointsCache.Add(key, index);
                return index;
            }
            return (int)mapPointsCache[key];
        }

        /// <summary>
        /// Runs the whole face pipeline for the strip. Links are chained station to station first,
        /// because strip grouping walks NextLinkInStrip. corridorLength is set before any face is
        /// built, because mapping coordinates need it. Then overshadow flags are set for each side,
        /// strip faces are emitted, and finally filler faces are emitted for each side.
        /// </summary>
        public void GenerateLinkStrips()
        {
            // Each station is paired with the next, so the loop stops one before the end; with
            // zero or one station nothing is chained.
            for (int i = 0; i < stations.Count - 1; i++)
            {
                for (int j = 0; j < stations[i].Sections.Count; j++)
                {
                    Dex3ExportAppliedSubAssembly appliedSubAssembly = stations[i].Sections[j];
                    for (int k = 0; k < appliedSubAssembly.CalculatedLinks.Count; k++)
                    {
                        Dex3ExportCalculatedLink calculatedLink = appliedSubAssembly.CalculatedLinks[k];
                        // A face-generating link whose match at the next station is not found
                        // simply ends its chain here.
                        if (!calculatedLink.NoFace)
                        {
                            Dex3ExportCalculatedLink nextStationLink = stations[i + 1].FindMatchingLink(appliedSubAssembly, calculatedLink);
                            if (nextStationLink != null)
                            {
                                calculatedLink.NextLinkInStrip = nextStationLink;
                                nextStationLink.PreviousLinkInStrip = calculatedLink;
                            }
                        }
                    }
                }
            }

            corridorLength = BaseLine.GetAccurateLength();

            ApplyOvershadowFlags(true);  // Left
            ApplyOvershadowFlags(false); // Right

            GenerateLinkStripGroupsLongitundinal();
            GenerateLinkFillerFaces(true);
            GenerateLinkFillerFaces(false);

            // Clearing the caches ends reuse of the points gathered so far. Later AddMeshPoint or
            // AddMapPoint calls, such as those made through the public CreateFillerFaceLinkToLink,
            // append new entries even when equal coordinates are already in the lists.
            meshPointsCache.Clear();
            mapPointsCache.Clear();
        }

        /// <summary>
        /// At each station, finds the face-generating links on one side that start at the same
        /// point, comparing x and z of CalculatedPoints[0].BaselineXYZ exactly; index 1 is ignored.
        /// Every link in a coincident set gets Skip and HasBranches. All but the one with the
        /// largest Slope also get IsOvershadowed. Stations with fewer than two such links are left
        /// untouched, including their Skip values.
        /// </summary>
        private void ApplyOvershadowFlags(bool isLeft)
        {
            for (int i = 0; i < stations.Count; i++)
            {
                IList<Dex3ExportCalculatedLink> calculatedLinks = stations[i].GetFaceGeneratingLinksByDirection(isLeft);
                if (calculatedLinks.Count >= 2)
                {
                    // Skip also serves as the "already collected" marker below, so it is cleared
                    // for this station first.
                    for (int j = 0; j < calculatedLinks.Count; j++)
                    {
                        calculatedLinks[j].Skip = false;
                    }

                    for (int j = 0; j < calculatedLinks.Count; j++)
                    {
                        List<Dex3ExportCalculatedLink> overshadowedLinks = new();

                        double xOffset = calculatedLinks[j].CalculatedPoints[0].BaselineXYZ[0];
                        double zElevation = calculatedLinks[j].CalculatedPoints[0].BaselineXYZ[2];

                        for (int k = 0; k < calculatedLinks.Count; k++)
                        {
                            if (j != k)
                            {
                                double compareOffset = calculatedLinks[k].CalculatedPoints[0].BaselineXYZ[0];
                                double compareZElevation = calculatedLinks[k].CalculatedPoints[0].BaselineXYZ[2];
                                if (xOffset == compareOffset && zElevation == compareZElevation)
                                {
                                    // This is an overshadow case
                                    if (calculatedLinks[j].Skip == false)
                                    {
                                        calculatedLinks[j].Skip = true;
                                        calculatedLinks[j].HasBranches = true;
                                        overshadowedLinks.Add(calculatedLinks[j]);
                                    }

                                    if (calculatedLinks[k].Skip == false)
                                    {
                                        calculatedLinks[k].Skip = true;
                                        calculatedLinks[k].HasBranches = true;
                                        overshadowedLinks.Add(calculatedLinks[k]);
                                    }
                                }
                            }
                        }
                        // Every member of a set is collected the first time any of them is j,
                        // because that pass compares j against all k. For example, if A, B and C
                        // share a start with slopes 0.1, 0.5 and -0.2, the pass for A collects all
                        // three and B is kept. Later passes find them already skipped and collect
                        // nothing.
                        if (overshadowedLinks.Count > 1)
                        {
                            int steepestIndex = 0;
                            // Strict > keeps the first of equally steep links.
                            double steepestValue = double.MinValue;
                            for (int k = 0; k < overshadowedLinks.Count; k++)
                            {
                                overshadowedLinks[k].CalculateSlope();
                                if (overshadowedLinks[k].Slope > steepestValue)
                                {
                                    steepestValue = overshadowedLinks[k].Slope;
                                    steepestIndex = k;
                                }
                            }
                            for (int k = 0; k < overshadowedLinks.Count; k++)
                            {
                                if (k != steepestIndex)
                                {
                                    overshadowedLinks[k].IsOvershadowed = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates one Dex3RawLinkStripGroup per subassembly Name, in first-seen order, and turns
        /// each chain of NextLinkInStrip links into a strip of quad faces. Stations are visited in
        /// order, so a chain is normally entered at its first link. Each link that emits a face
        /// gets HasGeneratedFace and is never used as a start again. For example, a link at station
        /// 2 chained through 3 and 4 to 5 gives a strip of three faces with EndStation equal to
        /// StartStation plus 3.
        /// </summary>
        private void GenerateLinkStripGroupsLongitundinal()
        {
            if (stations.Count == 0)
            {
                return;
            }

            // Keyed by Name, so subassemblies that share a name share one group across all
            // stations and sections.
            Hashtable subAssemblyInstanceCache = new();

            for (int i = 0; i < stations.Count; i++)
            {
                for (int j = 0; j < stations[i].Sections.Count; j++)
                {
                    Dex3ExportAppliedSubAssembly appliedSubAssembly = stations[i].Sections[j];

                    Dex3RawLinkStripGroup linkGroup;
                    if (!subAssemblyInstanceCache.Contains(appliedSubAssembly.SubAssemblyDbEntity.Name))
                    {
                        linkGroup = new Dex3RawLinkStripGroup(this, appliedSubAssembly);
                        linkGroups.Add(linkGroup);
                        subAssemblyInstanceCache.Add(appliedSubAssembly.SubAssemblyDbEntity.Name, linkGroup);
                    }
                    else
                    {
                        linkGroup = subAssemblyInstanceCache[appliedSubAssembly.SubAssemblyDbEntity.Name] as Dex3RawLinkStripGroup;
                    }

                    for (int k = 0; k < appliedSubAssembly.CalculatedLinks.Count; k++)
                    {
                        Dex3ExportCalculatedLink calculatedLink = appliedSubAssembly.CalculatedLinks[k];

                        if (!calculatedLink.NoFace && !calculatedLink.HasGeneratedFace)
                        {
                            // The strip starts at station index i.
                            Dex3RawLinkStrip linkStrip = new(linkGroup, i);

                            Dex3ExportCalculatedLink curr = calculatedLink;
                            int stationIndex = 0;
                            while (true)
                            {
                                Dex3ExportCalculatedLink next = curr.NextLinkInStrip;
                                if (next == null)
                                {
                                    break;
                                }

                                Dex3RawLinkFace linkFace = CreateRawLinkFace(linkStrip, curr, next, false, false);
                                linkStrip.Faces.Add(linkFace);
                                // The last link of a chain never gets HasGeneratedFace. When its
                                // own station is reached it starts a strip with no faces, and that
                                // strip is dropped below.
                                curr.HasGeneratedFace = true;
                                curr = next;
                                stationIndex++;
                            }
                            // Strips with no faces are discarded, so every stored strip spans at
                            // least two stations.
                            if (linkStrip.Faces.Count != 0)
                            {
                                linkStrip.EndStation = linkStrip.StartStation + stationIndex;
                                linkGroup.Strips.Add(linkStrip);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each pair of neighbouring stations, bridges the links on one side that
        /// GetLinksUnconnectNext lists at the first station and GetLinksUnconnectPrevious lists at
        /// the second. One-to-one gives a quad; one-to-many and many-to-one give a quad plus
        /// triangles. When both lists hold several links, nothing is built. Every face made here
        /// has isRegionFillFace false.
        /// </summary>
        private void GenerateLinkFillerFaces(bool isLeft)
        {
            if (stations.Count == 0)
            {
                return;
            }

            for (int i = 0; i < stations.Count - 1; i++)
            {
                IList<Dex3ExportCalculatedLink> linksUnconnectedNext = stations[i].GetLinksUnconnectNext(isLeft);
                if (linksUnconnectedNext.Count != 0)
                {
                    IList<Dex3ExportCalculatedLink> linksUnconnectedPrevious = stations[i + 1].GetLinksUnconnectPrevious(isLeft);
                    if (linksUnconnectedPrevious.Count != 0)
                    {
                        if (linksUnconnectedNext.Count == 1 && linksUnconnectedPrevious.Count == 1)
                        {
                            CreateFillerFaceLinkToLink(linksUnconnectedNext[0], linksUnconnectedPrevious[0], false);
                        }
                        else if (linksUnconnectedNext.Count == 1 && linksUnconnectedPrevious.Count > 1)
                        {
                            CreateFillerFaceLinktoMany(linksUnconnectedNext[0], linksUnconnectedPrevious, false);
                        }
                        else if (linksUnconnectedNext.Count > 1 && linksUnconnectedPrevious.Count == 1)
                        {
                            CreateFillerFaceManyToLink(linksUnconnectedNext, linksUnconnectedPrevious[0], false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a quad fill face between two links, owned by no strip, and connects the links in
        /// both directions. As a public entry point it can run after GenerateLinkStrips has cleared
        /// the point caches.
        /// </summary>
        public void CreateFillerFaceLinkToLink(Dex3ExportCalculatedLink link1, Dex3ExportCalculatedLink link2, bool isRegionFillFace)
        {
            Dex3RawLinkFace linkFace = CreateRawLinkFace(null, link1, link2, true, isRegionFillFace);
            link1.NextLinkInStrip = link2;
            link2.PreviousLinkInStrip = link1;
            fillerFaces.Add(linkFace);
        }

        /// <summary>
        /// Builds a quad from link to nextLinks[0] and a triangle to each remaining link.
        /// link.NextLinkInStrip ends as nextLinks[0], while each later target only gets its
        /// PreviousLinkInStrip set back to link.
        /// </summary>
        private void CreateFillerFaceLinktoMany(Dex3ExportCalculatedLink link, IList<Dex3ExportCalculatedLink> nextLinks, bool isRegionFillFace)
        {
            CreateFillerFaceLinkToLink(link, nextLinks[0], isRegionFillFace);
            for (int k = 1; k < nextLinks.Count; k++)
            {
                CreateFaceFillerPointToLinks(link, nextLinks[k], isRegionFillFace);
            }
        }

        /// <summary>
        /// Mirror of the one-to-many case. links[0] gets the quad and becomes
        /// nextLink.PreviousLinkInStrip; each other link gets a triangle and has its
        /// NextLinkInStrip set to nextLink.
        /// </summary>
        private void CreateFillerFaceManyToLink(IList<Dex3ExportCalculatedLink> links, Dex3ExportCalculatedLink nextLink, bool isRegionFillFace)
        {
            CreateFillerFaceLinkToLink(links[0], nextLink, isRegionFillFace);
            for (int k = 1; k < links.Count; k++)
            {
                CreateFaceFillerLinksToPoint(links[k], nextLink, isRegionFillFace);
            }
        }

        /// <summary>
        /// Builds the quad between link1 and link2 from their first two calculated points, so both
        /// links need at least two points. Material, subassembly names and station come from link1
        /// only. Vertices and texture coordinates go through AddMeshPoint and AddMapPoint, so
        /// corners shared with neighbouring faces reuse indices while the caches last.
        /// </summary>
        private Dex3RawLinkFace CreateRawLinkFace(Dex3RawLinkStrip strip, Dex3ExportCalculatedLink link1, Dex3ExportCalculatedLink link2, bool isFillFace, bool isRegionFillFace)
        {
            Dex3RawLinkFace linkFace = new(strip, link1, link2);
            linkFace.IsFillFace = isFillFace;
            linkFace.IsRegionFillFace = isRegionFillFace;

            // Writes the applied material id back to link1 when it differs, so the link and the
            // face agree.
            int materialId = link1.GetAppliedMaterialId();
            if (link1.MaterialId != materialId)
            {
                link1.MaterialId = materialId;
            }

            bool isSpanMapped = false;
            bool isSpanMapped2 = false; // This has to exist for the compiler, but we use the other one, just in case there is a discrepancy

            // The face's IsSpanMapped comes from link1 alone; link2's flag is computed and then
            // discarded.
            Vec2D[] linkFaceMappingCoords = GetMappingCoordinatesForLink(link1, true, out isSpanMapped);
            Vec2D[] linkFaceMappingCoords2 = GetMappingCoordinatesForLink(link2, true, out isSpanMapped2);

            linkFace.IsSpanMapped = isSpanMapped;
            linkFace.AppliedMaterialId = materialId;
            linkFace.SubAssemblyName = link1.SubAssemblyBelongedTo.SubAssemblyDbEntity.Name;
            linkFace.SubAssemblyClassName = link1.SubAssemblyBelongedTo.SubAssemblyDbEntity.EitherClassOrMacroName;

            // The face takes the station of link1's first point.
            linkFace.Station = link1.CalculatedPoints[0].StationOffsetElevationToBaseline[0];

            // Left-going links start from point 1, right-going links from point 0. Within each
            // side, a non-positive material id lists the same four corners in reverse cyclic
            // order: on the left, b a c d becomes b d c a, which flips the winding. Map indices
            // follow their corners, with a and b being link1's coordinates 0 and 1 and c and d
            // being link2's.
            if (link1.GoesLeft)
            {
                if (materialId > 0)
                {
                    linkFace.PointIndexA = AddMeshPoint(link1.CalculatedPoints[1]);
                    linkFace.PointIndexB = AddMeshPoint(link1.CalculatedPoints[0]);
                    linkFace.PointIndexC = AddMeshPoint(link2.CalculatedPoints[0]);
                    linkFace.PointIndexD = AddMeshPoint(link2.CalculatedPoints[1]);

                    linkFace.MapIndexA = AddMapPoint(linkFaceMappingCoords[1]); // b
                    linkFace.MapIndexB = AddMapPoint(linkFaceMappingCoords[0]); // a
                    linkFace.MapIndexC = AddMapPoint(linkFaceMappingCoords2[0]); // c
                    linkFace.MapIndexD = AddMapPoint(linkFaceMappingCoords2[1]); // d
                }
                else
                {
                    linkFace.PointIndexA = AddMeshPoint(link1.CalculatedPoints[1]);
                    linkFace.PointIndexB = AddMeshPoint(link2.CalculatedPoints[1]);
                    linkFace.PointIndexC = AddMeshPoint(link2.CalculatedPoints[0]);
                    linkFace.PointIndexD = AddMeshPoint(link1.CalculatedPoints[0]);

                    linkFace.MapIndexA = AddMapPoint(linkFaceMappingCoords[1]); // b
                    linkFace.MapIndexB = AddMapPoint(linkFaceMappingCoords2[1]);                  // d
                    linkFace.MapIndexC = AddMapPoint(linkFaceMappingCoords2[0]);                  // c
                    linkFace.MapIndexD = AddMapPoint(linkFaceMappingCoords[0]);                   // a
                }
            }
            else
            {
                if (materialId > 0)
                {
                    linkFace.PointIndexA = AddMeshPoint(link1.CalculatedPoints[0]);
                    linkFace.PointIndexB = AddMeshPoint(link1.CalculatedPoints[1]);
                    linkFace.PointIndexC = AddMeshPoint(link2.CalculatedPoints[1]);
                    linkFace.PointIndexD = AddMeshPoint(link2.CalculatedPoints[0]);

                    linkFace.MapIndexA = AddMapPoint(linkFaceMappingCoords[0]);  // a
                    linkFace.MapIndexB = AddMapPoint(linkFaceMappingCoords[1]);  // b
                    linkFace.MapIndexC = AddMapPoint(linkFaceMappingCoords2[1]); // d
                    linkFace.MapIndexD = AddMapPoint(linkFaceMappingCoords2[0]); // c
                }
                else
                {
                    linkFace.PointIndexA = AddMeshPoint(link1.CalculatedPoints[0]);
                    linkFace.PointIndexB = AddMeshPoint(link2.CalculatedPoints[0]);
                    linkFace.PointIndexC = AddMeshPoint(link2.CalculatedPoints[1]);
                    linkFace.PointIndexD = AddMeshPoint(link1.CalculatedPoints[1]);

                    linkFace.MapIndexA = AddMapPoint(linkFaceMappingCoords[0]);  // a
                    linkFace.MapIndexB = AddMapPoint(linkFaceMappingCoords2[0]); // c
                    linkFace.MapIndexC = AddMapPoint(linkFaceMappingCoords2[1]); // d
                    linkFace.MapIndexD = AddMapPoint(linkFaceMappingCoords[1]);  // b
                }
            }

            return linkFace;
        }

        /// <summary>
        /// Builds a triangle from point 1 of link to the edge formed by nextLink's points 0 and 1.
        /// Mapping here never uses span mapping, and IsSpanMapped is not set on the face. A left
        /// link with positive material and a right link with non-positive material share one vertex
        /// order; the other two cases use the reverse.
        /// </summary>
        private void CreateFaceFillerPointToLinks(Dex3ExportCalculatedLink link, Dex3ExportCalculatedLink nextLink, bool isRegionFillFace)
        {
            Dex3RawLinkFace linkFace = new((Dex3RawLinkStrip)null , link, nextLink);
            linkFace.IsFillFace = true;
            linkFace.IsTriangle = true;
            linkFace.IsRegionFillFace = isRegionFillFace;

            int materialId = link.GetAppliedMaterialId();
            if (link.MaterialId != materialId)
            {
                link.MaterialId = materialId;
            }

            bool isSpanMapped = false;

            Vec2D[] linkFillerFaceMappingCoords = GetMappingCoordinatesForLink(link, false, out isSpanMapped);
            Vec2D[] linkFillerFaceMappingCoords2 = GetMappingCoordinatesForLink(nextLink, false, out isSpanMapped);

            linkFace.AppliedMaterialId = materialId;
            linkFace.SubAssemblyName = link.SubAssemblyBelongedTo.SubAssemblyDbEntity.Name;
            linkFace.SubAssemblyClassName = link.SubAssemblyBelongedTo.SubAssemblyDbEntity.EitherClassOrMacroName;

            linkFace.Station = link.CalculatedPoints[0].StationOffsetElevationToBaseline[0];

            if (link.GoesLeft)
            {
                if (materialId > 0)
                {
                    linkFace.PointIndexA = AddMeshPoint(link.CalculatedPoints[1]);
                    linkFace.PointIndexB = AddMeshPoint(nextLink.CalculatedPoints[0]);
                    linkFace.PointIndexC = AddMeshPoint(nextLink.CalculatedPoints[1]);

                    linkFace.MapIndexA = AddMapPoint(linkFillerFaceMappingCoords[1]); // b
                    linkFace.MapIndexB = AddMapPoint(linkFillerFaceMappingCoords2[0]); // c
                    linkFace.MapIndexC = AddMapPoint(linkFillerFaceMappingCoords2[1]); // d
                }
                else
                {
                    linkFace.PointIndexA = AddMeshPoint(link.CalculatedPoints[1]);
                    linkFace.PointIndexB = AddMeshPoint(nextLink.CalculatedPoints[1]);
                    linkFace.PointIndexC = AddMeshPoint(nextLink.CalculatedPoints[0]);

                    linkFace.MapIndexA = AddMapPoint(linkFillerFaceMappingCoords[1]); // b
                    linkFace.MapIndexB = AddMapPoint(linkFillerFaceMappingCoords2[1]); // d
                    linkFace.MapIndexC = AddMapPoint(linkFillerFaceMappingCoords2[0]); // c
                }
            }
            else
            {
                if (materialId > 0)
                {
                    linkFace.PointIndexA = AddMeshPoint(link.CalculatedPoints[1]);
                    linkFace.PointIndexB = AddMeshPoint(nextLink.CalculatedPoints[1]);
                    linkFace.PointIndexC = AddMeshPoint(nextLink.CalculatedPoints[0]);

                    linkFace.MapIndexA = AddMapPoint(linkFillerFaceMappingCoords[1]); // b
                    linkFace.MapIndexB = AddMapPoint(linkFillerFaceMappingCoords2[1]); // d
                    linkFace.MapIndexC = AddMapPoint(linkFillerFaceMappingCoords2[0]); // c
                }
                else
                {
                    linkFace.PointIndexA = AddMeshPoint(link.CalculatedPoints[1]);
                    linkFace.PointIndexB = AddMeshPoint(nextLink.CalculatedPoints[0]);
                    linkFace.PointIndexC = AddMeshPoint(nextLink.CalculatedPoints[1]);

                    linkFace.MapIndexA = AddMapPoint(linkFillerFaceMappingCoords[1]); // b
                    linkFace.MapIndexB = AddMapPoint(linkFillerFaceMappingCoords2[0]); // c
                    linkFace.MapIndexC = AddMapPoint(linkFillerFaceMappingCoords2[1]); // d
                }
            }
            // Only the back reference from nextLink is set. link keeps its NextLinkInStrip, which
            // in the one-to-many case is the quad's target.
            nextLink.PreviousLinkInStrip = link;
            fillerFaces.Add(linkFace);
        }

        /// <summary>
        /// Builds a triangle from link's edge, its points 0 and 1, to point 1 of nextLink. As with
        /// the other triangle, left with positive material and right with non-positive material
        /// share one order, and the other two cases use the reverse.
        /// </summary>
        private void CreateFaceFillerLinksToPoint(Dex3ExportCalculatedLink link, Dex3ExportCalculatedLink nextLink, bool isRegionFillFace)
        {
            Dex3RawLinkFace linkFace = new((Dex3RawLinkStrip)null, link, nextLink);
            linkFace.IsFillFace = true;
            linkFace.IsTriangle = true;
            linkFace.IsRegionFillFace = isRegionFillFace;

            int materialId = link.GetAppliedMaterialId();
            if (link.MaterialId != materialId)
            {
                link.MaterialId = materialId;
            }

            bool isSpanMapped = false;

            Vec2D[] linkFillerFaceMappingCoords = GetMappingCoordinatesForLink(link, false, out isSpanMapped);
            Vec2D[] linkFillerFaceMappingCoords2 = GetMappingCoordinatesForLink(nextLink, false, out isSpanMapped);

            linkFace.AppliedMaterialId = materialId;
            linkFace.SubAssemblyName = link.SubAssemblyBelongedTo.SubAssemblyDbEntity.Name;
            linkFace.SubAssemblyClassName = link.SubAssemblyBelongedTo.SubAssemblyDbEntity.EitherClassOrMacroName;

            linkFace.Station = link.CalculatedPoints[0].StationOffsetElevationToBaseline[0];

            if (link.GoesLeft)
            {
                if (materialId > 0)
                {
                    linkFace.PointIndexA = AddMeshPoint(link.CalculatedPoints[1]);
                    linkFace.PointIndexB = AddMeshPoint(link.CalculatedPoints[0]);
                    linkFace.PointIndexC = AddMeshPoint(nextLink.CalculatedPoints[1]);

                    linkFace.MapIndexA = AddMapPoint(linkFillerFaceMappingCoords[1]); // b
                    linkFace.MapIndexB = AddMapPoint(linkFillerFaceMappingCoords[0]); // a
                    linkFace.MapIndexC = AddMapPoint(linkFillerFaceMappingCoords2[1]); // d
                }
                else
                {
                    linkFace.PointIndexA = AddMeshPoint(link.CalculatedPoints[1]);
                    linkFace.PointIndexB = AddMeshPoint(nextLink.CalculatedPoints[1]);
                    linkFace.PointIndexC = AddMeshPoint(link.CalculatedPoints[0]);

                    linkFace.MapIndexA = AddMapPoint(linkFillerFaceMappingCoords[1]); // b
                    linkFace.MapIndexB = AddMapPoint(linkFillerFaceMappingCoords2[1]); // d
                    linkFace.MapIndexC = AddMapPoint(linkFillerFaceMappingCoords[0]); // a
                }
            }
            else
            {
                if (materialId > 0)
                {
                    linkFace.PointIndexA = AddMeshPoint(link.CalculatedPoints[0]);
                    linkFace.PointIndexB = AddMeshPoint(link.CalculatedPoints[1]);
                    linkFace.PointIndexC = AddMeshPoint(nextLink.CalculatedPoints[1]);

                    linkFace.MapIndexA = AddMapPoint(linkFillerFaceMappingCoords[0]); // a
                    linkFace.MapIndexB = AddMapPoint(linkFillerFaceMappingCoords[1]); // b
                    linkFace.MapIndexC = AddMapPoint(linkFillerFaceMappingCoords2[1]); // d
                }
                else
                {
                    linkFace.PointIndexA = AddMeshPoint(link.CalculatedPoints[0]);
                    linkFace.PointIndexB = AddMeshPoint(nextLink.CalculatedPoints[1]);
                    linkFace.PointIndexC = AddMeshPoint(link.CalculatedPoints[1]);

                    linkFace.MapIndexA = AddMapPoint(linkFillerFaceMappingCoords[0]); // a
                    linkFace.MapIndexB = AddMapPoint(linkFillerFaceMappingCoords2[1]); // d
                    linkFace.MapIndexC = AddMapPoint(linkFillerFaceMappingCoords[1]); // b
                }
            }
            // Only the forward link is set. In the many-to-one case, nextLink.PreviousLinkInStrip
            // keeps links[0] from the quad.
            link.NextLinkInStrip = nextLink;
            fillerFaces.Add(linkFace);
        }

        /// <summary>
        /// Entries 0 and 1 of the returned array are used for the link's points 0 and 1. Span
        /// mapping is chosen only when it is allowed, the link has no mapping match of its own, its
        /// subassembly has one, and the link sits in that subassembly's LinkSequence; coordinates
        /// then come from the link's place along the sequence. Otherwise the link computes its own
        /// from the baseline start station and corridorLength.
        /// </summary>
        public Vec2D[] GetMappingCoordinatesForLink(Dex3ExportCalculatedLink link, bool allowSpanMapping, out bool isSpanMapped)
        {
            if (!link.HasMappingMatch && // Link is non-Tiled
                 allowSpanMapping &&
                 link.SubAssemblyBelongedTo.HasMappingMatch && // Has Match Link is Tiled Link
                 link.SubAssemblyBelongedTo.LinkSequence.Count > 0 &&  // I belong to a sequence
                 link.SubAssemblyBelongedTo.LinkSequence.Contains(link)

             )
            {
                isSpanMapped = true;
                int linkIndex = link.SubAssemblyBelongedTo.LinkSequence.IndexOf(link);
                return GetSpanMappingCoordinatesForLink(link, linkIndex, link.SubAssemblyBelongedTo.UTile,
                    link.SubAssemblyBelongedTo.VTile);
            }
            else
            {
                isSpanMapped = false;
                return link.GetMappingCoordinates(BaseLine.StartStation, corridorLength);
            }
        }

        /// <summary>
        /// U runs along the sequence. startDistance is the summed length of the sequence links
        /// before linkIndex, and endDistance also includes the link itself; lengths 2, 3 and 5 with
        /// linkIndex 1 give 2 and 5. V is the distance from the baseline start station. The method
        /// also stores u and v on the link as UTile and VTile.
        /// </summary>
        private Vec2D[] GetSpanMappingCoordinatesForLink(Dex3ExportCalculatedLink link, int linkIndex, double u, double v)
        {
            link.UTile = u;
            link.VTile = v;

            double sequenceLength = link.SubAssemblyBelongedTo.LinkSequenceLength;
            double startDistance = 0;
            double endDistance = 0;

            for (int i = 0; i < linkIndex + 1; i++)
            {
                if (i == linkIndex)
                {
                    startDistance = endDistance;
                }
                endDistance += link.SubAssemblyBelongedTo.LinkSequence[i].GetLength();
            }

            // A sequence that starts at the free end of its last link runs back from point 1 to
            // point 0 of each link, so point 1 takes the start distance.
            if (link.SubAssemblyBelongedTo.LinkSequence[0].NextLinkInSequence == null)
            {
                double distance = startDistance;
                startDistance = endDistance;
                endDistance = distance;
            }

            Vec2D[] out2Ds = new Vec2D[2];
            // A negative u stretches the sequence |u| times across its length: LinkSequenceLength
            // 10, u = -2 and distances 2 and 5 give X values 0.4 and 1.0. A positive u repeats one
            // tile every u units, since (d / L) * (L / u) equals d / u, so u = 2.5 gives 0.8 and
            // 2.0.
            if (u < 0) // SEQUENCE STRETCH
            {
                out2Ds[0].X = (startDistance / sequenceLength) * Math.Abs(u);
                out2Ds[1].X = (endDistance / sequenceLength) * Math.Abs(u);
            }
            else // SINGLE TILE
            {
                out2Ds[0].X = (startDistance / sequenceLength) * (sequenceLength / u);
                out2Ds[1].X = (endDistance / sequenceLength) * (sequenceLength / u);
            }

            // Measured from BaseLine.StartStation, so the first station maps to V 0.
            double stationDistance = link.CalculatedPoints[0].StationOffsetElevationToBaseline[0] - BaseLine.StartStation;  // Force Station Zero

            // Same rule for v against corridorLength. With start station 100, link station 150 and
            // corridorLength 200, v = -4 gives Y = 0.25 * 4 = 1.0 and v = 10 gives 50 / 10 = 5.
            if (v < 0)
            {
                out2Ds[0].Y = (stationDistance / corridorLength) * Math.Abs(v);
            }
            else
            {
                out2Ds[0].Y = (stationDistance / corridorLength) * (corridorLength / v);
            }

            // Both points take the V of point 0's station.
            out2Ds[1].Y = out2Ds[0].Y;

            return out2Ds;
        }

        /// <summary>
        /// Lists each distinct point code once, in first-seen order over stations, sections, links
        /// and points. Only the links each section returns for corridorCode are drawn on. Codes are
        /// compared case-sensitively by the Hashtable, so "A" and "a" are both kept.
        /// </summary>
        public IList<string> GetUniquePointCodes(string corridorCode)
        {
            List<string> allPointCodes = new();

            Hashtable pointCodeRegistry = new();

            for (int i = 0; i < stations.Count; i++)
            {
                for (int j = 0; j < stations[i].Sections.Count; j++)
                {
                    IList<Dex3ExportCalculatedLink> calculatedLinks = stations[i].Sections[j].GetCalculatedLinks(corridorCode);
                    for (int k = 0; k < calculatedLinks.Count; k++)
                    {
                        for (int l = 0; l < calculatedLinks[k].CalculatedPoints.Count; l++)
                        {
                            for (int m = 0; m < calculatedLinks[k].CalculatedPoints[l].CorridorCodes.Count; m++)
                            {
                                if (pointCodeRegistry.Contains(calculatedLinks[k].CalculatedPoints[l].CorridorCodes[m]) == false)
                                {
                                    pointCodeRegistry.Add(calculatedLinks[k].CalculatedPoints[l].CorridorCodes[m], true);
                                    allPointCodes.Add(calculatedLinks[k].CalculatedPoints[l].CorridorCodes[m]);
                                }
                            }
                        }
                    }
                }
            }
            return allPointCodes;
        }

        /// <summary>
        /// Returns the first non-duplicate line in list order that is not connected onward and
        /// matches the side, point code and BareClassName, or null. Both names compare ordinally,
        /// so case matters here, unlike in the duplicate tests.
        /// </summary>
        public Dex3RawFeatureLine FindUnconnectedToNextRawFeatureLine(string pointCode, string className, bool isLeft)
        {
            for (int i = 0; i < rawFeatureLines.Count; i++)
            {
                Dex3RawFeatureLine line = rawFeatureLines[i];

                if (!line.IsConnectedToNext &&
                    line.IsLeft == isLeft &&
                    String.Compare(line.PointCode, pointCode, StringComparison.Ordinal) == 0 &&
                    String.Compare(line.BareClassName, className, StringComparison.Ordinal) == 0 &&
                    line.DuplicateReference == null)
                {
                    return line;
                }
            }
            return null;
        }

        /// <summary>
        /// Mirror of the onward search: returns the first matching non-duplicate line not yet
        /// connected backward, or null.
        /// </summary>
        public Dex3RawFeatureLine FindUnconnectedToPreviousRawFeatureLine(string pointCode, string className, bool isLeft)
        {
            for (int i = 0; i < rawFeatureLines.Count; i++)
            {
                Dex3RawFeatureLine line = rawFeatureLines[i];

                if (!line.IsConnectedToPrevious &&
                    line.IsLeft == isLeft &&
                    String.Compare(line.PointCode, pointCode, StringComparison.Ordinal) == 0 &&
                    String.Compare(line.BareClassName, className, StringComparison.Ordinal) == 0 &&
                    line.DuplicateReference == null)
                {
                    return line;
                }
            }
            return null;
        }

        /// <summary>
        /// Same onward search without the class-name test, so lines from any subassembly class can
        /// match.
        /// </summary>
        public Dex3RawFeatureLine FindUnconnectedToNextRawFeatureLine(string pointCode, bool isLeft)
        {
            for (int i = 0; i < rawFeatureLines.Count; i++)
            {
                Dex3RawFeatureLine line = rawFeatureLines[i];

                if (!line.IsConnectedToNext &&
                    line.IsLeft == isLeft &&
                    String.Compare(line.PointCode, pointCode, StringComparison.Ordinal) == 0 &&
                    line.DuplicateReference == null)
                {
                    return line;
                }
            }
            return null;
        }

        /// <summary>
        /// Same backward search without the class-name test.
        /// </summary>
        public Dex3RawFeatureLine FindUnconnectedToPreviousRawFeatureLine(string pointCode, bool isLeft)
        {
            for (int i = 0; i < rawFeatureLines.Count; i++)
            {
                Dex3RawFeatureLine line = rawFeatureLines[i];

                if (!line.IsConnectedToPrevious &&
                    line.IsLeft == isLeft &&
                    String.Compare(line.PointCode, pointCode, StringComparison.Ordinal) == 0 &&
                    line.DuplicateReference == null)
                {
                    return line;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on exact double equality with the offset of the first point and returns the
        /// first such line in list order, or null.
        /// </summary>
        public Dex3RawFeatureLine FindNonDuplicateByOffset(double offset)
        {
            for (int i = 0; i < rawFeatureLines.Count; i++)
            {
                if (rawFeatureLines[i].DuplicateReference == null &&
                    rawFeatureLines[i].Points[0].Point.StationOffsetElevationToBaseline[1] == offset)
                {
                    return rawFeatureLines[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Meaningful only after PerformLateralOrderingOfFeatureLines has assigned indices. Returns
        /// null when no non-duplicate line holds the index.
        /// </summary>
        public Dex3RawFeatureLine FindNonDuplicateByLateralIndex(int index)
        {
            for (int i = 0; i < rawFeatureLines.Count; i++)
            {
                if (rawFeatureLines[i].DuplicateReference == null &&
                    rawFeatureLines[i].LateralIndex == index)
                {
                    return rawFeatureLines[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Counts the faces of the strip groups only; fillerFaces are not included.
        /// </summary>
        public int GetTotalLinkStripFaceCount()
        {
            int totalFaces = 0;
            for (int i = 0; i < linkGroups.Count; i++)
            {
                totalFaces += linkGroups[i].GetTotalFaceCount();
            }
            return totalFaces;
        }

        /// <summary>
        /// Null when the strip has no stations; otherwise whatever the first station reports.
        /// </summary>
        public Dex3ExportCalculatedLink GetFirstFaceGeneratingLink()
        {
            if (stations.Count != 0)
            {
                return stations[0].GetFirstFaceGeneratingLink();
            }
            return null;
        }

        /// <summary>
        /// The element type name is written before the element data.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            Dex3ExportElement.WriteBinString(bw, ElementType.ToString());
            WriteElementData(bw);
        }

        /// <summary>
        /// Unlike Write, no type name is read here, so the stream must already be positioned past
        /// it.
        /// </summary>
        public override void Read(BinaryReader br)
        {
            ReadElementData(br);
        }

        /// <summary>
        /// Appends to the base description. Neighbouring strips are printed as their baseline,
        /// region and offset-baseline indices, in the same order as the index lines above.
        /// </summary>
        public override string AsString()
        {
            System.Text.StringBuilder sb = new();
            sb.Append(base.AsString());

            sb.AppendFormat("Baseline           Index : {0}\n", BaseLineIndex);
            sb.AppendFormat("Region             Index : {0}\n", RegionIndex);
            sb.AppendFormat("Offset Baseline    Index : {0}\n", OffsetBaseLineIndex);

            if (NextStrip == null)
            {
                sb.AppendFormat("Next Strip               : none\n");
            }
            else
            {
                sb.AppendFormat("Next Strip BRO     Index : {0}, {1}, {2}\n", NextStrip.BaseLineIndex, NextStrip.RegionIndex, NextStrip.OffsetBaseLineIndex);
            }

            if (PreviousStrip == null)
            {
                sb.AppendFormat("Previous Strip           : none\n");
            }
            else
            {
                sb.AppendFormat("Previous Strip BRO Index : {0}, {1}, {2}\n", PreviousStrip.BaseLineIndex, PreviousStrip.RegionIndex, PreviousStrip.OffsetBaseLineIndex);
            }

            sb.Append("\nHad any Siamese Points   : ");
            sb.AppendFormat("{0}\n", HadSiameseRawFeatureLinePoints);

            return sb.ToString();
        }
    }
}
