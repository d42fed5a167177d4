// Stand-in for the ComponentOne FlexGrid library: focus rectangle styles.
namespace C1.Win.C1FlexGrid
{
    public enum FocusRectEnum
    {
        None = 0, Light = 1
    }
}
