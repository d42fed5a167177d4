/*
 * Registers ten XAML upgrades for the move from TechPreview1 to 2, appended in the order listed.
 * UpgradePointReference sits before RenameSubassemblyGeometryToGeometry, so it strips the GetPoint
 * wrappers from point attributes before the remaining SubassemblyGeometry accessors are rewritten.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    /// <summary>
    ///  Migration from TechPreview1 to 2
    /// </summary>
    sealed class TechPreview1To2 : MigratorSequence
    {
        protected override void InitializeMigrators()
        {
            _migrators.AddLast(new AddErrorCenterAndRunMode());
            _migrators.AddLast(new RenameCodes());
            _migrators.AddLast(new RenameNameToPointNumberLinkNumber());
            _migrators.AddLast(new UpgradePointReference());
            _migrators.AddLast(new RenamePointCreationRuleArguments());
            _migrators.AddLast(new ChangeConditionNamespace());
            _migrators.AddLast(new AddGeometryToCutOrFillCondition());
            _migrators.AddLast(new RenameSubassemblyGeometryToGeometry());
            _migrators.AddLast(new ChangeSideToEnumType());
            _migrators.AddLast(new RenameWorkflowEngine());
        }
    }
}
