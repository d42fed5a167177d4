// Stand-in for the ComponentOne FlexGrid library: redraw settings of the classic grid.
namespace C1.Win.C1FlexGrid.Classic
{
    public enum RedrawSettings
    {
        flexRDNone = 0, False = flexRDNone, flexRDDirect = 1, True = flexRDDirect
    }
}
