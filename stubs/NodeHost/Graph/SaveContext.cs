// Stand-in for the visual-programming host: why a node is being written out (file, copy, undo).
namespace Dynamo.Graph
{
    public enum SaveContext
    {
        None,
        File,
        Copy,
        Undo,
        Preset
    }
}
