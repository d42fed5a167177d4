namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// The columns of the parcel segment list, numbered in the order of its default layout. The
    /// numbers are column indexes stored in layout styles, so they must not be renumbered.
    /// </summary>
    internal enum ParcelSegmentParameters
    {
        Index = 0,
        Loop = 1,
        Type = 2,
        FromEasting = 3,
        FromNorthing = 4,
        FromElevation = 5,
        ToEasting = 6,
        ToNorthing = 7,
        ToElevation = 8,
        Length = 9,
        Radius = 10,
        Tangent = 11,
        Bulge = 12,
        Delta = 13,
        ComparedName = 14,
        ComparedStation = 15,
        ComparedEasting = 16,
        ComparedNorthing = 17,
        ComparedElevation = 18,
        ComparedOffsetXY = 19,
        ComparedOffsetZ = 20,
        ComparedSlope = 21,
    }
}
