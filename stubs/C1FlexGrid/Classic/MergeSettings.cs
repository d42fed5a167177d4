// Stand-in for the ComponentOne FlexGrid library: cell merging settings of the classic grid.
namespace C1.Win.C1FlexGrid.Classic
{
    public enum MergeSettings
    {
        flexMergeNever = 0, flexMergeFree = 1, Free = flexMergeFree, flexMergeRestrictRows = 2
    }
}
