/*
 * Lists three pane arrangements for surfaces and triangles, numbered 0 to 2.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum SurfacesPanesLayout
    {
        SurfacesAndTriangles = 0,
        SurfacesAndTrianglesAlt = 1,
        SurfacesOnly = 2
    }
}
