/*
 * Lists three pane arrangements for point groups and points, numbered 0 to 2.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum PointGroupsPanesLayout
    {
        PointGroupsAndPoints = 0,
        PointGroupsAndPointsAlt = 1,
        PointGroupsOnly = 2
    }
}
