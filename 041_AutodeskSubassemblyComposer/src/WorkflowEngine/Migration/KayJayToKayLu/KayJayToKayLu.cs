/*
 * Registers the KayJay-to-KayLu XAML upgrades in list order. Three of them add a flag to the
 * surface, offset and elevation preview target constructors. The last adds ApplyAOR to point and
 * link creation.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.KayJayToKayLu
{
    /// <summary>
    /// Migration from KayJay to KayLu
    /// </summary>
    sealed class KayJayToKayLu : MigratorSequence
    {
        protected override void InitializeMigrators()
        {
            _migrators.AddLast(new UpgradePreviewSurfaceTargetParameters());
            _migrators.AddLast(new UpgradePreviewOffsetTargetParameters());
            _migrators.AddLast(new UpgradePreviewElevationTargetParameters());
            _migrators.AddLast(new UpgradeLinkPointApplyAORParameters());
        }
    }
}
