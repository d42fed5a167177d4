namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    /// <summary>
    /// The only editable field is the parameter's value.
    /// </summary>
    internal enum SubassemblyParameterParams
    {
        None = 0,
        Value = 1,
    }
}
