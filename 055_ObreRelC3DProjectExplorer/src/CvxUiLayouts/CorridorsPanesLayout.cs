/*
 * Lists five pane arrangements, from view with corridors and lines down to corridors alone,
 * numbered 0 to 4.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum CorridorsPanesLayout
    {
        ViewWithCorridorsAndLines = 0,
        ViewWithCorridorsAndLinesAlt = 1,
        ViewAndCorridorsOnly = 2,
        CorridorsAndLinesOnly = 3,
        CorridorsOnly = 4
    }
}
