// Stand-in for the ComponentOne FlexGrid library: tree style flags.
namespace C1.Win.C1FlexGrid
{
    public enum TreeStyleFlags
    {
        None = 0
    }
}
