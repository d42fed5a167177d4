namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.KayLuToLushan
{
    /// <summary>
    /// Migration from Kay - Lu - 2020 Update 1
    /// </summary>
    sealed class KayLuToLushan : MigratorSequence
    {
        /// <summary>
        /// One pvd step that adds default cant preview parameters.
        /// </summary>
        protected override void InitializeMigrators()
        {
            _migrators.AddLast(new UpgradePreviewCantParameters());
        }
    }
}
