namespace Autodesk.Civil.CivilView;

using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using Lanvitec.Math.Core;

public class Dex3ExportCalculatedLink : Dex3ExportElement
{
    public override Dex3ExportElementType ElementType
    {
        get { return Dex3ExportElementType.C3DCalculatedLink; }
    }

    public List<Dex3ExportCalculatedPoint> CalculatedPoints
    {
        get { return calculatedPoints; }
    }

    public List<string> CorridorCodes
    {
        get { return corridorCodes; }
    }

    #region Private Methods

    private readonly List<Dex3ExportCalculatedPoint> calculatedPoints = new List<Dex3ExportCalculatedPoint>();
    private readonly List<string> corridorCodes = new List<string>();
    private List<string> corridorCodesCache;

    private double uTile = 1.0;
    private double vTile = 1.0;

    #endregion

    #region Public Properties

    public double UTile
    {
        get => uTile;

        set => uTile = value;
    }

    public double VTile
    {
        get => vTile;

        set => vTile = value;
    }

    public int MaterialId { get; set; }

    public bool HasMappingMatch { get; set; }

    public bool HasInheritedMappingMatch { get; set; }

    public bool NoFace { get; set; }

    public bool Skip { get; set; }

    public Dex3ExportAppliedSubAssembly SubAssemblyBelongedTo { get; set; }

    public int OriginalIndex { get; set; }

    public Dex3ExportCalculatedLink NextLinkInSequence { get; set; }

    public Dex3ExportCalculatedLink PreviousLinkInSequence { get; set; }

    public Dex3ExportCalculatedLink NextLinkInStrip { get; set; }

    public Dex3ExportCalculatedLink PreviousLinkInStrip { get; set; }

    public bool HasDuplicatePoints
    {
        get
        {
            // Requires at least two calculated points. Only the first two are compared, by exact
            // equality of their baseline X, Y and Z, so points that differ by rounding alone count
            // as distinct.
            if (calculatedPoints[0].BaselineXYZ[0] != calculatedPoints[1].BaselineXYZ[0])
            {
                return false;
            }

            if (calculatedPoints[0].BaselineXYZ[1] != calculatedPoints[1].BaselineXYZ[1])
            {
                return false;
            }

            if (calculatedPoints[0].BaselineXYZ[2] != calculatedPoints[1].BaselineXYZ[2])
            {
                return false;
            }

            return true;
        }
    }

    public bool GoesLeft
    {
        get
        {
            // this is not same as isLeft; this is for cl/ss segments within a strip; adjacent points are
            // compared to see if it is going left or right, so you can assess if the link strip is a left,
            // right, or center strip. It is called "going left" assuming the baseline is facing FORWARD

            if (calculatedPoints[1].StationOffsetElevationToBaseline[1] == calculatedPoints[0]
                .StationOffsetElevationToBaseline[1])
            {
                return false;
            }

            // Index 1 of StationOffsetElevationToBaseline is the offset. A smaller offset at the
            // second point means the link heads left. Equal offsets (a vertical link) return false
            // above, so such a link never counts as going left.
            if (calculatedPoints[1].StationOffsetElevationToBaseline[1] <
                calculatedPoints[0].StationOffsetElevationToBaseline[1])
            {
                return true;
            }

            return false;
        }
    }

    public bool HasGeneratedFace { get; set; }

    public bool HasBranches { get; set; }

    public bool IsOvershadowed { get; set; }

    public double Slope { get; set; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Returns the UV pair for the link's two ends. U runs from 0 at the first point. Both ends
    /// share one V, taken from the first point's station.
    /// </summary>
    public Vec2D[] GetMappingCoordinates(double startStation, double corridorLength)
    {
        Vec2D[] result = new Vec2D[2];

        result[0].X = 0.0;

        // uTile represents the material size
        if (uTile < 0.0)
        {
            result[1].X = System.Math.Abs(uTile);
        }
        else
        {
            result[1].X = GetLength() / uTile;
        }

        // Station relative to the corridor start. For example, station 150 with start 100 gives
        // 50.
        double currStation = calculatedPoints[0].StationOffsetElevationToBaseline[0] - startStation;

        // A negative vTile scales V over the whole corridor: 50 / 200 * 3 = 0.75 for vTile -3 and
        // length 200. A positive vTile is a material size: 50 / 200 * (200 / 4) = 12.5. A
        // corridorLength of zero yields infinity or NaN.
        if (vTile < 0.0)
        {
            result[0].Y = (currStation / corridorLength) * System.Math.Abs(vTile);
        }
        else
        {
            result[0].Y = (currStation / corridorLength) * (corridorLength / vTile);
        }

        result[1].Y = result[0].Y;

        return result;
    }

    /// <summary>
    ///     Get the appropriate MaterialId to be applied to the link.
    /// </summary>
    /// <returns>Return the id of the material to be applied to the link, else zero if there's no match</returns>
    public int GetAppliedMaterialId()
    {
        // If the link itself has no materialId assigned to it, then check if the
        // parent subassembly has one.
        if (!HasMappingMatch)
        {
            if (SubAssemblyBelongedTo.HasMappingMatch)
            {
                return SubAssemblyBelongedTo.MaterialId;
            }
        }

        return MaterialId;
    }

    /// <summary>
    ///     Checks if the link has a corridor code.
    /// </summary>
    /// <param name="code">Corridor code to compare to should be lower case</param>
    /// <returns>True if link has a corridor code equal to the code parameter else false</returns>
    public bool HasCorridorCode(string code)
    {
        // note: we don't cache the corridor codes as lower case, there might
        // be some delays to construct the strings multiple times since this
        // might be use multiple times.
        for (int i = 0; i < corridorCodes.Count; i++)
        {
            // compare should be ignore cases
            if (string.Compare(code, corridorCodes[i], true, CultureInfo.InvariantCulture) == 0)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Case-insensitive, invariant culture. Every code equal to the given one is dropped,
    /// duplicates included, and order is kept.
    /// </summary>
    public IList<string> GetCorridorCodesExcluding(string code)
    {
        List<string> codes = new(corridorCodes.Count);

        for (int i = 0; i < corridorCodes.Count; i++)
        {
            if (string.Compare(code, corridorCodes[i], true, CultureInfo.InvariantCulture) != 0)
            {
                codes.Add(corridorCodes[i]);
            }
        }

        return codes;
    }

    /// <summary>
    /// Lower-cased and comma separated with no spaces. Returns an empty string when there are no
    /// codes.
    /// </summary>
    public string GetCodesAsDelimitedString()
    {
        string codesString = string.Empty;
        for (int i = 0; i < corridorCodes.Count; i++)
        {
            if (i != 0)
            {
                codesString += ",";
            }

            codesString += corridorCodes[i].ToLowerInvariant();
        }

        return codesString;
    }

    /// <summary>
    /// Only membership is checked after the count test, so duplicates are not weighed: cached {A,
    /// B} accepts {a, a}.
    /// </summary>
    public bool HasIdenticalCorridorCodes(IList<string> codes)
    {
        // NOTE: we don't check the parent subassembly codes...
        if (corridorCodes.Count != codes.Count)
        {
            return false;
        }

        // we must case insensitively compare codes
        if (corridorCodesCache == null)
        {
            corridorCodesCache = new List<string>(corridorCodes.Count);
            // cached as upper case so the comparison below ignores case
            for (int i = 0; i < corridorCodes.Count; i++)
            {
                corridorCodesCache.Add(corridorCodes[i].ToUpperInvariant());
            }
        }

        // NOTE: this is slow
        for (int i = 0; i < codes.Count; i++)
        {
            if (!corridorCodesCache.Contains(codes[i].ToUpperInvariant()))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Despite the variable names, index 1 is the offset and index 2 the elevation, so this is rise
    /// over horizontal run. For example, offsets 2 and 6 with elevations 10 and 9 give -1 / 4 =
    /// -0.25. The run is taken as absolute, so the sign follows the elevation alone. Also stores
    /// the result in Slope.
    /// </summary>
    public double CalculateSlope()
    {
        double startStation = calculatedPoints[0].StationOffsetElevationToBaseline[1];
        double endStation = calculatedPoints[1].StationOffsetElevationToBaseline[1];
        double startElevation = calculatedPoints[0].StationOffsetElevationToBaseline[2];
        double endElevation = calculatedPoints[1].StationOffsetElevationToBaseline[2];

        // Absolute horizontal difference; a zero difference is handled separately to prevent divide by zero
        double absStationDiff = System.Math.Abs(endStation - startStation);

        // With no horizontal run, the raw elevation difference stands in for the slope instead of
        // dividing by zero.
        if (absStationDiff == 0)
        {
            Slope = endElevation - startElevation;
        }
        else
        {
            Slope = (endElevation - startElevation) / absStationDiff;
        }

        return Slope;
    }

    /// <summary>
    /// Euclidean 3D distance between the first two points. For example, points (0,0,0) and (3,4,0)
    /// give 5.
    /// </summary>
    public double GetLength()
    {
        // Note: this is computed each time is called, make some sort of member variable cache for this if
        // this becomes a bottleneck by using the XYZ to get the length we ignore any changes made to
        // station/offset/elevation
        var baselineLinkVector = new Vec3D(calculatedPoints[1].BaselineXYZ[0] - calculatedPoints[0].BaselineXYZ[0],
            calculatedPoints[1].BaselineXYZ[1] - calculatedPoints[0].BaselineXYZ[1],
            calculatedPoints[1].BaselineXYZ[2] - calculatedPoints[0].BaselineXYZ[2]);

        return baselineLinkVector.GetLength();
    }

    #endregion

    #region I/O Methods

    /// <summary>
    /// Field order here must match Read exactly. The type tag comes first so a loader can create
    /// the right element before calling Read.
    /// </summary>
    public override void Write(BinaryWriter bw)
    {
        WriteBinString(bw, ElementType.ToString());
        WriteElementData(bw);

        bw.Write(uTile);
        bw.Write(vTile);
        bw.Write(MaterialId);
        bw.Write(HasMappingMatch);

        bw.Write(corridorCodes.Count);
        for (int i = 0; i < corridorCodes.Count; i++)
        {
            WriteBinString(bw, corridorCodes[i]);
        }

        bw.Write(calculatedPoints.Count);

        for (int i = 0; i < calculatedPoints.Count; i++)
        {
            calculatedPoints[i].Write(bw);
        }
    }

    /// <summary>
    /// Appends to the existing code and point lists without clearing them, so call this on a
    /// freshly built element.
    /// </summary>
    public override void Read(BinaryReader br)
    {
        // Skip this information because the Element Type was already read when
        // creating the element.
        ReadBinString(br);

        ReadElementData(br);

        uTile = br.ReadDouble();
        vTile = br.ReadDouble();
        MaterialId = br.ReadInt32();
        HasMappingMatch = br.ReadBoolean();

        // Each point reads its own data in turn. Counts come straight from the stream.
        int count = br.ReadInt32();

        for (int i = 0; i < count; i++)
        {
            corridorCodes.Add(ReadBinString(br));
        }

        int calcCount = br.ReadInt32();

        for (int i = 0; i < calcCount; i++)
        {
            Dex3ExportCalculatedPoint calcPoint = new();
            calcPoint.Read(br);
            calculatedPoints.Add(calcPoint);
        }
    }

    /// <summary>
    /// Calls CalculateSlope, which overwrites Slope as a side effect. It also needs two points, for
    /// GoesLeft, HasDuplicatePoints and GetLength.
    /// </summary>
    public override string AsString()
    {
        StringBuilder p = new();

        p.Append(base.AsString());

        if (SubAssemblyBelongedTo == null)
        {
            p.Append("SubAssemblyBelongedTo   : (present in IAecc but not in Export -yet-)\n");
        }
        else
        {
            p.Append("SubAssemblyBelongedTo   : (present in IAecc and in Export -as reference-)\n");
        }

        p.AppendFormat("Goes Left               : {0}\n", GoesLeft);
        p.AppendFormat("Original Index          : {0}\n", OriginalIndex);
        p.AppendFormat("Calculated Points Count : {0}\n", calculatedPoints.Count);
        p.AppendFormat("Corridor Codes Count    : {0}\n", corridorCodes.Count);
        p.AppendFormat("U Tile                  : {0}\n", uTile);
        p.AppendFormat("V Tile                  : {0}\n", vTile);
        p.AppendFormat("Material ID             : {0}\n", MaterialId);
        p.AppendFormat("Has Mapping Match       : {0}\n", HasMappingMatch);
        p.AppendFormat("Has Inherited Match     : {0} (UVID workaround flag)\n", HasInheritedMappingMatch);
        p.AppendFormat("No Face                 : {0}\n", NoFace);
        p.AppendFormat("Has Branches            : {0}\n", HasBranches);
        p.AppendFormat("Is Overshadowed         : {0}\n", IsOvershadowed);
        p.AppendFormat("Slope                   : {0} (if applicable)\n", CalculateSlope());
        p.AppendFormat("Link Length             : {0}\n\n", GetLength());

        if (NextLinkInStrip != null)
        {
            p.AppendFormat("Next Link In Strip      : {0} (orig. index)\n", NextLinkInStrip.OriginalIndex);
        }
        else
        {
            p.Append("Next Link In Strip      : none\n");
        }

        if (PreviousLinkInStrip != null)
        {
            p.AppendFormat("Previous Link In Strip  : {0} (orig. index)\n", PreviousLinkInStrip.OriginalIndex);
        }
        else
        {
            p.Append("Previous Link In Strip  : none\n");
        }

        p.AppendFormat("Has Generated Face      : {0}\n", HasGeneratedFace);

        // UVs need the baseline start and length, so they are printed only when the subassembly is
        // known.
        if (SubAssemblyBelongedTo != null)
        {
            Vec2D[] mappingCoords = GetMappingCoordinates(SubAssemblyBelongedTo.BaselineHookedTo.StartStation,
                SubAssemblyBelongedTo.BaselineHookedTo.GetAccurateLength());

            p.AppendFormat("UV Coords (using local) : ({0}, {1}) - ({2}, {3})\n", mappingCoords[0].X, mappingCoords[0].Y,
                mappingCoords[1].X, mappingCoords[1].Y);
        }

        p.Append("\n--- Corridor Codes ---\n");
        for (int i = 0; i < corridorCodes.Count; i++)
        {
            p.AppendFormat("[{0}] : {1}\n", i, corridorCodes[i]);
        }

        if (HasDuplicatePoints)
        {
            p.AppendFormat("\n--- Calculated Points [!!! *** DUPLICATE POINTS *** !!!] ---\n");
        }
        else
        {
            p.AppendFormat("\n--- Calculated Points ---\n");
        }

        for (int i = 0; i < calculatedPoints.Count; i++)
        {
            p.AppendFormat("[{0}]\n", i);
            p.Append(calculatedPoints[i].AsString());
        }

        return p.ToString();
    }

    #endregion
}
