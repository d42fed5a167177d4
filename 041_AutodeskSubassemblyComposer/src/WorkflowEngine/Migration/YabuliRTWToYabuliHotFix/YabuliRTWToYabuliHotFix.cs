/*
 * Defines an upgrade step whose only migrator adds names to EnumType constructor expressions.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.YabuliRTWToYabuliHotFix
{
    internal sealed class YabuliRTWToYabuliHotFix : MigratorSequence
    {
        protected override void InitializeMigrators()
        {
            _migrators.AddLast(new AddEnumTypeName());
        }
    }
}
