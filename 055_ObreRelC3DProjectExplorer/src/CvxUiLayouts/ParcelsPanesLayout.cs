/*
 * Lists three pane arrangements for parcels and their segments, numbered 0 to 2.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum ParcelsPanesLayout
    {
        ParcelsAndSegments = 0,
        ParcelsAndSegmentsAlt = 1,
        ParcelsOnly = 2
    }
}
