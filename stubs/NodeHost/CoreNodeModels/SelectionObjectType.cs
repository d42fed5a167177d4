// Stand-in for the visual-programming host's core nodes: what kind of thing a selection node selects.
namespace CoreNodeModels
{
    public enum SelectionObjectType
    {
        None,
        Element,
        Face,
        Edge,
        PointOnFace
    }
}
