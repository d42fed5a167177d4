/*
 * Lists five pane arrangements, from view with alignments and entities down to alignments alone,
 * numbered 0 to 4.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum AlignmentsPanesLayout
    {
        ViewWithAlignmentsAndEntities = 0,
        ViewWithAlignmentsAndEntitiesAlt = 1,
        ViewAndAlignmentsOnly = 2,
        AlignmentsAndEntitiesOnly = 3,
        AlignmentsOnly = 4
    }
}
