// Stand-in for the graph player's host SDK: the state of the host's graph model as the player sees it.
namespace DynamoPlayer
{
    public enum DynamoModelState
    {
        START,
        RUNNER,
        SHUTDOWN
    }
}
