/*
 * Builds the migrator list for this upgrade step. It registers six migrators with AddLast, so the
 * linked list holds them in exactly the order written here.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview2ToYabuliRTW
{
    internal sealed class TechPreview2ToYabuliRTW : MigratorSequence
    {
        protected override void InitializeMigrators()
        {
            _migrators.AddLast(new ChangeEnumTypeKey());
            _migrators.AddLast(new AddErrorCenterAndRunModeToConditions());
            _migrators.AddLast(new SupportParameterForCodes());
            _migrators.AddLast(new RemoveCreateAuxForGetMarkPoint());
            _migrators.AddLast(new SetDepthForSurfaceLink());
            _migrators.AddLast(new RenamePointRules());
        }
    }
}
