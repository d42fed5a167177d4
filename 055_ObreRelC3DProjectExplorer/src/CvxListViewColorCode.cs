namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// The image that marks the kind of a list row, as an index into the explorer's image list.
    /// </summary>
    internal enum CvxListViewColorCode
    {
        ParcelSegmentItemLine = CvxIconIndexes.ParcelSegmentTangent,
        ParcelSegmentItemCurve = CvxIconIndexes.ParcelSegmentCurve,
    }
}
