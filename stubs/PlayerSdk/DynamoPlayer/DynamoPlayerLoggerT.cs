// Stand-in for the graph player's host SDK: the log of one class of the player host.
namespace DynamoPlayer
{
    public class DynamoPlayerLogger<T> : IDynamoPlayerLogger<T>
    {
        public void LogInfo(string message) => DynamoPlayerLogger.Default.LogInfo(typeof(T).Name + ": " + message);

        public void LogError(string message) => DynamoPlayerLogger.Default.LogError(typeof(T).Name + ": " + message);
    }
}
