/*
 * Lists five pane arrangements, from view with sample line groups and lines down to groups alone,
 * numbered 0 to 4.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum SampleLinesPanesLayout
    {
        ViewWithSampleLineGroupsAndLines = 0,
        ViewWithSampleLineGroupsAndLinesAlt = 1,
        ViewWithSampleLineGroupsOnly = 2,
        SampleLineGroupsAndLinesOnly = 3,
        SampleLineGroupsOnly = 4
    }
}
