namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// The icons of surfaces and other leaf objects by kind and state (valid, violated, data
    /// reference), as indexes into the explorer's image list.
    /// </summary>
    internal enum LeafNodeIcon
    {
        tin_surface = CvxIconIndexes.SurfaceTin,
        tin_surface_invalid = CvxIconIndexes.SurfaceTinViolated,
        tin_surface_oref = CvxIconIndexes.SurfaceTinDREF,
        tin_volume_surface = CvxIconIndexes.SurfaceTinVolume,
        tin_volume_surface_invalid = CvxIconIndexes.SurfaceTinVolumeViolated,
        tin_volume_surface_ref = CvxIconIndexes.SurfaceTinVolumeDREF,
        grid_surface = CvxIconIndexes.SurfaceGrid,
        grid_surface_invalid = CvxIconIndexes.SurfaceGridViolated,
        grid_surface_ref = CvxIconIndexes.SurfaceGridDREF,
        grid_volume_surface = CvxIconIndexes.SurfaceGridVolume,
        grid_volume_surface_invalid = CvxIconIndexes.SurfaceGridVolumeViolated,
        grid_volume_surface_ref = CvxIconIndexes.SurfaceGridVolumeDREF,
        /// <summary>
        /// Other kinds of surface (e.g. corridor surfaces) take the generic object icons.
        /// </summary>
        generic_object_valid = CvxIconIndexes.ObjectGeneric,
        generic_object_valid_ref = CvxIconIndexes.SurfaceCorridorDREF,
        generic_object_invalid = CvxIconIndexes.Exclamation,
    }
}
