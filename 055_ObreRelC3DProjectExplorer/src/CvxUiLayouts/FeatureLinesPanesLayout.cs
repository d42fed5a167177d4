/*
 * Lists five pane arrangements, from view with feature lines and points down to feature lines
 * alone, numbered 0 to 4.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum FeatureLinesPanesLayout
    {
        ViewWithFeatureLinesAndPoints = 0,
        ViewWithFeatureLinesAndPointsAlt = 1,
        ViewWithFeatureLinesOnly = 2,
        FeatureLinesAndPointsOnly = 3,
        FeatureLinesOnly = 4
    }
}
