/*
 * Lists three pane arrangements for object sets, with no Alt member, numbered 0 to 2.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum ObjectSetsPanesLayout
    {
        ObjectSetsContentAndDetail = 0,
        ObjectSetsAndContentOnly = 1,
        ObjectSetsOnly = 2,
    }
}
