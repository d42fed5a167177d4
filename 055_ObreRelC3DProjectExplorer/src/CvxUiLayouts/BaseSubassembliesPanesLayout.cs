/*
 * Lists five pane arrangements, from view with subassemblies and parameters down to subassemblies
 * alone, numbered 0 to 4.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum BaseSubassembliesPanesLayout
    {
        ViewWithSubassembliesAndParams = 0,
        ViewWithSubassembliesAndParamsAlt = 1,
        ViewWithSubassembliesOnly = 2,
        SubassembliesAndParamsOnly = 3,
        SubassembliesOnly = 4
    }
}
