// Stand-in for the ComponentOne FlexGrid library: selection highlight modes.
namespace C1.Win.C1FlexGrid
{
    public enum HighLightEnum
    {
        Never = 0, Always = 1, WithFocus = 2
    }
}
