// Stand-in for the ComponentOne FlexGrid library: cell property selectors of the classic grid.
namespace C1.Win.C1FlexGrid.Classic
{
    public enum CellPropertySettings
    {
        flexcpText = 0
    }
}
