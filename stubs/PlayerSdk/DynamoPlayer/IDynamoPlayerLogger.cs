// Stand-in for the graph player's host SDK: a log for one class of the player host.
namespace DynamoPlayer
{
    public interface IDynamoPlayerLogger<out T>
    {
        void LogInfo(string message);

        void LogError(string message);
    }
}
