// Stand-in for the ComponentOne FlexGrid library: explorer bar settings of the classic grid.
namespace C1.Win.C1FlexGrid.Classic
{
    public enum ExplorerBarSettings
    {
        flexExNone = 0, None = flexExNone
    }
}
