// Stand-in for the ComponentOne FlexGrid library: outline bar settings of the classic grid.
namespace C1.Win.C1FlexGrid.Classic
{
    public enum OutlineBarSettings
    {
        flexOutlineBarNone = 0, None = flexOutlineBarNone
    }
}
