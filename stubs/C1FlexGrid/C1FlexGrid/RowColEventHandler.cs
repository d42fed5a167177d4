// Stand-in for the ComponentOne FlexGrid library: the row/column event handler.
namespace C1.Win.C1FlexGrid
{
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
}
