// Stand-in for the visual-programming host's core nodes: whether a selection node takes one item or many.
namespace CoreNodeModels
{
    public enum SelectionType
    {
        One,
        Many
    }
}
