namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.MatterhornToVail
{
    /// <summary>
    /// This gets involved if an old xaml file is detected during loading.
    /// </summary>
    internal sealed class MatterhornToVail : MigratorSequence
    {
        /// <summary>
        /// A single step that only rewrites namespace declarations.
        /// </summary>
        protected override void InitializeMigrators()
        {
            _migrators.AddLast(new RemoveUnusedAssemblies());
        }
    }
}
