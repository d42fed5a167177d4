/*
 * Lists five pane arrangements, from view with assemblies and subassemblies down to assemblies
 * alone, numbered 0 to 4.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum AssembliesPanesLayout
    {
        ViewWithAssembliesAndSubAssemblies = 0,
        ViewWithAssembliesAndSubAssembliesAlt = 1,
        ViewAndAssembliesOnly = 2,
        AssembliesAndSubassembliesOnly = 3,
        AssembliesOnly = 4
    }
}
