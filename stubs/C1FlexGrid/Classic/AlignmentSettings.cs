// Stand-in for the ComponentOne FlexGrid library: cell alignment settings of the classic grid.
namespace C1.Win.C1FlexGrid.Classic
{
    public enum AlignmentSettings
    {
        flexAlignLeftCenter = 1, flexAlignCenterCenter = 4, flexAlignRightCenter = 7, CenterCenter = flexAlignCenterCenter
    }
}
