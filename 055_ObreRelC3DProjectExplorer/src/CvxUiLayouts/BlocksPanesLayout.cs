/*
 * Lists three pane arrangements for blocks, references and attributes, numbered 0 to 2.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum BlocksPanesLayout
    {
        BlocksRefsAttribs = 0,
        BlocksRefsAttribsAlt = 1,
        BlocksOnly = 2,
    }
}
