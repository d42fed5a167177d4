namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration
{
    /// <summary>
    /// Marker for one migration step; the file it changes is given by the I*Migrator interfaces it
    /// also implements.
    /// </summary>
    internal interface IMigrator
    {
    }
}
