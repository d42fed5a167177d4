/*
 * Lists five pane arrangements, from view with pressure networks and parts down to pressure
 * networks alone, numbered 0 to 4.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum PressureNetworksPanesLayout
    {
        ViewWithPressureNetworksAndParts = 0,
        ViewWithPressureNetworksAndPartsAlt = 1,
        ViewWithPressureNetworksOnly = 2,
        PressureNetworksAndPartsOnly = 3,
        PressureNetworksOnly = 4
    }
}
