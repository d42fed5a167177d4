namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.ForJaypeakToForKayJay
{
    /// <summary>
    /// Development migration from Jaypeak to KayJay
    /// </summary>
    sealed class ForJaypeakToForKayJay : MigratorSequence
    {
        /// <summary>
        /// Registers no migrators.
        /// </summary>
        protected override void InitializeMigrators()
        {
        }
    }
}
