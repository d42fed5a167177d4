/*
 * Defines an upgrade step whose migrator list stays empty, because InitializeMigrators adds
 * nothing.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.YabuliHotFixToForJaypeak
{
    internal sealed class YabuliHotFixToForJaypeak : MigratorSequence
    {
        protected override void InitializeMigrators()
        {
            // No op, it's a placeholder
        }
    }
}
