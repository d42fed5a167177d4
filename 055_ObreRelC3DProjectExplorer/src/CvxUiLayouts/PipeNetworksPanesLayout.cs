/*
 * Lists five pane arrangements, from view with pipe networks and parts down to pipe networks
 * alone, numbered 0 to 4.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum PipeNetworksPanesLayout
    {
        ViewWithPipeNetworksAndParts = 0,
        ViewWithPipeNetworksAndPartsAlt = 1,
        ViewWithPipeNetworksOnly = 2,
        PipeNetworksAndPartsOnly = 3,
        PipeNetworksOnly = 4
    }
}
