namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    /// <summary>
    /// No field can be edited yet, so only None exists.
    /// </summary>
    internal enum SurfaceTriangleParams
    {
        None = 0,
    }
}
