/*
 * Holds one applied subassembly's calculated links, points and shapes along with tiling, material
 * and baseline data, and orders its links into a single chain for meshing. PrepareForLinkMeshing
 * resets the per-point sequencing flags and sets NoFace on links that lack the requested code or
 * have duplicate points. GenerateLinkSequence then reads those NoFace marks. It joins face links
 * whose endpoints have identical baseline coordinates, checks that they form one open chain or one
 * cycle, and fills LinkSequence starting from the end nearest the subassembly origin. The links,
 * their points, and the Skip, NoFace and neighbour references are state shared and changed across
 * the private helpers. Write and Read cover the stored fields only; the sequence results are never
 * written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportAppliedSubAssembly : Dex3ExportElement
    {
        private readonly List<Dex3ExportCalculatedLink> calculatedLinks = new List<Dex3ExportCalculatedLink>();
        private readonly List<Dex3ExportCalculatedPoint> calculatedPoints = new List<Dex3ExportCalculatedPoint>();
        private readonly List<Dex3ExportCalculatedShape> calculatedShapes = new List<Dex3ExportCalculatedShape>();
        private readonly Dex3ExportSubAssembly subAssemblyDbEntity = new Dex3ExportSubAssembly();
        /// <summary>
        /// A three-element array that is written and read as three doubles in index order. AsString
        /// labels it as station, offset and elevation.
        /// </summary>
        private readonly double[] originStationOffsetElevationToBaseline = new double[3];
        private readonly List<Dex3ExportCalculatedLink> linkSequence = new List<Dex3ExportCalculatedLink>();
        /// <summary>
        /// Stays at -1 until it is set or read from a stream. Only this ID is written; the
        /// BaselineHookedTo object itself is not.
        /// </summary>
        private int baselineHookedToUniqueId = -1;
        /// <summary>
        /// Both tiling factors default to 1 and are written and read as doubles.
        /// </summary>
        private double uTile = 1;
        private double vTile = 1;

        public override Dex3ExportElementType ElementType => Dex3ExportElementType.C3DAppliedSubAssembly;

        public double[] OriginStationOffsetElevationToBaseline {
            get {
                return this.originStationOffsetElevationToBaseline;
            }
        }

        public List<Dex3ExportCalculatedLink> CalculatedLinks {
            get {
                return this.calculatedLinks;
            }
        }

        public List<Dex3ExportCalculatedShape> CalculatedShapes {
            get {
                return this.calculatedShapes;
            }
        }

        public List<Dex3ExportCalculatedPoint> CalculatedPoints {
            get {
                return this.calculatedPoints;
            }
        }

        public Dex3ExportSubAssembly SubAssemblyDbEntity {
            get {
                return this.subAssemblyDbEntity;
            }
        }

        public int BaselineHookedToUniqueId {
            get {
                return this.baselineHookedToUniqueId;
            }
            set {
                this.baselineHookedToUniqueId = value;
            }
        }

        public Dex3ExportBaseBaseLine BaselineHookedTo { get; set; }

        public double UTile {
            get {
                return this.uTile;
            }
            set {
                this.uTile = value;
            }
        }

        public double VTile {
            get {
                return this.vTile;
            }
            set {
                this.vTile = value;
            }
        }

        public int MaterialId { get; set; }

        public bool HasMappingMatch { get; set; }

        public List<Dex3ExportCalculatedLink> LinkSequence {
            get {
                return this.linkSequence;
            }
        }

        /// <summary>
        /// Set only by GenerateLinkSequence, and only once the link counts have passed its checks.
        /// </summary>
        public bool HasCyclicLinkSequence { get; private set; }

        public bool IsLeft { get; set; }

        /// <summary>
        /// Holds the sum of the straight-line baseline lengths of the links in LinkSequence,
        /// computed at the end of GenerateLinkSequence.
        /// </summary>
        public double LinkSequenceLength { get; private set; }

        /// <summary>
        /// Tests only this subassembly's own links and returns a new list, in list order. The list
        /// is empty when no link has the code.
        /// </summary>
        public IList<Dex3ExportCalculatedLink> GetCalculatedLinks(string code)
        {
            List<Dex3ExportCalculatedLink> codeLinks = new List<Dex3ExportCalculatedLink>();
            for (int i = 0; i < this.calculatedLinks.Count; i++)
            {
                if (this.calculatedLinks[i].HasCorridorCode(code))
                {
                    codeLinks.Add(this.calculatedLinks[i]);
                }
            }
            return codeLinks;
        }

        /// <summary>
        /// When fromShapes is true, it searches the links held inside each calculated shape, in
        /// shape order, and ignores the top-level link list.
        /// </summary>
        public IList<Dex3ExportCalculatedLink> GetCalculatedLinks(string code, bool fromShapes)
        {
            if (!fromShapes)
            {
                return this.GetCalculatedLinks(code);
            }

            List<Dex3ExportCalculatedLink> codeLinks = new List<Dex3ExportCalculatedLink>();
            for (int i = 0; i < this.calculatedShapes.Count; i++)
            {
                for (int j = 0; j < this.calculatedShapes[i].CalculatedLinks.Count; j++)
                {
                    if (this.calculatedShapes[i].CalculatedLinks[j].HasCorridorCode(code))
                    {
                        codeLinks.Add(this.calculatedShapes[i].CalculatedLinks[j]);
                    }
                }
            }
            return codeLinks;
        }

        /// <summary>
        /// Each link needs at least two calculated points, because indices 0 and 1 are accessed
        /// unconditionally.
        /// </summary>
        public void PrepareForLinkMeshing(string code)
        {
            // With no links, the method returns early and IsLeft keeps whatever value it had.
            if (this.calculatedLinks.Count <= 0)
            {
                return;
            }
            // IsLeft is set when either endpoint of the first link has a negative offset ([1]) to
            // the baseline. For example, offsets -2.5 and 0 mark the subassembly left. This code
            // never sets it back to false.
            if (this.calculatedLinks[0].CalculatedPoints[0].StationOffsetElevationToBaseline[1] < 0.0 || this.calculatedLinks[0].CalculatedPoints[1].StationOffsetElevationToBaseline[1] < 0.0)
            {
                this.IsLeft = true;
            }
            for (int i = 0; i < this.calculatedLinks.Count; i++)
            {
                Dex3ExportCalculatedLink calculatedLink = this.calculatedLinks[i];
                // Records each link's position in calculatedLinks.
                calculatedLink.OriginalIndex = i;
                calculatedLink.CalculatedPoints[0].IsConnectedToNextInSequence = false;
                calculatedLink.CalculatedPoints[1].IsConnectedToNextInSequence = false;
                calculatedLink.CalculatedPoints[0].IsConnectedToPreviousInSequence = false;
                calculatedLink.CalculatedPoints[1].IsConnectedToPreviousInSequence = false;
                calculatedLink.CalculatedPoints[0].IsFirstSequencePoint = false;
                calculatedLink.CalculatedPoints[1].IsFirstSequencePoint = false;
                calculatedLink.HasGeneratedFace = false;

                // NoFace is only ever set here, never cleared, so a link marked in an earlier call
                // stays excluded from face generation.
                if (!calculatedLink.HasCorridorCode(code) || calculatedLink.HasDuplicatePoints)
                {
                    calculatedLink.NoFace = true;
                }
            }
        }

        /// <summary>
        /// Returns the first link in list order that is neither NoFace nor Skip and has a point
        /// whose baseline XYZ equals the given point exactly. There is no tolerance. The result
        /// carries the link, the matched point and its index, or null when no link matches. Callers
        /// set Skip on the link being extended so it cannot match its own point.
        /// </summary>
        private Dex3RawSequenceCalculatedLink FindSequenceLinkWithBaselineXYZ(Dex3ExportCalculatedPoint point)
        {
            for (int i = 0; i < this.calculatedLinks.Count; i++)
            {
                if (!this.calculatedLinks[i].NoFace && !this.calculatedLinks[i].Skip)
                {
                    for (int j = 0; j < this.calculatedLinks[i].CalculatedPoints.Count; j++)
                    {
                        if (this.calculatedLinks[i].CalculatedPoints[j].BaselineXYZ[0] == point.BaselineXYZ[0]
                            && this.calculatedLinks[i].CalculatedPoints[j].BaselineXYZ[1] == point.BaselineXYZ[1]
                            && this.calculatedLinks[i].CalculatedPoints[j].BaselineXYZ[2] == point.BaselineXYZ[2])
                        {
                            return new Dex3RawSequenceCalculatedLink(this.calculatedLinks[i], this.calculatedLinks[i].CalculatedPoints[j], j);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Measures distance in the offset/elevation plane, ignoring station. For example, offset 3
        /// and elevation 4 give 5.
        /// </summary>
        private static double DistanceFromSubAssemblyOrigin(Dex3ExportCalculatedPoint point)
        {
            return Math.Sqrt(point.StationOffsetElevationToSubassembly[1] * point.StationOffsetElevationToSubassembly[1] + point.StationOffsetElevationToSubassembly[2] * point.StationOffsetElevationToSubassembly[2]);
        }

        /// <summary>
        /// Collects, for each face link, one endpoint that is connected to neither neighbour,
        /// checking point 0 before point 1. The closer of the two ends wins, and a tie goes to the
        /// first one found. The winning point is flagged IsFirstSequencePoint.
        /// </summary>
        private Dex3ExportCalculatedLink FindSequenceFirstFaceLinkClosestToSubAssemblyOrigin()
        {
            List<Dex3RawSequenceCalculatedLink> sequenceEnds = new List<Dex3RawSequenceCalculatedLink>();
            for (int i = 0; i < this.calculatedLinks.Count; i++)
            {
                if (!this.calculatedLinks[i].NoFace)
                {
                    Dex3ExportCalculatedPoint calculatedPoint0 = this.calculatedLinks[i].CalculatedPoints[0];
                    Dex3ExportCalculatedPoint calculatedPoint1 = this.calculatedLinks[i].CalculatedPoints[1];
                    if (!calculatedPoint0.IsConnectedToNextInSequence && !calculatedPoint0.IsConnectedToPreviousInSequence)
                    {
                        sequenceEnds.Add(new Dex3RawSequenceCalculatedLink(this.calculatedLinks[i], calculatedPoint0, 0));
                    }
                    else if (!calculatedPoint1.IsConnectedToNextInSequence && !calculatedPoint1.IsConnectedToPreviousInSequence)
                    {
                        sequenceEnds.Add(new Dex3RawSequenceCalculatedLink(this.calculatedLinks[i], calculatedPoint1, 1));
                    }
                }
            }
            // An open chain has exactly one free endpoint at each end. Any other count gives null,
            // which makes GenerateLinkSequence return false.
            if (sequenceEnds.Count != 2)
            {
                return null;
            }

            for (int i = 0; i < sequenceEnds.Count; i++)
            {
                sequenceEnds[i].DistanceFromSubAssemblyOrigin = Dex3ExportAppliedSubAssembly.DistanceFromSubAssemblyOrigin(sequenceEnds[i].Point);
            }
            if (sequenceEnds[0].DistanceFromSubAssemblyOrigin <= sequenceEnds[1].DistanceFromSubAssemblyOrigin)
            {
                sequenceEnds[0].Point.IsFirstSequencePoint = true;
                return sequenceEnds[0].Link;
            }
            sequenceEnds[1].Point.IsFirstSequencePoint = true;
            return sequenceEnds[1].Link;
        }

        /// <summary>
        /// For a cycle there are no free ends, so every point of every face link is a candidate.
        /// The link owning the point nearest the origin is returned. Because points are scanned in
        /// list order, equal distances go to the earliest link. The method returns null when there
        /// are no face links.
        /// </summary>
        private Dex3ExportCalculatedLink FindCyclicFirstFaceLinkClosestToSubAssemblyOrigin()
        {
            List<Dex3RawSequenceCalculatedLink> linksWithActualPoints = new List<Dex3RawSequenceCalculatedLink>();
            for (int i = 0; i < this.calculatedLinks.Count; i++)
            {
                if (!this.calculatedLinks[i].NoFace)
                {
                    for (int j = 0; j < this.calculatedLinks[i].CalculatedPoints.Count; j++)
                    {
                        linksWithActualPoints.Add(new Dex3RawSequenceCalculatedLink(this.calculatedLinks[i], this.calculatedLinks[i].CalculatedPoints[j], j, Dex3ExportAppliedSubAssembly.DistanceFromSubAssemblyOrigin(this.calculatedLinks[i].CalculatedPoints[j])));
                    }
                }
            }
            double[] distanceFromSubAssembly = new double[linksWithActualPoints.Count];
            for (int i = 0; i < linksWithActualPoints.Count; i++)
            {
                distanceFromSubAssembly[i] = linksWithActualPoints[i].DistanceFromSubAssemblyOrigin;
            }
            Array.Sort(distanceFromSubAssembly);
            for (int i = 0; i < linksWithActualPoints.Count; i++)
            {
                if (linksWithActualPoints[i].DistanceFromSubAssemblyOrigin == distanceFromSubAssembly[0])
                {
                    return linksWithActualPoints[i].Link;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns false, leaving LinkSequence untouched, when there are fewer than two face links,
        /// when the neighbour counts do not describe one chain or cycle, or when no start link is
        /// found.
        /// </summary>
        public bool GenerateLinkSequence()
        {
            int numActualFaceLinks = 0;
            Dex3ExportCalculatedLink faceLinkInSequence = null;
            for (int i = 0; i < this.calculatedLinks.Count; i++)
            {
                if (!this.calculatedLinks[i].NoFace)
                {
                    numActualFaceLinks++;
                    if (faceLinkInSequence == null)
                    {
                        faceLinkInSequence = this.calculatedLinks[i];
                    }
                }
            }
            if (numActualFaceLinks <= 1)
            {
                return false;
            }

            // Forward walk: from the first face link, find a link sharing its point [1]. The
            // current link is marked Skip only during the search so it cannot match itself. The
            // walk stops when there is no match or the match already has a previous link, which
            // ends a cycle or a branch.
            Dex3ExportCalculatedLink calculatedLink = faceLinkInSequence;
            calculatedLink.Skip = true;
            while (true)
            {
                Dex3RawSequenceCalculatedLink nextLink = this.FindSequenceLinkWithBaselineXYZ(calculatedLink.CalculatedPoints[1]);
                calculatedLink.Skip = false;
                if (nextLink == null || nextLink.Link.PreviousLinkInSequence != null)
                {
                    break;
                }
                // The matched point can be either end of the next link, so the connection flag
                // goes on nextLink.Point rather than on a fixed index.
                nextLink.Link.PreviousLinkInSequence = calculatedLink;
                nextLink.Point.IsConnectedToPreviousInSequence = true;
                calculatedLink.CalculatedPoints[1].IsConnectedToNextInSequence = true;
                calculatedLink.NextLinkInSequence = nextLink.Link;
                calculatedLink = nextLink.Link;
                calculatedLink.Skip = true;
            }

            // Backward walk from the same start link through its point [0], filling the
            // previous-side links that the forward walk did not reach.
            calculatedLink = faceLinkInSequence;
            calculatedLink.Skip = true;
            while (true)
            {
                Dex3RawSequenceCalculatedLink previousLink = this.FindSequenceLinkWithBaselineXYZ(calculatedLink.CalculatedPoints[0]);
                calculatedLink.Skip = false;
                if (previousLink == null || previousLink.Link.NextLinkInSequence != null)
                {
                    break;
                }
                previousLink.Link.NextLinkInSequence = calculatedLink;
                previousLink.Point.IsConnectedToNextInSequence = true;
                calculatedLink.CalculatedPoints[0].IsConnectedToPreviousInSequence = true;
                calculatedLink.PreviousLinkInSequence = previousLink.Link;
                calculatedLink = previousLink.Link;
                calculatedLink.Skip = true;
            }

            // Each face link adds one count for a missing next link and one for a missing previous
            // link. An open chain therefore has exactly 2 missing and a cycle has 0.
            int numNextLinksInSequence = 0;
            int numPreviousLinksInSequence = 0;
            int numLinksNotInSequence = 0;
            for (int i = 0; i < this.calculatedLinks.Count; i++)
            {
                if (!this.calculatedLinks[i].NoFace)
                {
                    if (this.calculatedLinks[i].NextLinkInSequence == null)
                    {
                        numLinksNotInSequence++;
                    }
                    else
                    {
                        numNextLinksInSequence++;
                    }
                    if (this.calculatedLinks[i].PreviousLinkInSequence == null)
                    {
                        numLinksNotInSequence++;
                    }
                    else
                    {
                        numPreviousLinksInSequence++;
                    }
                }
            }
            if (numLinksNotInSequence == 1 || numLinksNotInSequence > 2)
            {
                return false;
            }

            // True here means the counts do NOT describe a single chain. For
            // example, 4 open links give 3 next, 3 previous and 2 free slots, which passes. A
            // 4-link cycle gives 4 and 4 with none free, which also passes.
            bool isBrokenSequence = true;
            if (numLinksNotInSequence == 2)
            {
                // For example, 3 linked faces give 2 next and 2 previous links, and 3 = 2 + 1, so
                // the chain is accepted.
                if (numNextLinksInSequence == numPreviousLinksInSequence && numActualFaceLinks == numNextLinksInSequence + 1)
                {
                    isBrokenSequence = false;
                }
            }
            else if (numLinksNotInSequence == 0 && numNextLinksInSequence == numPreviousLinksInSequence && numActualFaceLinks == numNextLinksInSequence)
            {
                isBrokenSequence = false;
            }
            if (isBrokenSequence)
            {
                return false;
            }

            Dex3ExportCalculatedLink linkClosestToSubAssemblyOrigin = null;
            if (numLinksNotInSequence == 2)
            {
                linkClosestToSubAssemblyOrigin = this.FindSequenceFirstFaceLinkClosestToSubAssemblyOrigin();
                this.HasCyclicLinkSequence = false;
            }
            else if (numLinksNotInSequence == 0)
            {
                linkClosestToSubAssemblyOrigin = this.FindCyclicFirstFaceLinkClosestToSubAssemblyOrigin();
                this.HasCyclicLinkSequence = true;
            }
            if (linkClosestToSubAssemblyOrigin == null)
            {
                return false;
            }
            // Skip on the start link makes the walk stop when a cycle comes back around to it.
            linkClosestToSubAssemblyOrigin.Skip = true;
            calculatedLink = linkClosestToSubAssemblyOrigin;
            // If the start link has no next link it is the far end of the chain, so the walk
            // follows previous links instead. For example, in A→B→C starting at C, the order
            // becomes C, B, A.
            bool followPrevious = calculatedLink.NextLinkInSequence == null;
            while (true)
            {
                // linkSequence is not cleared before this loop, so a second successful call
                // appends after the first result.
                this.linkSequence.Add(calculatedLink);
                Dex3ExportCalculatedLink followingLink = followPrevious ? calculatedLink.PreviousLinkInSequence : calculatedLink.NextLinkInSequence;
                if (followingLink == null || followingLink.Skip)
                {
                    break;
                }
                calculatedLink = followingLink;
            }
            // Skip is cleared so later searches can match the start link again.
            linkClosestToSubAssemblyOrigin.Skip = false;

            // For example, a link from (0,0,0) to (3,4,0) adds 5.
            this.LinkSequenceLength = 0.0;
            for (int i = 0; i < this.linkSequence.Count; i++)
            {
                Vec3D vec3D = new Vec3D(this.linkSequence[i].CalculatedPoints[0].BaselineXYZ[0] - this.linkSequence[i].CalculatedPoints[1].BaselineXYZ[0], this.linkSequence[i].CalculatedPoints[0].BaselineXYZ[1] - this.linkSequence[i].CalculatedPoints[1].BaselineXYZ[1], this.linkSequence[i].CalculatedPoints[0].BaselineXYZ[2] - this.linkSequence[i].CalculatedPoints[1].BaselineXYZ[2]);
                this.LinkSequenceLength += vec3D.GetLength();
            }
            return true;
        }

        /// <summary>
        /// Order: type name, base data, U and V tile, MaterialId, HasMappingMatch, three origin
        /// doubles, then links, points and shapes each as a count plus items, the hooked baseline
        /// ID, and the subassembly entity. Read must consume the same order.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            WriteBinString(bw, this.ElementType.ToString());
            base.WriteElementData(bw);
            bw.Write(this.uTile);
            bw.Write(this.vTile);
            bw.Write(this.MaterialId);
            bw.Write(this.HasMappingMatch);
            bw.Write(this.originStationOffsetElevationToBaseline[0]);
            bw.Write(this.originStationOffsetElevationToBaseline[1]);
            bw.Write(this.originStationOffsetElevationToBaseline[2]);
            bw.Write(this.calculatedLinks.Count);
            for (int i = 0; i < this.calculatedLinks.Count; i++)
            {
                this.calculatedLinks[i].Write(bw);
            }
            bw.Write(this.calculatedPoints.Count);
            for (int i = 0; i < this.calculatedPoints.Count; i++)
            {
                this.calculatedPoints[i].Write(bw);
            }
            bw.Write(this.calculatedShapes.Count);
            for (int i = 0; i < this.calculatedShapes.Count; i++)
            {
                this.calculatedShapes[i].Write(bw);
            }
            bw.Write(this.baselineHookedToUniqueId);
            this.subAssemblyDbEntity.Write(bw);
        }

        /// <summary>
        /// Lists are appended to rather than replaced, and the leading type name is read and
        /// discarded.
        /// </summary>
        public override void Read(BinaryReader br)
        {
            ReadBinString(br);
            base.ReadElementData(br);
            this.uTile = br.ReadDouble();
            this.vTile = br.ReadDouble();
            this.MaterialId = br.ReadInt32();
            this.HasMappingMatch = br.ReadBoolean();
            this.originStationOffsetElevationToBaseline[0] = br.ReadDouble();
            this.originStationOffsetElevationToBaseline[1] = br.ReadDouble();
            this.originStationOffsetElevationToBaseline[2] = br.ReadDouble();
            
            int calculatedLinksCount = br.ReadInt32();
            for (int i = 0; i < calculatedLinksCount; i++)
            {
                Dex3ExportCalculatedLink calculatedLink = new Dex3ExportCalculatedLink();
                calculatedLink.Read(br);
                this.calculatedLinks.Add(calculatedLink);
            }
            int calculatedPointsCount = br.ReadInt32();
            for (int i = 0; i < calculatedPointsCount; i++)
            {
                Dex3ExportCalculatedPoint calculatedPoint = new Dex3ExportCalculatedPoint();
                calculatedPoint.Read(br);
                this.calculatedPoints.Add(calculatedPoint);
            }
            int calculatedShapesCount = br.ReadInt32();
            for (int i = 0; i < calculatedShapesCount; i++)
            {
                Dex3ExportCalculatedShape calculatedShape = new Dex3ExportCalculatedShape();
                calculatedShape.Read(br);
                this.calculatedShapes.Add(calculatedShape);
            }
            
            this.baselineHookedToUniqueId = br.ReadInt32();
            this.subAssemblyDbEntity.Read(br);
        }

        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsString());

            sb.AppendFormat("Is Left                  : {0}\n", this.IsLeft);
            // Fixed text; no value of BaselineHookedTo is printed.
            sb.Append("Baseline Hooked To       : (present in IAecc and covered reference Export)\n");
            sb.AppendFormat("Baseline Hooked To ID    : {0}\n", this.baselineHookedToUniqueId);
            sb.AppendFormat("Calculated Links Count   : {0}\n", this.calculatedLinks.Count);
            sb.AppendFormat("Calculated Shapes Count  : {0}\n", this.calculatedShapes.Count);
            sb.AppendFormat("Calculated Points Count  : {0}\n", this.calculatedPoints.Count);
            sb.AppendFormat("Origin SOE To Baseline   : {0}, {1}, {2}\n", this.originStationOffsetElevationToBaseline[0], this.originStationOffsetElevationToBaseline[1], this.originStationOffsetElevationToBaseline[2]);
            sb.AppendFormat("U Tile                   : {0}\n", this.uTile);
            sb.AppendFormat("V Tile                   : {0}\n", this.vTile);
            sb.AppendFormat("Material ID              : {0}\n", this.MaterialId);
            sb.AppendFormat("Has Mapping Match        : {0}\n", this.HasMappingMatch);
            // These sequence values exist only in memory, so after Read alone they show 0, false
            // and 0.
            sb.AppendFormat("Num Links in Sequence    : {0}\n", this.linkSequence.Count);
            sb.AppendFormat("Has Cyclic Link Sequence : {0}\n", this.HasCyclicLinkSequence);
            sb.AppendFormat("Link Sequence Length     : {0}\n", this.LinkSequenceLength);

            sb.AppendFormat("\n--- Calculated Points ---\n");
            for (int i = 0; i < this.calculatedPoints.Count; i++)
            {
                sb.AppendFormat("[{0}]\n", i);
                sb.Append(this.calculatedPoints[i].AsString());
            }

            return sb.ToString();
        }
    }
}
