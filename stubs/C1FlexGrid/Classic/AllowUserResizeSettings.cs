// Stand-in for the ComponentOne FlexGrid library: user resizing settings of the classic grid.
namespace C1.Win.C1FlexGrid.Classic
{
    public enum AllowUserResizeSettings
    {
        flexResizeNone = 0, None = flexResizeNone
    }
}
