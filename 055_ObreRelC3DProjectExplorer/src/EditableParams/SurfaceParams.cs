namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    /// <summary>
    /// CutFactor and FillFactor scale the cut and fill volumes taken from the surface.
    /// </summary>
    internal enum SurfaceParams
    {
        None = 0,
        Name = 1,
        ObjectStyle = 2,
        IsLocked = 3,
        CutFactor = 4,
        FillFactor = 5,
        Description = 6
    }
}
