// Stand-in for the visual-programming host: the state a node shows after a run.
namespace Dynamo.Graph.Nodes
{
    public enum ElementState
    {
        Dead,
        Active,
        Warning,
        PersistentWarning,
        Error,
        AstBuildBroken,
        Info
    }
}
