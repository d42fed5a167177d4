/*
 * Lists three pane arrangements for catchments and their segments, numbered 0 to 2.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum CatchmentsPanesLayout
    {
        CatchmentsAndSegments   = 0,
        CatchmentsAndSegmentsAlt = 1,
        CatchmentsOnly = 2
    }
}
