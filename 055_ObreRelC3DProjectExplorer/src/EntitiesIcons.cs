namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// The icons of blocks, sample lines and the sources of sections, as indexes into the
    /// explorer's image list.
    /// </summary>
    internal enum EntitiesIcons
    {
        eBlocks = CvxIconIndexes.Block,
        eAcMgdDbMappingShapeFileSampleLineGroup = CvxIconIndexes.SampleLineGroup,
        eAcMgdDbMappingShapeFileSampleLine = CvxIconIndexes.SampleLine,
        eAcMgdDbMappingShapeFileTinSurface = CvxIconIndexes.SurfaceTin,
        eAcMgdDbMappingShapeFileGridSurface = CvxIconIndexes.SurfaceGrid,
        eAcMgdDbMappingShapeFileProfileView = CvxIconIndexes.ProfileSurface,
        eAcMgdDbMappingShapeFileSectionView = CvxIconIndexes.Section,
        eAcMgdDbMappingShapeFileAssembly = CvxIconIndexes.Assembly,
        /// <summary>
        /// Sections from any other source.
        /// </summary>
        eAcMgdDbMappingShapeFileBackground = CvxIconIndexes.ObjectGeneric,
    }
}
