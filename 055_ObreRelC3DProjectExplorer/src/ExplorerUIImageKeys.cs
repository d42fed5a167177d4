namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// The icon of each base object category in the object set lists, as indexes into the
    /// explorer's image list.
    /// </summary>
    internal enum ExplorerUIImageKeys
    {
        Assembly = CvxIconIndexes.Assembly,
        BaseSubassembly = CvxIconIndexes.Subassembly,
        PointGroup = CvxIconIndexes.PointGroup,
        SiteFeatureLine = CvxIconIndexes.FeatureLine,
        Parcel = CvxIconIndexes.Parcel,
        Catchment = CvxIconIndexes.Catchments,
        SampleLineGroup = CvxIconIndexes.SampleLineGroup,
        BlockTableRecord = CvxIconIndexes.Block,
        PropertySetDef = CvxIconIndexes.PropertySet,
    }
}
